using System;
using Six.Ironruby.Models;

namespace Six.Updater.Controls.PresetTree
{
	public class ActionViewModel : TreeViewItemViewModel
	{
		readonly Six.Ironruby.Models.Action _state;
		/// <summary>
		/// Passing true makes the item show an expander, though LoadChildren adds nothing.
		/// </summary>
		public ActionViewModel(Six.Ironruby.Models.Action state, PresetViewModel parentRegion)
			: base(parentRegion, true)
		{
			_state = state;
		}
		public string Name
		{
			get
			{
				return _state.name;
			}
		}

		protected override void LoadChildren()
		{
		}


	}

}
