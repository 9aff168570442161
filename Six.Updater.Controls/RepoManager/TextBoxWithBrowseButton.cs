using System.Windows;
using System.Windows.Controls;

namespace Six.Updater.Controls.RepoManager
{
    /// <summary>
    /// A text box with a browse button beside it; the path chosen in the dialog goes into the text.
    /// </summary>
    public abstract class TextBoxWithBrowseButton : DockPanel
    {
        readonly TextBox _textBox = new TextBox();

        protected TextBoxWithBrowseButton()
        {
            var button = new Button { Content = "...", Margin = new Thickness(2, 0, 0, 0) };
            button.Click += (sender, e) =>
            {
                string chosen = Browse(Text);
                if (chosen != null)
                {
                    Text = chosen;
                }
            };
            SetDock(button, Dock.Right);
            Children.Add(button);
            Children.Add(_textBox);
        }

        public string Text
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value; }
        }

        /// <summary>
        /// Shows the dialog, starting at the current text; null when it is cancelled.
        /// </summary>
        protected abstract string Browse(string current);
    }

    public class TextBoxWithFolderBrowser : TextBoxWithBrowseButton
    {
        protected override string Browse(string current)
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = current ?? "" })
            {
                return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK ? dialog.SelectedPath : null;
            }
        }
    }

    public class TextBoxWithFileDialog : TextBoxWithBrowseButton
    {
        protected override string Browse(string current)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog { FileName = current ?? "" };
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }
    }
}
