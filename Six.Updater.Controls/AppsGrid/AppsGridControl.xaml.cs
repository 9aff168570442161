/*
 * Builds the apps grid view with its own AppsGridViewModel as DataContext, and passes IsReadOnly
 * through to that model.
 */
using System.Windows;
using System.Windows.Controls;
using Six.Ironruby.Models;

namespace Six.Updater.Controls.AppsGrid
{
    /// <summary>
    /// Interaction logic for AppsGridControl.xaml
    /// </summary>
    public partial class AppsGridControl : UserControl
    {
        /// <summary>
        /// This is evaluated on each access, so a DataContext of another type makes the IsReadOnly
        /// accessors throw.
        /// </summary>
        AppsGridViewModel datacontext => (AppsGridViewModel)this.DataContext;

        public AppsGridControl()
        {
            InitializeComponent();

            // Set datacontext.
            DataContext = new AppsGridViewModel();
        }

        public bool IsReadOnly
        {
            get
            {
                return datacontext.IsReadOnly;
            }
            set
            {
                datacontext.IsReadOnly = value;
            }
        }
    }
}
