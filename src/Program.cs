using System;
using System.Windows.Forms;

/// <summary>
/// Represents a program.
/// </summary>
internal static class Program
{
  /// <summary>
  /// The main method which starts as soon as the application begins to execute.
  /// </summary>
  [STAThread]
  private static void Main()
  {
    // Must run before any form is created so its controls draw with visual styles.
    Application.EnableVisualStyles();
    Application.Run(new ProgressForm());
  }
}
