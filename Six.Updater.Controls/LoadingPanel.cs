using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LoadingPanelSample.Controls
{
    /// <summary>
    /// An overlay that covers the window while work is in progress; collapsed until it is made
    /// visible.
    /// </summary>
    public class LoadingPanel : Border
    {
        public LoadingPanel()
        {
            Visibility = Visibility.Collapsed;
            Background = new SolidColorBrush(Color.FromArgb(0x80, 0xFF, 0xFF, 0xFF));
            Child = new TextBlock
            {
                Text = "Loading...",
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
        }
    }
}
