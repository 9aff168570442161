using System;
using System.Windows;

namespace ZenreRix
{
  /// <summary>
  /// The start: creates the main window and runs the application until it closes.
  /// </summary>
  public static class Program
  {
    [STAThread]
    public static void Main()
    {
      new Application().Run(new MainWindow());
    }
  }
}
