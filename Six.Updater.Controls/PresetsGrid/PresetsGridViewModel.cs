/*
 * Holds the state the presets grid binds to: the preset list, a read-only flag and a settings
 * object, raising change notices for the flag and settings.
 */
using System.Collections.ObjectModel;
using Six.Ironruby;
using Six.Ironruby.Models ;

namespace Six.Updater.Controls.PresetsGrid
{
    public class PresetsGridViewModel : BaseModel
    {
        bool _isReadOnly = false;
        public bool IsReadOnly
        {
            get
            {
                return this._isReadOnly;
            }
            set
            {
                if (this._isReadOnly != value)
                {
                    this._isReadOnly = value;
                    base.raisePropertyChanged("IsReadOnly");
                }

            }
        }


		/// <summary>
		/// Plain auto-property, so assigning a new list raises no change notification.
		/// </summary>
		public ObservableCollection<Sixconfig> ItemsSource { get; set; }

		/// <summary>
		/// Leaves ItemsSource and settings null until they are assigned.
		/// </summary>
		public PresetsGridViewModel()
		{
		}

		public PresetsGridViewModel(ObservableCollection<Sixconfig> list, SystemSetting setting)
		{
			ItemsSource = list ;
			// Going through the property raises 'settings' unless setting is null, since the field
			// starts null.
			this.settings = setting ; 
		}

		object _settings = null ;
		public dynamic settings 
		{
			get
			{
				return this._settings ;
			}
			set
			{
				if (this._settings != value)
				{
					this._settings = value ;
					base.raisePropertyChanged("settings") ;
				}

			}
		}

	}


}
