/*
 * Same view model shape as the actions grid, but over App items: a list, a read-only flag and a
 * settings object.
 */
using Six.Ironruby.Models;
using System.Collections.ObjectModel;

namespace Six.Updater.Controls.AppsGrid
{
    public class AppsGridViewModel : BaseModel
    {
        private bool _isReadOnly;
        private object _settings;

        /// <summary>
        /// This is a plain auto-property, so assigning a new collection raises no change notice,
        /// unlike IsReadOnly and settings.
        /// </summary>
        public ObservableCollection<App> ItemsSource { get; set; }


        public AppsGridViewModel() { }
        public AppsGridViewModel(ObservableCollection<App> list, SystemSetting setting)
        {
            ItemsSource = list;
            this.settings = setting;
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                // A notice is raised only on a real change, so setting true twice in a row
                // notifies once.
                if (_isReadOnly != value)
                {
                    _isReadOnly = value;
                    raisePropertyChanged("IsReadOnly");
                }
            }
        }

        public dynamic settings
        {
            get { return _settings; }
            set
            {
                if (_settings != value)
                {
                    _settings = value;
                    raisePropertyChanged("settings");
                }
            }
        }
    }
}
