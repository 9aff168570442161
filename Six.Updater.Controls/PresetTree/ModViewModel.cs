using Six.Ironruby.Models;

namespace Six.Updater.Controls.PresetTree
{
	public class ModViewModel : TreeViewItemViewModel
	{
		readonly Mod _state;
		/// <summary>
		/// Lazy children, but LoadChildren adds none, so expanding leaves it empty.
		/// </summary>
		public ModViewModel(Mod state, PresetViewModel parentRegion)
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
