using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Six.Updater.Controls
{
	/// <summary>
	/// Interaction logic for LoginRegister.xaml
	/// </summary>
	public partial class LoginRegister : UserControl
	{
		/// <summary>
		/// Raised by the control's button; its binding runs RetrieveApiKeyCommand_Executed.
		/// </summary>
		public static readonly RoutedCommand RetrieveApiKeyCommand = new RoutedCommand("RetrieveApiKey", typeof(LoginRegister));

		/// <summary>
		/// Instantiates a new instance of this class
		/// </summary>
		public LoginRegister()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Called when the retrieve commmand is executed.
		/// </summary>
		public void RetrieveApiKeyCommand_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			// The data context is read as dynamic, so the RetrieveApiKey call binds at run time; a
			// context without that method throws when the command runs.
			dynamic context = this.DataContext;
			// With no data context attached the command does nothing.
			if (context != null)
			{
				context.RetrieveApiKey();
			}
		}
	}
}
