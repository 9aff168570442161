/*
 * User control whose content and behavior come from its XAML markup; the code-behind only loads
 * it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Six.Updater.Controls.RepoManager 
{
    /// <summary>
    /// Interaction logic for RepoManagerControl.xaml
    /// </summary>
    public partial class RepoManagerControl : UserControl
    {
        public RepoManagerControl()
        {
            InitializeComponent();
        }
    }
}
