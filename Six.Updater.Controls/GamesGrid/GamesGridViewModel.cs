/*
 * Holds the games grid's list, dynamically typed settings and read-only flag. IsReadOnly and
 * settings raise change notifications only when the value differs.
 */
using System.Collections.ObjectModel;
using Six.Ironruby.Models;

namespace Six.Updater.Controls.GamesGrid
{
    public class GamesGridViewModel : BaseModel
    {
        private bool _isReadOnly;
        /// <summary>
        /// Replacing this collection raises no notification, though the collection itself reports
        /// item changes.
        /// </summary>
        public ObservableCollection<Game> ItemsSource { get; set; }
        private dynamic _settings;
        

        public GamesGridViewModel()
        {
            
        }

        public GamesGridViewModel(ObservableCollection<Game> list, SystemSetting setting)
        {
            ItemsSource = list;
            settings = setting;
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
                // On dynamic values, != is resolved at run time, so reference types without an
                // overloaded operator compare by identity.
                if (_settings != value)
                {
                    _settings = value;
                    raisePropertyChanged("settings");
                }
            }
        }
    }
}
