using System.Windows;
using System.Timers;

namespace Six.Updater.Controls
{
    /// <summary>
    /// Interaction logic for ServerMonitor.xaml
    /// </summary>
    public partial class ServerMonitor : Window
    {
        public ServerMonitor()
        {
            // Named fields such as flag and dataGridPlayers exist only after this call.
            InitializeComponent();
        }
    }
}
