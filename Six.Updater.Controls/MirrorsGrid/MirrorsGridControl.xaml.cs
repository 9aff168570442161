using System.Windows.Controls;

namespace Six.Updater.Controls.MirrorsGrid
{
    /// <summary>
    /// Interaction logic for MirrorsGridControl.xaml
    /// </summary>
    public partial class MirrorsGridControl : UserControl
    {
        /// <summary>
        /// Casts on each access; a DataContext of another type makes IsReadOnly throw an invalid
        /// cast.
        /// </summary>
        MirrorsGridViewModel datacontext => (MirrorsGridViewModel)this.DataContext;

        public MirrorsGridControl()
        {
            InitializeComponent();
            DataContext = new MirrorsGridViewModel();
        }

        public bool IsReadOnly
        {
            get { return datacontext.IsReadOnly; }
            set { datacontext.IsReadOnly = value; }
        }
    }
}
