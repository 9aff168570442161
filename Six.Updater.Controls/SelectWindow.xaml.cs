/*
 * Window loaded from its XAML markup, which can also be created with an owner window set.
 */
using System.Windows;
using System.Windows.Controls;

namespace Six.Updater.Controls
{
    /// <summary>
    /// Interaction logic for SelectWindow.xaml
    /// </summary>
    public partial class SelectWindow : Window
    {
        public SelectWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the XAML is loaded before Owner is assigned.
        /// </summary>
        public SelectWindow(Window parent) : this()
        {
            Owner = parent;            
        }
    }
}
