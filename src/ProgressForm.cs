using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Represents the main form that runs its work in the background and shows the progress.
/// </summary>
public sealed partial class ProgressForm : Form
{
  private string fileName;

  private string[] lines;

  private FileInfo fileInfo;

  private IContainer components;

  private Label label1;

  private Label label2;

  private Label label3;

  private TextBox textBox;

  private Label label4;

  private Button button;

  private ProgressBar progress;

  private BackgroundWorker BackgroundWorker;

  private Label label5;

  private Label label6;

  /// <summary>
  /// Initializes a new instance of the <see cref="ProgressForm"/> class.
  /// </summary>
  public ProgressForm()
  {
    this.InitializeComponent();
    this.BackgroundWorker = new BackgroundWorker();
    // Handlers are attached once, here. ProgressChanged and RunWorkerCompleted run on the UI
    // thread when the worker is started from it, so they may update controls.
    this.BackgroundWorker.DoWork += this.OnDoWork;
    this.BackgroundWorker.ProgressChanged += this.OnProgressChanged;
    this.BackgroundWorker.RunWorkerCompleted += this.OnRunWorkerCompleted;
    // Must be true before the worker calls ReportProgress, which otherwise throws
    // InvalidOperationException.
    this.BackgroundWorker.WorkerReportsProgress = true;
    this.progress.Style = ProgressBarStyle.Continuous;
  }

  /// <summary>
  /// Cleans up unmanaged resources and calls <c>Dispose</c> on member objects.
  /// </summary>
  /// <param name="disposing">
  /// The <see cref="bool"/> value determining if the managed objects should be disposed.
  /// </param>
  protected override void Dispose(bool disposing)
  {
    // components may be null, so it is checked before disposal.
    if (disposing && this.components != null)
    {
      this.components.Dispose();
    }

    base.Dispose(disposing);
  }
}
