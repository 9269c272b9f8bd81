using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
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

        private static string[] Names(string folder)
        {
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void OpenFolderListsItsImages()
        {
            string folder = Ui.Images("a.jpg:640x480", "b.png:400x800", "c.bmp:800x400", "d.gif:480x360", "e.tif:960x540");
            Ui.Start(form =>
            {
                Ui.OpenFolder(form, folder);

                ListView list = Ui.Get<ListView>(form, "lViewImages");
                Assert.Equal(folder, Ui.Get<Label>(form, "lblFolderOpen").Text);
                Assert.Equal(Path.Combine(folder, "converted"), Ui.Get<TextBox>(form, "txtBoxSaveFolder").Text);
                Assert.Equal("a.jpg b.png c.bmp d.gif e.tif", string.Join(" ", list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t)));
                Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.True(i.Checked));
                Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.Equal("bmp jpg png gif tif".Split(' ')[i.ImageIndex], i.Text.Substring(2)));
                Assert.True(list.Items[0].Selected);
                Assert.Equal("5", Ui.Get<Label>(form, "lblSelectedNum").Text);
            });
        }

        [Fact]
        public void PreviewShowsThumbnailNameAndSize()
        {
            string folder = Ui.Images("a.jpg:640x480", "b.png:400x800");
            Ui.Start(form =>
            {
                Ui.OpenFolder(form, folder);
                ListView list = Ui.Get<ListView>(form, "lViewImages");
                Label name = Ui.Get<Label>(form, "lblPreviewName");
                PictureBox thumbnail = Ui.Get<PictureBox>(form, "picBoxThumbnail");

                Assert.Equal(Path.GetFileNameWithoutExtension(list.Items[0].Text), name.Text);
                ListViewItem portrait = list.Items.Cast<ListViewItem>().Single(i => i.Text == "b.png");
                typeof(ListView).GetMethod("OnItemMouseHover", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(list, new object[] { new ListViewItemMouseHoverEventArgs(portrait) });

                Assert.Equal("b", name.Text);
                Assert.Equal("400 x 800", Ui.Get<Label>(form, "lblPreviewResolution").Text);
                Assert.Equal(new Size(thumbnail.Height / 2, thumbnail.Height), thumbnail.Image.Size);
            });
        }

        [Fact]
        public void ConvertWritesResizedCopiesIntoTheSaveFolder()
        {
            string folder = Ui.Images("a.jpg:640x480", "b.png:400x800", "c.bmp:800x400", "d.gif:480x360", "e.tif:960x540");
            string saveFolder = Path.Combine(folder, "converted");
            Ui.Start(form =>
            {
                Ui.OpenFolder(form, folder);
                Ui.Get<TextBox>(form, "txtBoxResolutionOwnSize1").Text = "320";
                Ui.Get<RadioButton>(form, "rbtnFormatChange").Checked = true;
                Ui.Get<ComboBox>(form, "cboxFormat").Text = "png";

                Ui.Convert(form);
                Assert.Equal(new[] { "a.png", "b.png", "c.png", "d.png", "e.png" }, Names(saveFolder));
                Assert.Equal("320 x 240|320 x 640|320 x 160|320 x 240|320 x 180",
                    string.Join("|", Names(saveFolder).Select(n => Ui.SizeOf(Path.Combine(saveFolder, n)))));
                using (Image image = Image.FromFile(Path.Combine(saveFolder, "a.png")))
                {
                    Assert.Equal(ImageFormat.Png, image.RawFormat);
                }

                Ui.Convert(form);
                Assert.Contains("a_1.png", Names(saveFolder));
                Assert.Equal(10, Names(saveFolder).Length);
            });
        }

        [Fact]
        public void ReplaceOriginalsAsksThenWritesTheNewType()
        {
            string folder = Ui.Images("a.jpg:64x48", "b.png:40x80", "c.bmp:80x40");
            Ui.Start(form =>
            {
                Ui.OpenFolder(form, folder);
                Ui.Get<RadioButton>(form, "rbtnResolutionNoChange").Checked = true;
                Ui.Get<RadioButton>(form, "rbtnFormatChange").Checked = true;
                Ui.Get<ComboBox>(form, "cboxFormat").Text = "jpg";
                Ui.Get<RadioButton>(form, "rbtnReplaceImages").Checked = true;
                byte[] original = File.ReadAllBytes(Path.Combine(folder, "a.jpg"));

                Ui.Convert(form, DialogResult.No);
                Assert.Equal(new[] { "a.jpg", "b.png", "c.bmp" }, Names(folder));
                Assert.Equal(original, File.ReadAllBytes(Path.Combine(folder, "a.jpg")));

                Ui.Convert(form, DialogResult.Yes);
                Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg" }, Names(folder));
                Assert.NotEqual(original, File.ReadAllBytes(Path.Combine(folder, "a.jpg")));
                Assert.Equal("40 x 80", Ui.SizeOf(Path.Combine(folder, "b.jpg")));
                Assert.Equal(new[] { "a.jpg" }, Ui.Get<ListView>(form, "lViewImages").Items.Cast<ListViewItem>().Select(i => i.Text));
            });
        }
    }
}
