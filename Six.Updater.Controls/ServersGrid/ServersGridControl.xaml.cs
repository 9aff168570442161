/*
 * Code-behind for a WPF user control that gives itself a new ServersGridViewModel as DataContext
 * and forwards IsReadOnly to it.
 */
using Microsoft.Win32;
using Six.Ironruby.Models;
using System.Windows;
using System.Windows.Controls;

namespace Six.Updater.Controls.ServersGrid
{
    /// <summary>
    /// ServersGridControl.xaml 的交互逻辑
    /// </summary>
    public partial class ServersGridControl : UserControl
    {
        /// <summary>
        /// Throws InvalidCastException if DataContext is replaced by another type.
        /// </summary>
        private ServersGridViewModel datacontext { get { return (ServersGridViewModel)this.DataContext; } }

        public ServersGridControl()
        {
            InitializeComponent();
            this.DataContext = new ServersGridViewModel();
        }

        /// <summary>
        /// A plain CLR property, so XAML can set it but cannot bind to it.
        /// </summary>
        public bool IsReadOnly
        {
            get { return datacontext.IsReadOnly; }
            set { datacontext.IsReadOnly = value; }
        }
    }
}
