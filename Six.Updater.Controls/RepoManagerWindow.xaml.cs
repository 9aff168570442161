using System.Windows;
using System.Windows.Controls;

namespace Six.Updater.Controls
{
    /// <summary>
    /// Interaction logic for RepoManagerWindow.xaml
    /// </summary>
    public partial class RepoManagerWindow : Window
    {
        public RepoManagerWindow()
        {
            // Loads the XAML, which creates the hosted RepoManagerControl named repoManager.
            InitializeComponent();
        }
    }
}
