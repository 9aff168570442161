using System.Windows.Controls;

namespace Six.Updater.Controls.MissionsGrid
{
    /// <summary>
    /// Interaction logic for MissionsGridControl.xaml
    /// </summary>
    public partial class MissionsGridControl : UserControl
    {
        MissionsGridViewModel datacontext => (MissionsGridViewModel)this.DataContext;

        public MissionsGridControl()
        {
            InitializeComponent();
            // Created without a list, so ItemsSource stays null and the grid is empty until one is
            // assigned.
            DataContext = new MissionsGridViewModel();
        }

        public bool IsReadOnly
        {
            get { return datacontext.IsReadOnly; }
            set { datacontext.IsReadOnly = value; }
        }
    }
}
