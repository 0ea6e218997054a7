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

  private BackgroundWorker backgroundWorker;

  private Label label5;

  private Label label6;

  /// <summary>
  /// Initializes a new instance of the <see cref="ProgressForm"/> class.
  /// </summary>
  public ProgressForm()
  {
    this.InitializeComponent();
    this.backgroundWorker = new BackgroundWorker();
    // Handlers are attached once, here. ProgressChanged and RunWorkerCompleted run on the UI
    // thread when the worker is started from it, so they may update controls.
    this.backgroundWorker.DoWork += this.OnDoWork;
    this.backgroundWorker.ProgressChanged += this.OnProgressChanged;
    this.backgroundWorker.RunWorkerCompleted += this.OnRunWorkerCompleted;
    // Must be true before the worker calls ReportProgress, which otherwise throws
    // InvalidOperationException.
    this.backgroundWorker.WorkerReportsProgress = true;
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

  /// <summary>
  /// Creates and places the controls.
  /// </summary>
  private void InitializeComponent()
  {
    this.label1 = new Label { Text = "File:", Left = 12, Top = 15, AutoSize = true };
    this.textBox = new TextBox { Name = "textBox", Left = 112, Top = 12, Width = 220 };
    this.button = new Button { Name = "button", Text = "Start", Left = 337, Top = 10 };
    this.label4 = new Label { Name = "label4", Left = 12, Top = 45, Width = 400 };
    this.progress = new ProgressBar { Name = "progress", Left = 12, Top = 70, Width = 400 };
    this.label2 = new Label { Text = "Lines:", Left = 12, Top = 100, AutoSize = true };
    this.label5 = new Label { Name = "label5", Left = 112, Top = 100 };
    this.label3 = new Label { Text = "Size:", Left = 12, Top = 125, AutoSize = true };
    this.label6 = new Label { Name = "label6", Left = 112, Top = 125 };
    this.button.Click += this.OnButtonClick;
    this.Controls.AddRange(new Control[] { this.label1, this.textBox, this.button, this.label4, this.progress, this.label2, this.label5, this.label3, this.label6 });
    this.ClientSize = new System.Drawing.Size(424, 150);
    this.Text = "Progress";
  }

  /// <summary>
  /// Starts reading the file named in the text box.
  /// </summary>
  private void OnButtonClick(object sender, System.EventArgs e)
  {
    this.fileName = this.textBox.Text;
    this.button.Enabled = false;
    this.backgroundWorker.RunWorkerAsync();
  }

  /// <summary>
  /// Reads the file line by line, reporting each whole percentage read.
  /// </summary>
  private void OnDoWork(object sender, DoWorkEventArgs e)
  {
    this.fileInfo = new FileInfo(this.fileName);
    var read = new System.Collections.Generic.List<string>();
    using (var reader = this.fileInfo.OpenText())
    {
      var percent = 0;
      string line;
      while ((line = reader.ReadLine()) != null)
      {
        read.Add(line);
        var now = (int)(reader.BaseStream.Position * 100 / this.fileInfo.Length);
        if (now > percent)
        {
          this.backgroundWorker.ReportProgress(percent = now);
        }
      }
    }

    this.lines = read.ToArray();
  }

  /// <summary>
  /// Moves the progress bar.
  /// </summary>
  private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
  {
    this.progress.Value = e.ProgressPercentage;
  }

  /// <summary>
  /// Shows the number of lines and the size, or the error.
  /// </summary>
  private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
  {
    var ok = e.Error == null;
    this.button.Enabled = true;
    this.label4.Text = ok ? "Done" : e.Error.Message;
    this.label5.Text = ok ? this.lines.Length.ToString() : string.Empty;
    this.label6.Text = ok ? this.fileInfo.Length + " bytes" : string.Empty;
  }
}
