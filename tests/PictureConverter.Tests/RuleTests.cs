/*
 * Checks the rules the jobs rest on: resize arithmetic, free file names, input checks and
 * FileHolder's file list. ConvertOwnSize and Converted run a batch through the main window. They
 * reduce the output folder to one "name W x H" string, so a whole set of sizes is compared in one
 * assertion. Each size case in SizeRules writes into its own save folder, so earlier outputs never
 * produce _1 names that would change the listed names. FileHolder is also tested without any
 * window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PictureConverter.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: sizes, free names, input checks and the file list.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Converts into a new folder with the own size given and returns "name W x H" of each
        /// copy.
        /// </summary>
        private static string ConvertOwnSize(FrmMain form, string folder, string width, string height)
        {
            // The folder name carries the requested size; for example, width "" and height "150"
            // give outx150.
            TextBox saveFolder = Ui.Get<TextBox>(form, "txtBoxSaveFolder");
            saveFolder.Text = Path.Combine(folder, "out" + width + "x" + height);
            Ui.Get<TextBox>(form, "txtBoxResolutionOwnSize1").Text = width;
            Ui.Get<TextBox>(form, "txtBoxResolutionOwnSize2").Text = height;
            return Converted(form, saveFolder.Text);
        }

        private static string Converted(FrmMain form, string saveFolder)
        {
            Ui.Convert(form);
            // All the files share one folder, so sorting by full path orders them by file name.
            return string.Join(", ", Directory.GetFiles(saveFolder).OrderBy(f => f)
                .Select(f => Path.GetFileNameWithoutExtension(f) + " " + Ui.SizeOf(f)));
        }

        [Fact]
        public void SizeRules()
        {
            string folder = Ui.Images("small.png:100x50", "tall.png:200x600", "wide.png:600x200");
            Ui.Start(form =>
            {
                Ui.OpenFolder(form, folder);
                CheckBox fit = Ui.Get<CheckBox>(form, "chkBoxResizeIntoBox");
                CheckBox swap = Ui.Get<CheckBox>(form, "chkBoxSwapDimPortraitFormat");
                CheckBox bigger = Ui.Get<CheckBox>(form, "chkBoxAllowNewBigger");

                // fit into the box, swapped for the portrait image; small would grow, so it keeps its size
                Ui.Get<TextBox>(form, "txtBoxResolutionOwnSize1").Text = "300";
                Ui.Get<TextBox>(form, "txtBoxResolutionOwnSize2").Text = "200";
                fit.Checked = true;
                swap.Checked = true;
                // For the portrait tall 200x600, the box swaps to 200 x 300; scale min(200/200,
                // 300/600) = 0.5 gives 100 x 300. For wide 600x200 in 300 x 200, min(0.5, 1) = 0.5
                // gives 300 x 100. Small would grow (300/100 = 3), so it keeps 100 x 50.
                Assert.Equal("small 100 x 50, tall 100 x 300, wide 300 x 100", ConvertOwnSize(form, folder, "300", "200"));

                // the empty width follows the aspect ratio; growing allowed
                bigger.Checked = true;
                // Height 150 with an empty width scales small by 3 to 300 x 150, tall by 0.25 to
                // 50 x 150 and wide by 0.75 to 450 x 150. Small may grow now because bigger is
                // checked.
                Assert.Equal("small 300 x 150, tall 50 x 150, wide 450 x 150", ConvertOwnSize(form, folder, "", "150"));

                // stretched; where one side would grow, both sides fall back to the original size
                bigger.Checked = false;
                Ui.Get<TextBox>(form, "txtBoxResolutionOwnSize1").Text = "200";
                Ui.Get<TextBox>(form, "txtBoxResolutionOwnSize2").Text = "400";
                fit.Checked = false;
                swap.Checked = false;
                // Stretched into 200 x 400, tall becomes exactly 200 x 400. Small would grow on
                // both sides, and wide's height would grow from 200 to 400, so both keep their
                // original size.
                Assert.Equal("small 100 x 50, tall 200 x 400, wide 600 x 200", ConvertOwnSize(form, folder, "200", "400"));

                // the preset box, fitted
                Ui.Get<RadioButton>(form, "rbtnResolutionDefault").Checked = true;
                Ui.Get<ComboBox>(form, "cboxResolutionsDefault").Text = "320 x 240";
                fit.Checked = true;
                Ui.Get<TextBox>(form, "txtBoxSaveFolder").Text = Path.Combine(folder, "preset");
                // Fitted into 320 x 240 without swapping, tall scales by min(1.6, 0.4) = 0.4 to 80
                // x 240. Wide scales by 320/600 to 320 x 106.7, which shows as 107.
                Assert.Equal("small 100 x 50, tall 80 x 240, wide 320 x 107", Converted(form, Path.Combine(folder, "preset")));

                // With no change selected, every size is kept whatever the box settings are.
                Ui.Get<RadioButton>(form, "rbtnResolutionNoChange").Checked = true;
                Ui.Get<TextBox>(form, "txtBoxSaveFolder").Text = Path.Combine(folder, "keep");
                Assert.Equal("small 100 x 50, tall 200 x 600, wide 600 x 200", Converted(form, Path.Combine(folder, "keep")));
            });
        }

        [Fact]
        public void FreeNameGetsTheNextNumber()
        {
            // An empty folder, so the first free name is the plain one.
            string folder = Ui.Images();
            Ui.Start(form =>
            {
                List<string> names = new List<string>();
                for (int i = 0; i < 3; i++)
                {
                    // GetNonExistingFilePath is private and called by reflection. Writing each
                    // returned path makes the next call skip it, so the suffix climbs to _1 and
                    // then _2.
                    string path = (string)Ui.Call(form, "GetNonExistingFilePath", folder, "photo", "jpg");
                    names.Add(Path.GetFileName(path));
                    File.WriteAllText(path, "");
                }
                Assert.Equal(new[] { "photo.jpg", "photo_1.jpg", "photo_2.jpg" }, names);
            });
        }

        [Fact]
        public void InputChecksShowTheirMessageAndStartNothing()
        {
            string folder = Ui.Images("a.jpg:40x30");
            string file = Path.Combine(folder, "a.jpg");
            Ui.Start(form =>
            {
                Ui.OpenFolder(form, folder);
                TextBox width = Ui.Get<TextBox>(form, "txtBoxResolutionOwnSize1");
                TextBox saveFolder = Ui.Get<TextBox>(form, "txtBoxSaveFolder");

                // A width that is not a number colors the box at once, and Convert only shows the
                // message.
                width.Text = "12a";
                Assert.Equal(Color.FromArgb(255, 200, 160), width.BackColor);
                List<string> said = Ui.Answer(DialogResult.OK);
                Ui.Convert(form);
                Assert.Equal(new[] { "Please enter a valid width or height in pixels." }, said);

                // A valid number restores the system window color.
                width.Text = "20";
                Assert.Equal(SystemColors.Window, width.BackColor);
                saveFolder.Text = "";
                said = Ui.Answer(DialogResult.OK);
                Ui.Convert(form);
                Assert.Equal(new[] { "Please choose a folder to save the images in." }, said);

                // A folder cannot be made under a file, so the program answers with its access
                // denied message.
                saveFolder.Text = Path.Combine(file, "sub");
                said = Ui.Answer(DialogResult.OK);
                Ui.Convert(form);
                Assert.Equal(new[] { "A folder or file could not be written: access denied." }, said);

                // None of the three attempts wrote anything: the folder still holds only a.jpg.
                Assert.Equal(new[] { file }, Directory.GetFileSystemEntries(folder));
            });
        }

        [Fact]
        public void FileHolderExtensionsFoldersAndDuplicates()
        {
            FileHolder fh = new FileHolder();
            // The check ignores case and looks only at the last extension; a bare "png" without a
            // dot is refused.
            Assert.True(fh.IsImgExtension("PHOTO.JPG"));
            Assert.True(fh.IsImgExtension("a.tar.tiff"));
            Assert.False(fh.IsImgExtension("a.png.txt"));
            Assert.False(fh.IsImgExtension("png"));

            string folder = Ui.Images("a.jpg:40x30", "b.png:40x30");
            // notes.png has an image extension but no image content, and it is not listed, so the
            // content is checked as well.
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not an image");
            File.WriteAllText(Path.Combine(folder, "notes.png"), "not an image");
            string sub = Path.Combine(folder, "sub");
            // sub holds c.gif; filling the list from folder does not go down into it.
            Directory.Move(Ui.Images("c.gif:40x30"), sub);
            Func<string> listed = () => string.Join(" ", fh.fileList.Select(f => f.ToString()).OrderBy(n => n));

            // true starts a new list and false appends. Adding c.gif, then folder and a.jpg again,
            // leaves three names without duplicates, and the final true keeps only c.gif.
            fh.fillFilelist(folder, true);
            Assert.Equal("a.jpg b.png", listed());
            fh.fillFilelist(Path.Combine(sub, "c.gif"), false);
            fh.fillFilelist(folder, false);
            fh.fillFilelist(Path.Combine(folder, "a.jpg"), false);
            Assert.Equal("a.jpg b.png c.gif", listed());
            fh.fillFilelist(sub, true);
            Assert.Equal("c.gif", listed());
        }
    }
}
