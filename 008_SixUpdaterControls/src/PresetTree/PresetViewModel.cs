using System;
using Six.Ironruby.Models;

namespace Six.Updater.Controls.PresetTree
{
	public class PresetViewModel : TreeViewItemViewModel
	{
		#region Data
		readonly Sixconfig _region;
		#endregion // Data

		public Sixconfig Data
		{
			get
			{
				return _region;
			}

		}


		#region Constructor
		/// <summary>
		/// Presets are roots (no parent) and load their children only on first expansion.
		/// </summary>
		public PresetViewModel(Sixconfig region)
			: base(null, true)
		{
			_region = region;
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
		/// Runs once, on first expansion; order is action, profile, server, then one node per mod.
		/// A null mods list throws here.
		/// </summary>
		protected override void LoadChildren()
		{

			Six.Ironruby.Models.Action ac = new Six.Ironruby.Models.Action();
			ac.name = "TestAction1";
			base.Children.Add(new ActionViewModel(ac, this));


			Six.Ironruby.Models.Appsetting ap = new Six.Ironruby.Models.Appsetting();
			ap.name = "TestProfile1";
			base.Children.Add(new ProfileViewModel(ap, this));

			Six.Ironruby.Models.Queryserver s = new Six.Ironruby.Models.Queryserver();
			s.name = "TestServer1";
			base.Children.Add(new ServerViewModel(s, this));

			foreach (Six.Ironruby.Models.Mod mod in this.Data.mods)
			{
				base.Children.Add(new ModViewModel(mod, this));
			}
			
		}
		#endregion // LoadChildren

	}
}
