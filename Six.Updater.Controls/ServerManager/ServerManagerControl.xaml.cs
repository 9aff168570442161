/*
 * User control whose content and behavior come from its XAML markup; the code-behind only loads
 * that markup when constructed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Timers;
using CountryFlag;

namespace Six.Updater.Controls.ServerManager
{
    /// <summary>
    /// Interaction logic for ServerManagerControl.xaml
    /// </summary>
    public partial class ServerManagerControl : UserControl
    {
        public ServerManagerControl()
        {
            InitializeComponent();
        }
    }
}
