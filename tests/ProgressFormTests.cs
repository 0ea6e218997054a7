/*
 * Checks ProgressForm through its controls: an empty path must leave a message other than "Done",
 * and a three-line temp file must report 3 lines, 14 bytes and a full bar.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

public class ProgressFormTests
{
  [Fact]
  public void ShowsErrorThenLinesAndSize()
  {
    var form = new ProgressForm();
    form.Show();
    void Run(string name)
    {
      form.Controls["textBox"].Text = name;
      ((Button)form.Controls["button"]).PerformClick();
      // Pumps UI messages until the button is enabled again, which the test treats as the end of a
      // run.
      while (!form.Controls["button"].Enabled)
      {
        Application.DoEvents();
      }
    }

    Run(string.Empty);
    Assert.NotEqual("Done", form.Controls["label4"].Text);
    Assert.NotEmpty(form.Controls["label4"].Text);
    var path = Path.GetTempFileName();
    File.WriteAllText(path, "one\ntwo\nthree\n");
    Run(path);
    Assert.Equal("Done", form.Controls["label4"].Text);
    Assert.Equal("3", form.Controls["label5"].Text);
    // Counts "one\n" as 4, "two\n" as 4 and "three\n" as 6, giving 14.
    Assert.Equal("14 bytes", form.Controls["label6"].Text);
    Assert.Equal(100, ((ProgressBar)form.Controls["progress"]).Value);
  }
}
