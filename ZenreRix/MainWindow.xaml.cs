/*
 * Main ribbon window that keeps one public flag, set by its Closed handler, so other code can tell
 * whether the window has closed.
 */
using System;
using System.Windows;

namespace ZenreRix
{
  public partial class MainWindow : System.Windows.Controls.Ribbon.RibbonWindow
  {
    /// <summary>
    /// Starts false and only RibbonWindow_Closed sets it true; nothing here resets it.
    /// </summary>
    public bool IsClosed = false;

    #region Constructors

    public MainWindow()
    {
      // Required to initialize variables
      InitializeComponent();
    }

    #endregion

    #region EventHandlers

    private void textBoxLog_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
    {

    }

    #endregion

    private void RibbonWindow_Closed(object sender, EventArgs e)
    {
      this.IsClosed = true;
    }
  }
}
