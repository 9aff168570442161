using System.Windows;

namespace Six.Updater.Controls
{
    /// <summary>
    /// Interaction logic for ServerManagerWindow.xaml
    /// </summary>
    public partial class ServerManagerWindow : Window
    {
        public ServerManagerWindow()
        {
            // Builds the window from its XAML, which holds only an empty grid.
            InitializeComponent();            
        }
    }
}
