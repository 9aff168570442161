/*
 * Adapts one action to a preset-tree node that shows the action's name.
 */
using System;
using Six.Ironruby.Models;

namespace Six.Updater.Controls.PresetTree
{
	public class ActionViewModel : TreeViewItemViewModel
	{
		readonly Six.Ironruby.Models.Action _action;
		/// <summary>
		/// Lazy loading adds a placeholder child; expanding removes it, and LoadChildren adds
		/// nothing in its place.
		/// </summary>
		public ActionViewModel(Six.Ironruby.Models.Action action, PresetViewModel parentPreset)
			: base(parentPreset, true)
		{
			_action = action;
		}
		public string Name
		{
			get
			{
				return _action.name;
			}
		}

		protected override void LoadChildren()
		{
		}


	}

}
