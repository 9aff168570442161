using Six.Ironruby.Models;
namespace Six.Updater.Controls.PresetTree
{
	public class ProfileViewModel : TreeViewItemViewModel
	{
		readonly Appsetting _state;

		/// <summary>
		/// Created by PresetViewModel.LoadChildren; expanding this node yields no children.
		/// </summary>
		public ProfileViewModel(Appsetting state, PresetViewModel parentRegion)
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
