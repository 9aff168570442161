using System.Collections.ObjectModel;
using Six.Ironruby.Models;

namespace Six.Updater.Controls.UpdaterGrid
{
    /// <summary>
    /// GridViewModel over StatusMod items; constructors only forward to the base.
    /// </summary>
    public class UpdaterGridViewModel : GridViewModel<StatusMod>
    {
        public UpdaterGridViewModel() { }
        public UpdaterGridViewModel(ObservableCollection<StatusMod> list, SystemSetting setting) : base(list, setting) { }
    }
}
