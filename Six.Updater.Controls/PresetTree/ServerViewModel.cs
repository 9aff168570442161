/*
 * Adapts one query server to a preset-tree node under its preset, displaying its name and loading
 * no children.
 */
using Six.Ironruby.Models;

namespace Six.Updater.Controls.PresetTree
{
	public class ServerViewModel : TreeViewItemViewModel
	{
		readonly Queryserver _server;
		public ServerViewModel(Queryserver server, PresetViewModel parentPreset)
			: base(parentPreset, true)
		{
			_server = server;
		}
		public string Name
		{
			get
			{
				return _server.name;
			}
		}

		protected override void LoadChildren()
		{
		}
	}
}
