/*
 * A WPF control that creates its own GamesGridViewModel as data context and passes IsReadOnly
 * reads and writes through to it.
 */
using System.Windows.Controls;
using Six.Ironruby.Models;

namespace Six.Updater.Controls.GamesGrid
{
    public partial class GamesGridControl : UserControl
    {
        private GamesGridViewModel datacontext
        {
            // The cast fails if DataContext is later set to another type.
            get { return (GamesGridViewModel) DataContext; }
        }

        public GamesGridControl()
        {
            InitializeComponent();
            DataContext = new GamesGridViewModel();
        }

        public bool IsReadOnly
        {
            get { return datacontext.IsReadOnly; }
            set { datacontext.IsReadOnly = value; }
        }

    }
}
