/*
 * Hosts the profiles grid with its own ProfilesGridViewModel and exposes that model's IsReadOnly
 * flag as a control property.
 */
using System.Windows;
using System.Windows.Controls;
using Six.Ironruby.Models ;


namespace Six.Updater.Controls.ProfilesGrid
{
	/// <summary>
	/// Interaction logic for ProfilesGridControl.xaml
	/// </summary>
	public partial class ProfilesGridControl : UserControl
	{

		/// <summary>
		/// The cast throws if DataContext was replaced by a different type; a null DataContext
		/// makes IsReadOnly throw.
		/// </summary>
		private ProfilesGridViewModel datacontext
		{
			get
			{
				return (ProfilesGridViewModel)this.DataContext ;
			}
		}

		public ProfilesGridControl() 
		{
			this.InitializeComponent() ;
			this.DataContext = new ProfilesGridViewModel() ;
		}
		public bool IsReadOnly
		{
			get
			{
				return this.datacontext.IsReadOnly ;
			}
			set
			{
				this.datacontext.IsReadOnly = value ;
			}
		}

	}

}
