using System.Windows.Controls;

namespace Six.Updater.Controls.UpdaterGrid
{
    /// <summary>
    /// Interaction logic for UpdaterGridControl.xaml
    /// </summary>
    public partial class UpdaterGridControl : UserControl
    {
        /// <summary>
        /// Cast on every access; a DataContext of another type throws, and a null one throws on
        /// use.
        /// </summary>
        UpdaterGridViewModel datacontext => (UpdaterGridViewModel)this.DataContext;

        public UpdaterGridControl()
        {
            InitializeComponent();
            DataContext = new UpdaterGridViewModel();
        }

        public bool IsReadOnly
        {
            get { return datacontext.IsReadOnly; }
            set { datacontext.IsReadOnly = value; }
        }
    }
}
