/*
 * View-model state for a server-apps grid: a collection of ServerApp rows, a read-only flag and a
 * settings object, with the flag and settings raising change notification through BaseModel's
 * raisePropertyChanged. The two-argument constructor runs the parameterless one, then stores both
 * arguments. ItemsSource is a plain auto-property, so replacing it raises no notification.
 */
using Six.Ironruby.Models;
using System.Collections.ObjectModel;

namespace Six.Updater.Controls.ServerAppsGrid
{
    public class ServerAppsGridViewModel : BaseModel
    {
        public ObservableCollection<ServerApp> ItemsSource { get; set; }

        public ServerAppsGridViewModel()
            : base()
        { }

        public ServerAppsGridViewModel(ObservableCollection<ServerApp> list, SystemSetting setting)
            : this()
        {
            ItemsSource = list;
            // Assigning through the property raises the "settings" notification.
            settings = setting;
        }

        private bool _isReadOnly;
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                // Setting the same value twice raises only one event.
                if (_isReadOnly != value)
                {
                    _isReadOnly = value;
                    raisePropertyChanged("IsReadOnly");
                }
            }
        }

        private dynamic _settings;
        public dynamic settings
        {
            get { return _settings; }
            set
            {
                // The dynamic field makes this comparison bind at run time.
                if (_settings != value)
                {
                    _settings = value;
                    raisePropertyChanged("settings");
                }
            }
        }
    }
}
