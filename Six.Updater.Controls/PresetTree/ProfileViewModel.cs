/*
 * Adapts one application setting, shown as a profile, to a preset-tree node under its preset,
 * displaying its name.
 */
using Six.Ironruby.Models;
namespace Six.Updater.Controls.PresetTree
{
	public class ProfileViewModel : TreeViewItemViewModel
	{
		readonly Appsetting _profile;

		public ProfileViewModel(Appsetting profile, PresetViewModel parentPreset)
			: base(parentPreset, true)
		{
			_profile = profile;
		}
		public string Name
		{
			get
			{
				return _profile.name;
			}
		}

		protected override void LoadChildren()
		{
		}
	}
}
