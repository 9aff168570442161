using System.Windows.Controls;

namespace Six.Updater.Controls.ModsGrid
{
    /// <summary>
    /// Interaction logic for ModsGridControl.xaml
    /// </summary>
    public partial class ModsGridControl : UserControl
    {
        ModsGridViewModel datacontext => (ModsGridViewModel)this.DataContext;

        public ModsGridControl()
        {
            InitializeComponent();
            DataContext = new ModsGridViewModel();
        }

        /// <summary>
        /// Reads and writes go to the view model set in the constructor; a null DataContext throws.
        /// </summary>
        public bool IsReadOnly
        {
            get { return datacontext.IsReadOnly; }
            set { datacontext.IsReadOnly = value; }
        }
    }
}
