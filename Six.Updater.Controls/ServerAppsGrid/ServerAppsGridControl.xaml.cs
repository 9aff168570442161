/*
 * Code-behind for a WPF user control that gives itself a new ServerAppsGridViewModel as
 * DataContext and forwards IsReadOnly to it.
 */
using Microsoft.Win32;
using Six.Ironruby.Models;
using System.Windows;
using System.Windows.Controls;

namespace Six.Updater.Controls.ServerAppsGrid
{
    /// <summary>
    /// ServerAppsGridControl.xaml 的交互逻辑
    /// </summary>
    public partial class ServerAppsGridControl : UserControl
    {
        /// <summary>
        /// Throws InvalidCastException if DataContext is replaced by another type.
        /// </summary>
        private ServerAppsGridViewModel datacontext { get { return (ServerAppsGridViewModel)this.DataContext; } }

        public ServerAppsGridControl()
        {
            InitializeComponent();
            // The parameterless constructor leaves ItemsSource and settings null.
            this.DataContext = new ServerAppsGridViewModel();
        }

        /// <summary>
        /// A plain CLR property, not a dependency property, so it cannot be a binding target.
        /// </summary>
        public bool IsReadOnly
        {
            get { return datacontext.IsReadOnly; }
            set { datacontext.IsReadOnly = value; }
        }
    }
}
