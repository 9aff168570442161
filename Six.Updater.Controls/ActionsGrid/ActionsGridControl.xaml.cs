/*
 * Builds the actions grid view and gives it its own ActionsGridViewModel as DataContext, and
 * IsReadOnly reads and writes straight through to that model.
 */
using System.Windows.Controls;
using Six.Ironruby.Models;
using System.Windows;

namespace Six.Updater.Controls.ActionsGrid
{
    /// <summary>
    /// Interaction logic for ActionsGridControl.xaml
    /// </summary>
    public partial class ActionsGridControl : UserControl
    {
        
        /// <summary>
        /// The cast runs on every access, so if DataContext is later replaced with another type,
        /// IsReadOnly throws.
        /// </summary>
        ActionsGridViewModel datacontext => (ActionsGridViewModel)this.DataContext;

        public ActionsGridControl()
        {
            InitializeComponent();

            // Set datacontext
            DataContext = new ActionsGridViewModel();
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
