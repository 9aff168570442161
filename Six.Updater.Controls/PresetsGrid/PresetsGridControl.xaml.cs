/*
 * Hosts the presets grid and owns its view model, forwarding IsReadOnly to it so a parent can
 * toggle editing.
 */
using System.Windows;
using System.Windows.Controls;
using Six.Ironruby.Models;

namespace Six.Updater.Controls.PresetsGrid
{
	/// <summary>
	/// Interaction logic for PresetsGridControl.xaml
	/// </summary>
	public partial class PresetsGridControl : UserControl
	{

		/// <summary>
		/// Assumes DataContext is still the PresetsGridViewModel set in the constructor; any other
		/// type makes the cast throw.
		/// </summary>
		private PresetsGridViewModel datacontext
		{
			get
			{
				return (PresetsGridViewModel)this.DataContext ;
			}
		}

		public PresetsGridControl() 
		{
			this.InitializeComponent() ;
			this.DataContext = new PresetsGridViewModel() ;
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
