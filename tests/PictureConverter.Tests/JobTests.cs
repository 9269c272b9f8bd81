using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PictureConverter.Tests
{
    /// <summary>
    /// One test for each job of the program, run through the main window.
    /// </summary>
    public class JobTests
    {
        private static Control[] AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c))).ToArray();
        }

        [Fact]
        public void StartShowsTitleAndEnglishTexts()
        {
            Ui.Start(form =>
            {
                FileVersionInfo version = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
                string title = "Picture Converter " + version.FileMajorPart + "." + version.FileMinorPart + " Beta 8";
                Assert.Equal(title, form.Text);
                Assert.Equal(title, Ui.Get<Label>(form, "lblTitle").Text);
                Assert.Equal("Start", Ui.Get<Button>(form, "btnResize").Text);
                Assert.Equal("File name", Ui.Get<ColumnHeader>(form, "lViewColFileName").Text);
                foreach (Control control in AllControls(form).Where(c => c.Tag is string))
                {
                    Assert.False(string.IsNullOrEmpty(control.Text), control.Name);
                    Assert.DoesNotContain((string)control.Tag, control.Text);
                }
            });
        }
    }
}
