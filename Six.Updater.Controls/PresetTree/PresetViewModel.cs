/*
 * Presents one preset as a root tree node whose children are built only on its first expansion.
 */
using System;
using Six.Ironruby.Models;

namespace Six.Updater.Controls.PresetTree
{
	public class PresetViewModel : TreeViewItemViewModel
	{
		#region Data
		readonly Sixconfig _preset;
		#endregion // Data

		public Sixconfig Data
		{
			get
			{
				return _preset;
			}

		}


		#region Constructor
		/// <summary>
		/// A null parent makes this a root, so upward expansion stops here; true defers
		/// LoadChildren until the placeholder child is removed on expand.
		/// </summary>
		public PresetViewModel(Sixconfig preset)
			: base(null, true)
		{
			_preset = preset;
		}
		#endregion // Constructor

		#region Name
		public string Name
		{
			get
			{
				return Data.name;
			}
		}
		#endregion // Name

		#region LoadChildren

		/// <summary>
		/// Children are added in a fixed order: action, profile, server, then one node per mod; a
		/// missing action, profile or server is skipped.
		/// </summary>
		protected override void LoadChildren()
		{

			if (this.Data.action != null)
				base.Children.Add(new ActionViewModel(this.Data.action, this));

			if (this.Data.appsetting != null)
				base.Children.Add(new ProfileViewModel(this.Data.appsetting, this));

			if (this.Data.queryserver != null)
				base.Children.Add(new ServerViewModel(this.Data.queryserver, this));

			foreach (Six.Ironruby.Models.Mod mod in this.Data.mods)
			{
				base.Children.Add(new ModViewModel(mod, this));
			}
			
		}
		#endregion // LoadChildren

	}
}
