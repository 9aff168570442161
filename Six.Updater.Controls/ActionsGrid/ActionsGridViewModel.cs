/*
 * View model behind the actions grid. It holds the Action list the grid shows, a read-only flag
 * and a settings object, and it calls BaseModel's raisePropertyChanged with the property name when
 * the flag or the settings change.
 */
using Six.Ironruby.Models;
using System;
using System.Collections.ObjectModel;

namespace Six.Updater.Controls.ActionsGrid
{
    public class ActionsGridViewModel : BaseModel
    {
        private bool _isReadOnly;
        private object _settings;

        public ObservableCollection<Six.Ironruby.Models.Action> ItemsSource { get; set; }


        /// <summary>
        /// The control uses this constructor, which leaves ItemsSource and settings null.
        /// </summary>
        public ActionsGridViewModel() { }

        public ActionsGridViewModel(ObservableCollection<Six.Ironruby.Models.Action> list, SystemSetting setting)
        {
            ItemsSource = list;
            // This goes through the settings setter rather than the field, so a change notice is
            // raised here too.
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
