/*
 * View-model state for a profiles grid: a collection of Appsetting rows, a read-only flag and a
 * settings object, with the flag and settings raising change notification through BaseModel's
 * raisePropertyChanged. The two-argument constructor runs the parameterless one, then stores both
 * arguments. ItemsSource is a plain auto-property, so replacing it raises no notification.
 */
using Six.Ironruby.Models;
using System.Collections.ObjectModel;

namespace Six.Updater.Controls.ProfilesGrid
{
    public class ProfilesGridViewModel : BaseModel
    {
        public ObservableCollection<Appsetting> ItemsSource { get; set; }

        public ProfilesGridViewModel()
            : base()
        { }

        public ProfilesGridViewModel(ObservableCollection<Appsetting> list, SystemSetting setting)
            : this()
        {
            ItemsSource = list;
            // Going through the property setter rather than the field raises the "settings"
            // notification.
            settings = setting;
        }

        private bool _isReadOnly;
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                // Assigning the current value again raises no event.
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
                // Because the field is dynamic, this comparison binds at run time using the stored
                // object's own != operator.
                if (_settings != value)
                {
                    _settings = value;
                    raisePropertyChanged("settings");
                }
            }
        }
    }
}
