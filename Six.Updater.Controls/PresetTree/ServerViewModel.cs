using Six.Ironruby.Models;

namespace Six.Updater.Controls.PresetTree
{
	public class ServerViewModel : TreeViewItemViewModel
	{
		readonly Queryserver _state;
		/// <summary>
		/// The parent is always a preset; the server node's children stay empty.
		/// </summary>
		public ServerViewModel(Queryserver state, PresetViewModel parentRegion)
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
