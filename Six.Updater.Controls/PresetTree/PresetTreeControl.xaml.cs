using System.Windows;
using System.Windows.Controls;

namespace Six.Updater.Controls.PresetTree
{
	/// <summary>
	/// Interaction logic for PresetTreeControl.xaml
	/// </summary>
	public partial class PresetTreeControl : UserControl
	{
		public PresetTreeControl()
		{
			this.InitializeComponent();
			Six.Ironruby.Models.Sixconfig p = new Six.Ironruby.Models.Sixconfig();
			p.name = "Test Preset" ;
			Six.Ironruby.Models.Sixconfig p2 = new Six.Ironruby.Models.Sixconfig();
			p2.name = "Test Preset2" ;
			var list = new Six.Ironruby.Models.Sixconfig[]{ p, p2} ;

			// Allow all controls in the control to 
			// bind to the ViewModels by setting the 
			// DataContext, which propagates down 
			// the element tree.
			// Setting DataContext after building the view model lets the tree bind its ItemsSource
			// to the two presets above.
			this.DataContext = new PresetTreeViewModel(list);
		}
	}
}
