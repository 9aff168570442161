using System.Collections.ObjectModel;
using Six.Ironruby.Models;

namespace Six.Updater.Controls.MissionsGrid
{
    /// <summary>
    /// GridViewModel over Mission items; it adds no members of its own.
    /// </summary>
    public class MissionsGridViewModel : GridViewModel<Mission>
    {
        public MissionsGridViewModel() { }
        public MissionsGridViewModel(ObservableCollection<Mission> list, SystemSetting setting) : base(list, setting) { }
    }
}
