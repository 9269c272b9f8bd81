/*
 * Drives the real main window through the Ui helper, one test for each job of the program. Each
 * test makes its own temporary image folder with Ui.Images and then passes a lambda to Ui.Start,
 * which runs it inside the window's message loop and closes the window afterwards. The tests read
 * private fields by name through Ui.Get. Protected handlers such as OnDragDrop and
 * OnItemMouseHover are raised by reflection, because no real mouse is involved. Results are
 * checked on disk through Names and Ui.SizeOf, and on the controls' texts and enabled states.
 */
using System;
using System.Collections.Generic;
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
        /// <summary>
        /// Flattens the control tree depth first: each child is followed by all of its descendants,
        /// so controls nested in group boxes and panels are included, while the parent itself is
        /// left out.
        /// </summary>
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
                // Joins the major and minor parts of the executable's file version with a dot; for
                // example, 1 and 4 give "Picture Converter 1.4 Beta 8".
                string title = "Picture Converter " + version.FileMajorPart + "." + version.FileMinorPart + " Beta 8";
                Assert.Equal(title, form.Text);
                Assert.Equal(title, Ui.Get<Label>(form, "lblTitle").Text);
                Assert.Equal("Start", Ui.Get<Button>(form, "btnResize").Text);
                Assert.Equal("File name", Ui.Get<ColumnHeader>(form, "lViewColFileName").Text);
                // Controls with a string Tag are the localized ones. Each must have a text, and
                // that text must not contain the key, which shows that the resource lookup ran at
                // start.
                foreach (Control control in AllControls(form).Where(c => c.Tag is string))
                {
                    Assert.False(string.IsNullOrEmpty(control.Text), control.Name);
                    Assert.DoesNotContain((string)control.Tag, control.Text);
                }
            });
        }

        /// <summary>
        /// Returns plain file names, sorted so that assertions do not depend on the order of
        /// Directory.GetFiles; subfolders are not included.
        /// </summary>
        private static string[] Names(string folder)
        {
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void OpenFolderListsItsImages()
        {
            // A spec such as "a.jpg:640x480" makes a 640 by 480 image, saved in the format that
            // its extension names.
            string folder = Ui.Images("a.jpg:640x480", "b.png:400x800", "c.bmp:800x400", "d.gif:480x360", "e.tif:960x540");
            Ui.Start(form =>
            {
                Ui.OpenFolder(form, folder);

                ListView list = Ui.Get<ListView>(form, "lViewImages");
                Assert.Equal(folder, Ui.Get<Label>(form, "lblFolderOpen").Text);
                // The default save folder is the subfolder "converted" inside the opened folder.
                Assert.Equal(Path.Combine(folder, "converted"), Ui.Get<TextBox>(form, "txtBoxSaveFolder").Text);
                Assert.Equal("a.jpg b.png c.bmp d.gif e.tif", string.Join(" ", list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t)));
                Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.True(i.Checked));
                // ImageIndex must point at the item's extension in the order bmp, jpg, png, gif,
                // tif; for example, "b.png".Substring(2) is "png", so its index must be 2.
                Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.Equal("bmp jpg png gif tif".Split(' ')[i.ImageIndex], i.Text.Substring(2)));
                // The first item starts selected, and the count label shows all five items
                // checked.
                Assert.True(list.Items[0].Selected);
                Assert.Equal("5", Ui.Get<Label>(form, "lblSelectedNum").Text);
            });
        }

        [Fact]
        public void PreviewShowsThumbnailNameAndSize()
        {
            string folder = Ui.Images("a.jpg:640x480", "b.png:400x800", "c.gif:40x30");
            Ui.Start(form =>
            {
                Ui.OpenFolder(form, folder);
                ListView list = Ui.Get<ListView>(form, "lViewImages");
                Label name = Ui.Get<Label>(form, "lblPreviewName");
                Label resolution = Ui.Get<Label>(form, "lblPreviewResolution");
                PictureBox thumbnail = Ui.Get<PictureBox>(form, "picBoxThumbnail");
                // Raises ListView.OnItemMouseHover for the item with the given text, as a real
                // hover would, so that the preview updates.
                Action<string> hover = text => typeof(ListView).GetMethod("OnItemMouseHover", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(list, new object[] { new ListViewItemMouseHoverEventArgs(list.Items.Cast<ListViewItem>().Single(i => i.Text == text)) });

                // Before any hover, the preview shows the first item's name without its extension.
                Assert.Equal(Path.GetFileNameWithoutExtension(list.Items[0].Text), name.Text);
                hover("b.png");
                Assert.Equal("b", name.Text);
                Assert.Equal("400 x 800", resolution.Text);
                // The 400 x 800 image is scaled to the box height and keeps its 1:2 ratio, so the
                // thumbnail width is half the picture box height.
                Assert.Equal(new Size(thumbnail.Height / 2, thumbnail.Height), thumbnail.Image.Size);

                // a shown preview comes from the cache, a damaged file shows none
                File.Delete(Path.Combine(folder, "b.png"));
                File.WriteAllText(Path.Combine(folder, "c.gif"), "GIF89a damaged");
                hover("c.gif");
                // b.png is gone from disk, so its name and size can only come from what the first
                // hover cached; the hover over the damaged c.gif must not throw.
                hover("b.png");
                Assert.Equal("b 400 x 800", name.Text + " " + resolution.Text);

                // dropping rebuilds the list and clears the cache; the preview box still paints
                Drag(list, "OnDragDrop", new DragEventArgs(Files(folder), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                // Painting into a bitmap runs the box's paint code after the cache was cleared;
                // the test only needs this to finish without an exception.
                thumbnail.DrawToBitmap(new Bitmap(thumbnail.Width, thumbnail.Height), thumbnail.ClientRectangle);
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
                // Only the width is set, so each height follows its image's ratio: 640x480 becomes
                // 320 x 240, 400x800 becomes 320 x 640, and 960x540 becomes 320 x 180.
                Assert.Equal("320 x 240|320 x 640|320 x 160|320 x 240|320 x 180",
                    string.Join("|", Names(saveFolder).Select(n => Ui.SizeOf(Path.Combine(saveFolder, n)))));
                using (Image image = Image.FromFile(Path.Combine(saveFolder, "a.png")))
                {
                    Assert.Equal(ImageFormat.Png, image.RawFormat);
                }

                // A second run into the same folder adds new files instead of overwriting; each
                // name gets a _1 suffix, which gives ten files.
                Ui.Convert(form);
                Assert.Contains("a_1.png", Names(saveFolder));
                Assert.Equal(10, Names(saveFolder).Length);

                // a damaged image ends the batch with a message
                File.WriteAllBytes(Path.Combine(folder, "a.jpg"), new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 0 });
                // Answer starts a timer before the batch runs, so the modal message that ends the
                // batch is answered with OK and its text is recorded.
                List<string> said = Ui.Answer(DialogResult.OK);
                Ui.Convert(form);
                // Exactly one message is shown, and it has text.
                Assert.NotEmpty(Assert.Single(said));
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
                // The original bytes are kept to show that declining leaves a.jpg untouched.
                byte[] original = File.ReadAllBytes(Path.Combine(folder, "a.jpg"));

                // Answering No or Cancel to the question leaves the folder as it was; only Yes
                // goes on to replace.
                Ui.Convert(form, DialogResult.No);
                Ui.Convert(form, DialogResult.Cancel);
                Assert.Equal(new[] { "a.jpg", "b.png", "c.bmp" }, Names(folder));
                Assert.Equal(original, File.ReadAllBytes(Path.Combine(folder, "a.jpg")));

                Ui.Convert(form, DialogResult.Yes);
                // With Yes, b.png and c.bmp are replaced by .jpg files of the same base name, so
                // the folder again holds three files.
                Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg" }, Names(folder));
                Assert.NotEqual(original, File.ReadAllBytes(Path.Combine(folder, "a.jpg")));
                // The resolution is left unchanged, so 40 x 80 survives the change of format.
                Assert.Equal("40 x 80", Ui.SizeOf(Path.Combine(folder, "b.jpg")));
                // Afterwards the list holds only a.jpg, the one name that still exists on disk.
                Assert.Equal(new[] { "a.jpg" }, Ui.Get<ListView>(form, "lViewImages").Items.Cast<ListViewItem>().Select(i => i.Text));
            });
        }

        /// <summary>
        /// Invokes a protected drag handler of Control by name, with event args built the way the
        /// system would pass them.
        /// </summary>
        private static void Drag(ListView list, string method, DragEventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { e });
        }

        /// <summary>
        /// Returns the effect chosen by the list's DragEnter handler. It starts as None, so a
        /// handler that rejects the data leaves it None.
        /// </summary>
        private static DragDropEffects DragEnter(ListView list, DataObject data)
        {
            DragEventArgs e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            Drag(list, "OnDragEnter", e);
            return e.Effect;
        }

        /// <summary>
        /// Wraps the paths as FileDrop data, the format that files dragged from a file manager
        /// arrive in.
        /// </summary>
        private static DataObject Files(params string[] paths)
        {
            return new DataObject(DataFormats.FileDrop, paths);
        }

        [Fact]
        public void DropAcceptsImagesAndFoldersAndAppendsWithoutDuplicates()
        {
            string folder = Ui.Images("a.jpg:40x30", "b.png:40x30");
            string more = Ui.Images("c.gif:40x30");
            string text = Path.Combine(folder, "notes.txt");
            File.WriteAllText(text, "not an image");
            Ui.Start(form =>
            {
                ListView list = Ui.Get<ListView>(form, "lViewImages");
                // A lone text file or plain text data is refused. One image among other files, or
                // a folder, is enough for Copy.
                Assert.Equal(DragDropEffects.None, DragEnter(list, Files(text)));
                Assert.Equal(DragDropEffects.None, DragEnter(list, new DataObject(DataFormats.Text, "a.jpg")));
                Assert.Equal(DragDropEffects.Copy, DragEnter(list, Files(text, Path.Combine(folder, "a.jpg"))));
                Assert.Equal(DragDropEffects.Copy, DragEnter(list, Files(more)));

                Drag(list, "OnDragDrop", new DragEventArgs(Files(Path.Combine(folder, "a.jpg")), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                // The second drop brings folder and more while a.jpg is already listed. Getting
                // three distinct names shows that drops append to the list and skip duplicates.
                Drag(list, "OnDragDrop", new DragEventArgs(Files(folder, more), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal("a.jpg b.png c.gif", string.Join(" ", list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t)));
                // Every image added by a drop starts checked.
                Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.True(i.Checked));
            });
        }

        [Fact]
        public void CheckingCountsAndEnablesTheButtons()
        {
            string folder = Ui.Images("a.jpg:40x30", "b.png:40x30", "c.bmp:40x30");
            Ui.Start(form =>
            {
                ListView list = Ui.Get<ListView>(form, "lViewImages");
                // Joins the count label with the enabled state of Start, Select all and Select
                // none. For example, "3 1 0 1" means three checked, Start on, Select all off and
                // Select none on.
                Func<string> state = () => Ui.Get<Label>(form, "lblSelectedNum").Text + " " +
                    string.Join(" ", new[] { "btnResize", "btnSelectAll", "btnSelectNone" }.Select(b => Ui.Get<Button>(form, b).Enabled ? 1 : 0));
                // With nothing loaded, all three buttons are off.
                Assert.Equal("0 0 0 0", state());

                Ui.OpenFolder(form, folder);
                Assert.Equal("3 1 0 1", state());
                Ui.Click(form, "btnSelectNone");
                // After Select none, only Select all is on.
                Assert.Equal("0 0 1 0", state());
                Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.False(i.Checked));
                // Checking one item by hand updates the count and turns all three buttons on,
                // since some items are checked but not all.
                list.Items[1].Checked = true;
                Assert.Equal("1 1 1 1", state());
                Ui.Click(form, "btnSelectAll");
                Assert.Equal("3 1 0 1", state());
                Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.True(i.Checked));
            });
        }

        [Fact]
        public void OutputFormatAndJpegQuality()
        {
            // Upper case and long extensions (.jpeg, .tiff, .JPG) must keep their format when the
            // format is not changed.
            string folder = Ui.Images("a.png:400x300", "f.jpeg:400x300", "g.tiff:400x300", "PHOTO.JPG:400x300");
            Ui.Start(form =>
            {
                Ui.OpenFolder(form, folder);
                TrackBar quality = Ui.Get<TrackBar>(form, "trkBarJPGQuality");
                ComboBox format = Ui.Get<ComboBox>(form, "cboxFormat");
                TextBox saveFolder = Ui.Get<TextBox>(form, "txtBoxSaveFolder");
                Ui.Get<RadioButton>(form, "rbtnResolutionNoChange").Checked = true;
                // The quality slider is on only while the output format is jpg, so it stays off
                // while the format is kept.
                Assert.False(quality.Enabled);
                Ui.Convert(form);
                foreach (string name in new[] { "f.jpeg", "g.tiff", "PHOTO.JPG" })
                {
                    using (Image image = Image.FromFile(Path.Combine(saveFolder.Text, name)))
                    {
                        // Ui.Format maps each extension to the format its original was written in.
                        Assert.Equal(Ui.Format(name), image.RawFormat);
                    }
                }
                Ui.Get<RadioButton>(form, "rbtnFormatChange").Checked = true;
                Assert.True(quality.Enabled);

                format.Text = "gif";
                Assert.False(quality.Enabled);

                format.Text = "jpg";
                Assert.True(quality.Enabled);
                // sizes[value / 90] puts quality 10 at index 0 (10 / 90 = 0) and quality 90 at
                // index 1.
                long[] sizes = new long[2];
                foreach (int value in new[] { 10, 90 })
                {
                    quality.Value = value;
                    Assert.Equal(value + " %", Ui.Get<Label>(form, "lblJPGQuality").Text);
                    // A new save folder for each quality keeps the output name a.jpg free of a _1
                    // suffix.
                    saveFolder.Text = Path.Combine(folder, "q" + value);
                    Ui.Convert(form);
                    sizes[value / 90] = new FileInfo(Path.Combine(saveFolder.Text, "a.jpg")).Length;
                }
                // The lower quality must give the smaller file.
                Assert.True(sizes[0] < sizes[1]);
            });
        }

        [Fact]
        public void CancelStopsAfterTheCurrentFile()
        {
            // Twenty 1200 x 900 images make a batch long enough for Cancel to arrive while it is
            // still running.
            string folder = Ui.Images(Enumerable.Range(0, 20).Select(i => "p" + i + ".jpg:1200x900").ToArray());
            Ui.Start(form =>
            {
                Ui.OpenFolder(form, folder);
                Ui.Get<RadioButton>(form, "rbtnResolutionNoChange").Checked = true;
                Ui.Click(form, "btnResize");
                // Start is disabled while the batch runs.
                Assert.False(Ui.Get<Button>(form, "btnResize").Enabled);
                Ui.Click(form, "btnCancel");
                // Ui.Wait pumps messages until the worker is idle and Cancel is disabled again.
                Ui.Wait(form);

                int written = Directory.GetFiles(Path.Combine(folder, "converted")).Length;
                // At least one file has been finished, but not all twenty were written.
                Assert.InRange(written, 1, 19);
                Assert.True(Ui.Get<Button>(form, "btnResize").Enabled);
                Assert.False(Ui.Get<Button>(form, "btnCancel").Enabled);
                // The controls that were locked during the batch are enabled again.
                Assert.True(Ui.Get<GroupBox>(form, "grpImageSize").Enabled);
                Assert.True(Ui.Get<ListView>(form, "lViewImages").Enabled);
            });
        }

        [Fact]
        public void FlagsSwitchEveryTextBetweenGermanAndEnglish()
        {
            Ui.Start(form =>
            {
                // The replace dialog is held in a field of the main window, so its texts switch
                // together with the main window's.
                Form dialog = Ui.Get<Form>(form, "DlgReplaceImages");
                // The dialog itself is added because AllControls leaves out the parent, and the
                // dialog's title is one of the localized texts.
                Control[] controls = AllControls(form).Concat(AllControls(dialog)).Concat(new[] { dialog }).Where(c => c.Tag is string).ToArray();
                string[] english = controls.Select(c => c.Text).ToArray();
                Assert.Contains("Yes", english);

                Ui.Click(form, "picBoxLangDe");
                string[] german = controls.Select(c => c.Text).ToArray();
                Assert.Contains("Starten", german);
                Assert.Contains("Ja", german);
                // Pairs the texts by position; every localized text must differ between the two
                // languages, so a missing German string fails here.
                Assert.All(english.Zip(german, (en, de) => en + "|" + de), pair => Assert.NotEqual(pair.Split('|')[0], pair.Split('|')[1]));
                Assert.Equal("Umwandeln in", Ui.Get<RadioButton>(form, "rbtnFormatChange").Text);

                Ui.Click(form, "picBoxLangEn");
                // Switching back must give exactly the English texts again.
                Assert.Equal(english, controls.Select(c => c.Text).ToArray());
            });
        }

        [Fact]
        public void ClosingSavesWhatTheNextStartRestores()
        {
            string folder = Ui.Images("a.jpg:40x30");
            string saveFolder = Path.Combine(folder, "out");
            Ui.Start(form =>
            {
                Ui.OpenFolder(form, folder);
                Ui.Get<TextBox>(form, "txtBoxSaveFolder").Text = saveFolder;
                Ui.Get<RadioButton>(form, "rbtnFormatChange").Checked = true;
                Ui.Get<ComboBox>(form, "cboxFormat").Text = "png";
                Ui.Get<TrackBar>(form, "trkBarJPGQuality").Value = 35;
                Ui.Get<RadioButton>(form, "rbtnResolutionDefault").Checked = true;
                // Index 5 of the preset list is expected back as "1600 x 1200".
                Ui.Get<ComboBox>(form, "cboxResolutionsDefault").SelectedIndex = 5;
                Ui.Get<CheckBox>(form, "chkBoxResizeIntoBox").Checked = true;
                Ui.Get<CheckBox>(form, "chkBoxAllowNewBigger").Checked = true;
                Ui.Get<RadioButton>(form, "rbtnReplaceImages").Checked = true;
                form.Bounds = new Rectangle(30, 20, 900, 720);
                Ui.Click(form, "picBoxLangDe");
            });
            // With fresh false the saved settings are reloaded instead of reset, so this start
            // sees what closing the first one stored.
            Ui.Start(form =>
            {
                Assert.Equal(new Rectangle(30, 20, 900, 720), form.Bounds);
                // The last opened folder comes back as the starting folder of the open dialog.
                Assert.Equal(folder, Ui.Get<string>(form, "initialDirOpen"));
                Assert.Equal(saveFolder, Ui.Get<TextBox>(form, "txtBoxSaveFolder").Text);
                Assert.True(Ui.Get<RadioButton>(form, "rbtnFormatChange").Checked);
                Assert.Equal("png", Ui.Get<ComboBox>(form, "cboxFormat").Text);
                Assert.Equal(35, Ui.Get<TrackBar>(form, "trkBarJPGQuality").Value);
                Assert.True(Ui.Get<RadioButton>(form, "rbtnResolutionDefault").Checked);
                Assert.Equal("1600 x 1200", Ui.Get<ComboBox>(form, "cboxResolutionsDefault").Text);
                Assert.True(Ui.Get<CheckBox>(form, "chkBoxResizeIntoBox").Checked);
                Assert.True(Ui.Get<CheckBox>(form, "chkBoxAllowNewBigger").Checked);
                Assert.True(Ui.Get<RadioButton>(form, "rbtnReplaceImages").Checked);
                // The language chosen last, German, is restored as well.
                Assert.Equal("Starten", Ui.Get<Button>(form, "btnResize").Text);
            }, false);
        }

        [Fact]
        public void LogHoldsTheMessageThenTheExceptionBlock()
        {
            // Ui.Images with no specs makes an empty folder, so gone.jpg does not exist.
            string missing = Path.Combine(Ui.Images(), "gone.jpg");
            string logFile = Path.Combine(Path.GetDirectoryName(missing), "log.txt");
            Ui.Start(form =>
            {
                FileHolder fh = Ui.Get<FileHolder>(form, "fh");
                // Checking a missing file returns false instead of throwing.
                Assert.False(fh.IsImageFile(missing, true));
                fh.globalLog.SaveAsFile(logFile);
            });

            // The log file is read only after the window has closed.
            string log = File.ReadAllText(logFile);
            int message = log.IndexOf("IsImageFile(): FileNotFoundException (Path: " + missing + ")");
            int exceptions = log.IndexOf("exception messages");
            int level = log.IndexOf("=== Exception Level 0 ===\nMessage: ");
            Assert.StartsWith("simple messages", log);
            // The positions must rise in order: the simple message section comes first, then the
            // exception section header, then exception level 0 with its message.
            Assert.True(0 < message && message < exceptions && exceptions < level, log);
            Assert.Contains("Stack Trace:", log.Substring(level));
        }
    }
}
