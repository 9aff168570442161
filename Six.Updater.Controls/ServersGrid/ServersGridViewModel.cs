using System.Collections.ObjectModel;
using Six.Ironruby.Models;

namespace Six.Updater.Controls.ServersGrid
{
    /// <summary>
    /// GridViewModel over Queryserver items; adds nothing to the base.
    /// </summary>
    public class ServersGridViewModel : GridViewModel<Queryserver>
    {
        public ServersGridViewModel() { }
        public ServersGridViewModel(ObservableCollection<Queryserver> list, SystemSetting setting) : base(list, setting) { }
    }
}
