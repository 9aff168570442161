/*
 * Adapts one mod to a preset-tree node under its preset, showing the mod's name; it loads no
 * children of its own.
 */
using Six.Ironruby.Models;

namespace Six.Updater.Controls.PresetTree
{
	public class ModViewModel : TreeViewItemViewModel
	{
		readonly Mod _mod;
		public ModViewModel(Mod mod, PresetViewModel parentPreset)
			: base(parentPreset, true)
		{
			_mod = mod;
		}
		public string Name
		{
			get
			{
				return _mod.name;
			}
		}

		protected override void LoadChildren()
		{
		}
	}
}
