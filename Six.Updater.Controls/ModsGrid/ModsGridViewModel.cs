using System.Collections.ObjectModel;
using Six.Ironruby.Models;

namespace Six.Updater.Controls.ModsGrid
{
    /// <summary>
    /// GridViewModel over Mod items; both constructors only pass through to the base.
    /// </summary>
    public class ModsGridViewModel : GridViewModel<Mod>
    {
        public ModsGridViewModel() { }
        public ModsGridViewModel(ObservableCollection<Mod> list, SystemSetting setting) : base(list, setting) { }
    }
}
