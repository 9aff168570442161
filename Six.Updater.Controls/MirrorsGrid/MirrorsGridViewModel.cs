using System.Collections.ObjectModel;
using Six.Ironruby.Models;

namespace Six.Updater.Controls.MirrorsGrid
{
    /// <summary>
    /// Grid view model over Repository items; all behaviour comes from GridViewModel.
    /// </summary>
    public class MirrorsGridViewModel : GridViewModel<Repository>
    {
        public MirrorsGridViewModel() { }
        public MirrorsGridViewModel(ObservableCollection<Repository> list, SystemSetting setting) : base(list, setting) { }
    }
}
