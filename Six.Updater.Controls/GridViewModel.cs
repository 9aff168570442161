using System.Collections.ObjectModel;
using Six.Ironruby.Models;

namespace Six.Updater.Controls
{
    /// <summary>
    /// The view model of a grid over a list of models, as AppsGridViewModel is for apps: the count
    /// line binds to ItemsSource, the grid to ItemsSource and IsReadOnly.
    /// </summary>
    public class GridViewModel<T> : BaseModel
    {
        private bool _isReadOnly;
        private object _settings;

        public ObservableCollection<T> ItemsSource { get; set; }

        /// <summary>
        /// Leaves ItemsSource null: the grid shows no rows and the count line is blank.
        /// </summary>
        public GridViewModel() { }
        public GridViewModel(ObservableCollection<T> list, SystemSetting setting)
        {
            ItemsSource = list;
            this.settings = setting;
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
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
