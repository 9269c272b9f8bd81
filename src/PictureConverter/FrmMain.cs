/*
 * Batch-resizes and format-converts image files from a Windows Forms window. Choosing a folder or
 * dropping files fills fh.fileList, ShowInListView mirrors that list into lViewImages in the same
 * order, and each check box sets its FileObj's resize flag. Starting a run copies the GUI settings
 * into fields, and the background worker then loads each flagged image, computes a target size,
 * redraws and saves it, and reports progress until RunWorkerCompleted re-enables the form. Check
 * events, thumbnails and the thumbnail cache all index fh.fileList by list-view index, so the two
 * lists must stay the same length and order. Window bounds and options are restored in Load and
 * saved when the form closes, and texts come from a resource set keyed by each control's Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

namespace PictureConverter
{
    /// <summary>
    /// Runs the whole workflow. The UI thread owns the controls, and the worker thread reads only
    /// the snapshot fields, fh.fileList and the worker's own cancellation flag.
    /// </summary>
    public class FrmMain : Form
    {
        // set BETA_VERSION to false for taking out beta tag in window title
        private bool IS_BETA_VERSION = true;
        /// <summary>
        /// Goes into the title only when IS_BETA_VERSION is true and the value is above zero. With
        /// 8, version 2.1 gives a title ending in "2.1 Beta 8".
        /// </summary>
        private int BETA_NUM = 8; // BETA_VERSION has to be "true" to take out this number

        /// <summary>
        /// Background for a size text box whose text is neither empty nor a valid Int32, as set by
        /// CheckTxtBoxNumeric.
        /// </summary>
        private System.Drawing.Color colorError = Color.FromArgb(255, 200, 160);

        /// <summary>
        /// Keyed by list-view index, which equals the fh.fileList index. Entries are disposed and
        /// cleared whenever the list is rebuilt, because indices then point at other files. Each
        /// cached image carries the original "W x H" text in its Tag.
        /// </summary>
        public Dictionary<int, Image> thumbnailCache = new Dictionary<int, Image>(); 
        /// <summary>
        /// Confirmation shown before a run that overwrites originals. Its texts are switched along
        /// with the form's language.
        /// </summary>
        private DlgReplaceImages DlgReplaceImages = new DlgReplaceImages();

        /// <summary>
        /// Owns fileList, whose order has to match the list view items one to one.
        /// </summary>
        private FileHolder fh;

        // conversion settings read from GUI before starting the background worker
        private string saveImgFolder;
        /// <summary>
        /// One of the format combo entries (bmp, gif, jpg, png, tif). It is used only when
        /// changeFileExt is true and is compared lower-case in the save switch.
        /// </summary>
        private string selectedFileExt;
        private int jpgQuality;
        private bool changeFileExt;
        /// <summary>
        /// Number of checked items when the run started. It is the denominator of the progress
        /// percentage.
        /// </summary>
        private int selectedFileNum;
        /// <summary>
        /// Preset text such as "1024 x 768". ResolutionStr2WidthHeight parses it once per run.
        /// </summary>
        private string ResolutionDefaultTxt;
        /// <summary>
        /// Raw width text. Empty or non-integer text becomes 0, which means this side is derived
        /// from the image's aspect ratio.
        /// </summary>
        private string ResolutionOwnSize1;
        /// <summary>
        /// Raw height text, with the same 0 rule as the width.
        /// </summary>
        private string ResolutionOwnSize2;
        /// <summary>
        /// Chooses the preset over the custom boxes. It is ignored when resolutionSameAsOriginal is
        /// true, because that flag is tested first.
        /// </summary>
        private bool defaultResolution;
        /// <summary>
        /// When false, any target that exceeds the original in either dimension falls back to the
        /// original size.
        /// </summary>
        private bool allowBiggerSizeThanOriginal;
        /// <summary>
        /// With both sides given, fits the image inside the box at its own aspect ratio instead of
        /// stretching it to the exact size.
        /// </summary>
        private bool keepProportions;
        private bool replacePictures;
        /// <summary>
        /// Keeps each image at its own size, so the run only re-encodes or converts the files.
        /// </summary>
        private bool resolutionSameAsOriginal;
        /// <summary>
        /// Swaps the target width and height for images that are taller than they are wide, before
        /// any fitting.
        /// </summary>
        private bool swapDimensionsPortraitFormat;

        // STRING CONSTANTS
        private string errMsgNoSaveFolder;
        /// <summary>
        /// These message and title strings stay null until UpdateStringRessource first runs, at the
        /// end of Form1_Load.
        /// </summary>
        private string errMsgInvalidResolution;
        private string errMsgPermissionDenied;
        private string dlgTitleFolderOpen;
        private string dlgTitleFolderSave;
        // language if String resources
        private string appLanguage;
        /// <summary>
        /// Localized subfolder name. Combined with the open folder, it gives the default save
        /// folder.
        /// </summary>
        private string folderNameConverted;

        /// <summary>
        /// Start path of the open dialog and base of the default save folder. It is persisted
        /// across sessions.
        /// </summary>
        private string initialDirOpen = "";
        /// <summary>
        /// Updated by every SetSaveFolder call, so typing in the save box also changes it.
        /// </summary>
        private string initialDirSave = "";

        public FrmMain()
        {
            // Controls have to exist before anything touches them. fh is created afterwards and
            // starts with an empty list.
            InitializeComponent();
            fh = new FileHolder();         
        }

        /// <summary>
        /// Sets the thread's UI culture and reloads all localized texts, using each control's Tag
        /// as the resource key. appLanguage is set before the try, so even a failing culture name
        /// is stored. Any exception shows its message, and controls after the failing line keep
        /// their old text.
        /// </summary>
        private void UpdateStringRessource(string langID)
        {
            appLanguage = langID;
            try
            {
                // The ResourceManager looks up strings for CurrentUICulture. Changing the culture
                // first is what makes the GetString calls below return the new language.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
                ResourceManager rm = new ResourceManager("PictureConverter.ResLanguageStrings", Assembly.GetExecutingAssembly());

                // APPLY FOR ALL CONTROLS
                btnSelectAll.Text = rm.GetString((string)btnSelectAll.Tag);
                btnSelectNone.Text = rm.GetString((string)btnSelectNone.Tag);
                lblSubtitle.Text = rm.GetString((string)lblSubtitle.Tag);
                lViewColFileName.Text = rm.GetString((string)lViewColFileName.Tag);                
                // Colons and the trailing " ..." are added in code, so the resource values hold
                // only the bare words.
                lblPath.Text = rm.GetString((string)lblPath.Tag) + ":";

                grpBoxOutputFormat.Text = rm.GetString((string)grpBoxOutputFormat.Tag);
                rbtnFormatNoChange.Text = rm.GetString((string)rbtnFormatNoChange.Tag);
                rbtnFormatChange.Text = rm.GetString((string)rbtnFormatChange.Tag);
                lblJPGQualityCaption.Text = rm.GetString((string)lblJPGQualityCaption.Tag);

                grpImageSize.Text = rm.GetString((string)grpImageSize.Tag);
                rbtnResolutionDefault.Text = rm.GetString((string)rbtnResolutionDefault.Tag);
                rbtnResolutionOwn.Text = rm.GetString((string)rbtnResolutionOwn.Tag);
                lblPixels1.Text = rm.GetString((string)lblPixels1.Tag);
                lblPixels2.Text = rm.GetString((string)lblPixels2.Tag);
                lblOwnResNotice.Text = rm.GetString((string)lblOwnResNotice.Tag);

                grpBoxOutputLocation.Text = rm.GetString((string)grpBoxOutputLocation.Tag);
                rbtnSaveFolder.Text = rm.GetString((string)rbtnSaveFolder.Tag) + ":";
                rbtnReplaceImages.Text = rm.GetString((string)rbtnReplaceImages.Tag);

                chkBoxAllowNewBigger.Text = rm.GetString((string)chkBoxAllowNewBigger.Tag);
                chkBoxResizeIntoBox.Text = rm.GetString((string)chkBoxResizeIntoBox.Tag);
                
                lblSelectedNumCaption.Text = rm.GetString((string)lblSelectedNumCaption.Tag) + ":";

                btnResize.Text =  rm.GetString((string)btnResize.Tag);
                btnCancel.Text = rm.GetString((string)btnCancel.Tag);

                rbtnResolutionNoChange.Text = rm.GetString((string)rbtnResolutionNoChange.Tag);                

                btnOpenFolder.Text = rm.GetString((string)btnOpenFolder.Tag) + " ...";
                btnSaveFolder.Text = rm.GetString((string)btnSaveFolder.Tag) + " ...";

                chkBoxSwapDimPortraitFormat.Text = rm.GetString((string)chkBoxSwapDimPortraitFormat.Tag);

                // APPLY ONLY FOR STRINGS IN FRMMAIN
                errMsgNoSaveFolder = rm.GetString("msg_no_save_folder");
                errMsgInvalidResolution = rm.GetString("msg_invalid_resolution");
                errMsgPermissionDenied = rm.GetString("msg_error_permission_denied");
                dlgTitleFolderOpen = rm.GetString("dlg_title_folder_open");                
                dlgTitleFolderSave = rm.GetString("dlg_title_folder_save");
                // The prompt replaces the label only while it does not show an existing folder.
                // This way a language switch keeps a path the user already chose.
                if (!Directory.Exists(lblFolderOpen.Text))
                {
                    lblFolderOpen.Text = rm.GetString("msg_notice_select_folder_open");
                }
                folderNameConverted = rm.GetString("folder_name_converted");

                // APPLY FOR REST
                this.DlgReplaceImages.UpdateStringRessource(langID);                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }            
        }

        /// <summary>
        /// Update repaints the form at once, and DoEvents then handles pending messages. This lets
        /// the loader appear or vanish around the list rebuild, which runs on this UI thread.
        /// </summary>
        private void SetLoadingImg(bool show)
        {
            imgAJAXLoader.Visible = show;
            this.Update();
            Application.DoEvents();
        }

        /*
         *  HELPER FUNCTIONS: MIDDLES LOADING IMAGE IN IMAGES LIST
         */
        private void MiddleLoadingImg()
        {
            // Centers the loader over the list. With the list at Left 12, Width 400 and the loader
            // 24 wide, Left becomes 12 + round(200 - 12) = 200.
            imgAJAXLoader.Left = lViewImages.Left + (int)Math.Round((lViewImages.Width / 2.0 - imgAJAXLoader.Width / 2.0));
            imgAJAXLoader.Top = lViewImages.Top + (int)Math.Round((lViewImages.Height / 2.0 - imgAJAXLoader.Height / 2.0));
        }

        private void ShowInListView()
        {

            // Indices are about to be reassigned, so cached thumbnails would belong to the wrong
            // files.
            ClearThumbnailCache();

            // show AJAX - Loader
            SetLoadingImg(true);

            // BeginUpdate and EndUpdate suppress redrawing while the whole list is refilled.
            lViewImages.BeginUpdate();
            lViewImages.Items.Clear();
            foreach (FileObj fileObj in fh.fileList)
            {
                ListViewItem item = new ListViewItem(fileObj.GetName() + "." + fileObj.GetFiletype());
                item.Checked = fileObj.GetDoResize();
                // Indices follow the order of imageList16: bmp 0, jpg 1, png 2, gif 3, tif 4.
                // Other extensions keep the item's default image index.
                switch (fileObj.GetFiletype().ToLower())
                {
                    case "bmp":
                        item.ImageIndex = 0;
                        break;
                    case "jpg":
                    case "jpeg":
                        item.ImageIndex = 1;
                        break;
                    case "png":
                        item.ImageIndex = 2;
                        break;
                    case "gif":
                        item.ImageIndex = 3;
                        break;
                    case "tif":
                    case "tiff":
                        item.ImageIndex = 4;
                        break;
                    default:
                        break;
                }
                lViewImages.Items.Add(item);
            }
            // The value -2 asks the ListView to size the column to its header, and for the last
            // column to fill the remaining width.
            lViewImages.Columns[0].Width = -2;
            lViewImages.EndUpdate();

            // hide AJAX - Loader
            SetLoadingImg(false);
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            // Computed from the previous open folder before it changes. The test below then
            // detects a save box that still holds the old default and moves it along. For example,
            // "pics\converted" follows the user to "holiday\converted".
            string fullInitSaveDir = Path.Combine(initialDirOpen, folderNameConverted);

            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = dlgTitleFolderOpen;
            folderBrowserDialog.SelectedPath = initialDirOpen;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                lblFolderOpen.Text = folderBrowserDialog.SelectedPath;
                initialDirOpen = folderBrowserDialog.SelectedPath;

                // if save dir is default, then change it to open dir
                if (txtBoxSaveFolder.Text == "" || txtBoxSaveFolder.Text == fullInitSaveDir)
                {
                    txtBoxSaveFolder.Text = Path.Combine(folderBrowserDialog.SelectedPath, folderNameConverted); 
                }

                // Fills fh.fileList from the chosen folder, rebuilds the view from it, and then
                // checks every entry.
                fh.fillFilelist(folderBrowserDialog.SelectedPath, true);
                ShowInListView();
                // Each Checked change also raises ItemChecked, which refreshes the selected count
                // and the enabled state of the buttons.
                UpdateCheckdStatus(true);
                if (lViewImages.Items.Count > 0)
                {
                    // Selecting the first item raises SelectedIndexChanged, so its thumbnail is
                    // shown right away.
                    lViewImages.Items[0].Selected = true;
                    lViewImages.Focus();
                }
            }
        }

        /// <summary>
        /// Applies defaults first, then the title, then the stored settings, and loads the strings
        /// last. The saved values override the defaults, and the string load checks the label of
        /// the restored folder.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {            
            // init ajax loader in listview
            MiddleLoadingImg();
            // init   cboxFormat
            cboxFormat.Text = "jpg";
            // init   cboxResolutions
            cboxResolutionsDefault.SelectedIndex = 3;
            // init   toolTip
            toolTip.ShowAlways = true;
            // init prgBarConvertProgress
            prgBarConvertProgress.ForeColor = Color.FromArgb(32, 149, 48);
            // init picBoxThumbnail
            picBoxThumbnail.SizeMode = PictureBoxSizeMode.CenterImage;

            // show app version and add beta tag         
            FileVersionInfo asmCur = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
            // title string
            this.Text += " " +
                asmCur.FileMajorPart +
                '.' +
                asmCur.FileMinorPart;
            if (IS_BETA_VERSION)
            {
                this.Text += " Beta";
                if (BETA_NUM > 0) this.Text += " " + BETA_NUM;
            }

            lblTitle.Text = this.Text;

            // restore graphical UI settings from last time
            chkBoxResizeIntoBox.Checked = Properties.Settings.Default.FormatFitToResBox;
            // Seeds the remembered check states that the EnabledChanged handlers restore when
            // these boxes are enabled again.
            store_chkBoxResizeIntoBox = chkBoxResizeIntoBox.Checked;
            store_chkBoxSwapDimPortraitFormat = chkBoxSwapDimPortraitFormat.Checked;
            store_chkBoxAllowNewBigger = chkBoxAllowNewBigger.Checked;

            int storedWidth = Properties.Settings.Default.MainFrmWidth;
            int storedHeight = Properties.Settings.Default.MainFrmHeight;
            int storedLeft = Properties.Settings.Default.MainFrmLeft;
            int storedTop = Properties.Settings.Default.MainFrmTop;

            // A stored size of 0 or less, or a position of -1, means nothing is stored, so the
            // designer size and centered start position stay.
            if (storedWidth > 0)
            {
                this.Width = storedWidth;
            }
            if (storedHeight > 0)
            {
                this.Height = storedHeight;
            }
            if (storedLeft != -1)
            {
                // Manual, so the stored position is not centered again after Load (as Mono does).
                this.StartPosition = FormStartPosition.Manual;
                this.Left = storedLeft;
            }
            if (storedTop != -1)
            {
                this.Top = storedTop;
            }

            // restore settings from last time
            initialDirOpen = Properties.Settings.Default.FolderOpen;
            initialDirSave = Properties.Settings.Default.FolderSave;
            // Setting this text raises TextChanged, and SetSaveFolder checks rbtnSaveFolder. That
            // is why the stored radio states are applied after it.
            txtBoxSaveFolder.Text = Properties.Settings.Default.FolderSave;
            rbtnFormatChange.Checked = Properties.Settings.Default.OutputRbtnFormatChange;
            rbtnFormatNoChange.Checked = Properties.Settings.Default.OutputRbtnFormatNoChange;
            trkBarJPGQuality.Value = Properties.Settings.Default.OutputJPGQuality;
            rbtnReplaceImages.Checked = Properties.Settings.Default.SaveReplaceFiles;
            rbtnSaveFolder.Checked = Properties.Settings.Default.SaveNoReplaceFiles;
            // Raises SelectedIndexChanged, which enables or disables the JPEG quality controls to
            // match.
            cboxFormat.SelectedIndex = Properties.Settings.Default.OutputFiletypeCBoxIdx;
            rbtnResolutionDefault.Checked = Properties.Settings.Default.FormatResolutionDefault;
            rbtnResolutionOwn.Checked = Properties.Settings.Default.FormatResolutionOwn;
            cboxResolutionsDefault.SelectedIndex = Properties.Settings.Default.FormatResolutionDefaultCBodIdx;
            txtBoxResolutionOwnSize1.Text = Properties.Settings.Default.FormatOwnResSize1;
            txtBoxResolutionOwnSize2.Text = Properties.Settings.Default.FormatOwnResSize2;
            rbtnResolutionNoChange.Checked = Properties.Settings.Default.FormatResolutionNoChange;
            chkBoxAllowNewBigger.Checked = Properties.Settings.Default.FormatAllowHigherRes;
            // Applied a second time because the radio and text-box handlers above call
            // SetResizeIntoBoxGUI. That call unchecks the box while it is disabled.
            chkBoxResizeIntoBox.Checked = Properties.Settings.Default.FormatFitToResBox;
            chkBoxSwapDimPortraitFormat.Checked = Properties.Settings.Default.FormatSwapDimAtPortrait;            

            // The stored culture name decides the language. An invalid name ends in the message
            // box inside UpdateStringRessource.
            UpdateStringRessource(Properties.Settings.Default.AppLanguage);            
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // save restore settings for next time. A minimized window has an off-screen position,
            // so its normal bounds are stored.
            Rectangle bounds = this.WindowState == FormWindowState.Minimized ? this.RestoreBounds : this.Bounds;
            Properties.Settings.Default.MainFrmWidth = bounds.Width;
            Properties.Settings.Default.MainFrmHeight = bounds.Height;
            Properties.Settings.Default.MainFrmLeft = bounds.Left;
            Properties.Settings.Default.MainFrmTop = bounds.Top;
            Properties.Settings.Default.FolderOpen = initialDirOpen;
            Properties.Settings.Default.FolderSave = initialDirSave;
            Properties.Settings.Default.OutputRbtnFormatChange = rbtnFormatChange.Checked;
            Properties.Settings.Default.OutputRbtnFormatNoChange = rbtnFormatNoChange.Checked;
            Properties.Settings.Default.OutputJPGQuality = trkBarJPGQuality.Value;
            Properties.Settings.Default.SaveReplaceFiles = rbtnReplaceImages.Checked;
            Properties.Settings.Default.SaveNoReplaceFiles = rbtnSaveFolder.Checked;
            Properties.Settings.Default.OutputFiletypeCBoxIdx = cboxFormat.SelectedIndex;
            Properties.Settings.Default.FormatResolutionDefault = rbtnResolutionDefault.Checked;
            Properties.Settings.Default.FormatResolutionOwn = rbtnResolutionOwn.Checked;
            Properties.Settings.Default.FormatResolutionDefaultCBodIdx = cboxResolutionsDefault.SelectedIndex;
            Properties.Settings.Default.FormatOwnResSize1 = txtBoxResolutionOwnSize1.Text;
            Properties.Settings.Default.FormatOwnResSize2 = txtBoxResolutionOwnSize2.Text;
            Properties.Settings.Default.FormatResolutionNoChange = rbtnResolutionNoChange.Checked;
            Properties.Settings.Default.FormatAllowHigherRes = chkBoxAllowNewBigger.Checked;
            Properties.Settings.Default.FormatFitToResBox = chkBoxResizeIntoBox.Checked;
            Properties.Settings.Default.FormatSwapDimAtPortrait = chkBoxSwapDimPortraitFormat.Checked;
            Properties.Settings.Default.AppLanguage = appLanguage;

            // Persists all the user-scoped values assigned above for the next start.
            Properties.Settings.Default.Save();
        }
        
        // keeps loading image and other automatic layouts in middle

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            MiddleLoadingImg();
            // Re-fits the single column to the new list width.
            lViewImages.Columns[0].Width = -2;
        }

        /// <summary>
        /// Returns the largest size with the image's aspect ratio that fits the box, so small
        /// images are enlarged. For 4000x3000 into 250x188, 1.3298 &lt; 1.3333, so X = 250 and Y =
        /// round(187.5) = 188. For 3000x4000 into 1024x768, the height wins: 576x768.
        /// </summary>
        private Point GetPicDimInGivenBox(int imgWidth, int imgHeight, int boxWidth, int boxHeight)
        {
            Point resPoint = new Point();
            // set width of displayed image dependent on given area's width
            double areaRatio = 1.0 * boxWidth / boxHeight;
            double origRatio = 1.0 * imgWidth / imgHeight;

            if (areaRatio < origRatio)
            {// Image is rougher than area, adapt dimensions
                resPoint.X = boxWidth;
                resPoint.Y = Convert.ToInt32(Math.Round(1.0 * boxWidth / imgWidth * imgHeight, 0));
            }
            else
            {// Image is longer than area, adapt dimensions
                resPoint.X = Convert.ToInt32(Math.Round(1.0 * boxHeight / imgHeight * imgWidth, 0));
                resPoint.Y = boxHeight;
            }
            return resPoint;
        }

        /// <summary>
        /// Walks both lists by the same index, so they must have equal length. Each Checked change
        /// also fires ItemChecked, which sets the same flag again.
        /// </summary>
        private void UpdateCheckdStatus(bool checkAll)
        {
            lViewImages.BeginUpdate();
            for (int i = 0; i < lViewImages.Items.Count; i++)
            {
                lViewImages.Items[i].Checked = checkAll;
                fh.fileList[i].SetDoResize(checkAll);
            }
            lViewImages.EndUpdate();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            UpdateCheckdStatus(true);
        }

        private void btnSelectNone_Click(object sender, EventArgs e)
        {
            UpdateCheckdStatus(false);
        }

        /// <summary>
        /// Convert.ToInt32 throws for non-digit text and for values outside Int32. Empty text stays
        /// unmarked because an empty side means "derive from the other side". Negative numbers pass
        /// this check.
        /// </summary>
        private void CheckTxtBoxNumeric(TextBox txtBox)
        {
            try
            {
                int i = Convert.ToInt32(txtBox.Text);
                txtBox.BackColor = SystemColors.Window;
            }
            catch (Exception)
            {
                if (txtBox.Text == "")
                {
                    txtBox.BackColor = SystemColors.Window;
                }
                else
                {
                    txtBox.BackColor = colorError;
                }
            }
        }

        private void txtBoxResolutionOwnSize1_TextChanged(object sender, EventArgs e)
        {
            CheckTxtBoxNumeric(txtBoxResolutionOwnSize1);
            // Fitting needs both boxes filled, so every edit re-evaluates the dependent check
            // boxes.
            SetResizeIntoBoxGUI();
        }

        private void txtBoxResolutionOwnSize2_TextChanged(object sender, EventArgs e)
        {
            CheckTxtBoxNumeric(txtBoxResolutionOwnSize2);
            SetResizeIntoBoxGUI();
        }

        private void SetOutputFormatGUI()
        {
            // The quality controls are enabled only for conversion to jpg. The worker still passes
            // jpgQuality to every JPEG it writes, including jpg files kept in their format.
            trkBarJPGQuality.Enabled = rbtnFormatChange.Checked && cboxFormat.Text == "jpg";
            lblJPGQuality.Enabled = rbtnFormatChange.Checked && cboxFormat.Text == "jpg";
            lblJPGQualityCaption.Enabled = rbtnFormatChange.Checked && cboxFormat.Text == "jpg";
        }

        private void SetResizeIntoBoxGUI()
        {
            // Fitting and swapping need a full box: either a preset, or custom sizes with both
            // fields non-empty. Setting Enabled to false first raises EnabledChanged, which stores
            // the current check state before the lines below clear it.
            chkBoxResizeIntoBox.Enabled =
                rbtnResolutionDefault.Checked ||
                (rbtnResolutionOwn.Checked && txtBoxResolutionOwnSize1.Text != "" &&
                txtBoxResolutionOwnSize2.Text != "");
            chkBoxSwapDimPortraitFormat.Enabled = chkBoxResizeIntoBox.Enabled;
            if (!chkBoxResizeIntoBox.Enabled)
            {
                chkBoxResizeIntoBox.Checked = false;
            }
            if (!chkBoxSwapDimPortraitFormat.Enabled)
            {
                chkBoxSwapDimPortraitFormat.Checked = false;
            }
        }

        private void rbtnFormatChange_CheckedChanged(object sender, EventArgs e)
        {
            // The target format only matters when converting, so the combo box follows this radio
            // button.
            cboxFormat.Enabled = rbtnFormatChange.Checked;
            SetOutputFormatGUI();
        }

        private void cboxFormat_SelectedIndexChanged(object sender, EventArgs e)
        {            
            SetOutputFormatGUI();
        }

        private void rbtnResolutionDefault_CheckedChanged(object sender, EventArgs e)
        {
            // Raised for both check and uncheck, so the preset controls follow the radio button
            // either way.
            cboxResolutionsDefault.Enabled = rbtnResolutionDefault.Checked;
            lblPixels1.Enabled = rbtnResolutionDefault.Checked;
            SetResizeIntoBoxGUI();
        }

        private void rbtnResolutionOwn_CheckedChanged(object sender, EventArgs e)
        {
            // label6 is the "x" between the two size boxes and is enabled together with them.
            txtBoxResolutionOwnSize1.Enabled = rbtnResolutionOwn.Checked;
            txtBoxResolutionOwnSize2.Enabled = rbtnResolutionOwn.Checked;
            lblPixels2.Enabled = rbtnResolutionOwn.Checked;
            label6.Enabled = rbtnResolutionOwn.Checked;
            SetResizeIntoBoxGUI();
        }

        /// <summary>
        /// Any save folder, typed or chosen, also selects the save-to-folder option. It sets the
        /// tooltip to the full path, since the box may be too narrow, and becomes the next dialog
        /// start path.
        /// </summary>
        private void SetSaveFolder(string folder)
        {
            txtBoxSaveFolder.Text = folder;
            rbtnSaveFolder.Checked = true;

            toolTip.SetToolTip(txtBoxSaveFolder, folder);
            initialDirSave = folder;
        }

        private void btnSaveFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = dlgTitleFolderSave;
            folderBrowserDialog.SelectedPath = initialDirSave;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                SetSaveFolder(folderBrowserDialog.SelectedPath);                
            }
        }

        /// <summary>
        /// Raised for programmatic assignments too, such as the default folder set when a source
        /// folder is opened.
        /// </summary>
        private void txtBoxSaveFolder_TextChanged(object sender, EventArgs e)
        {
            SetSaveFolder(txtBoxSaveFolder.Text);
        }

        /// <summary>
        /// Counts the checked items in the list view rather than the FileObj flags. ItemChecked
        /// keeps the two in step.
        /// </summary>
        private int GetSelectedImgNum()
        {
            int result = 0;
            for (int i = 0; i < lViewImages.Items.Count; i++)
            {
                if (lViewImages.Items[i].Checked) result++;
            }
            return result;
        }

        /// <summary>
        /// Method to get encoder infor for given image format.
        /// </summary>
        /// <param name="format">Image format</param>
        /// <returns>image codec info.</returns>
        private ImageCodecInfo GetEncoder(ImageFormat format)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
            foreach (ImageCodecInfo codec in codecs)
            {
                // Matches the codec by the format's GUID. If nothing matches, null is returned.
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        private bool CheckInputData()
        {
            if (rbtnResolutionOwn.Checked && !IsInteger(txtBoxResolutionOwnSize1.Text) && !IsInteger(txtBoxResolutionOwnSize2.Text))
            {
                MessageBox.Show(errMsgInvalidResolution);
                return false;
            }
            // An empty save folder is rejected even when originals are to be replaced.
            if (txtBoxSaveFolder.Text == "")
            {
                MessageBox.Show(errMsgNoSaveFolder);
                return false;
            }
            return true;
        }

        /// <summary>
        /// With enable false, every input is locked and only Cancel works. RunWorkerCompleted calls
        /// this with true.
        /// </summary>
        private void EnableDisableWhileConverting(bool enable)
        {
            grpBoxOutputFormat.Enabled = enable;
            grpBoxOutputLocation.Enabled = enable;
            grpImageSize.Enabled = enable;
            btnResize.Enabled = enable;
            btnCancel.Enabled = !enable;            
            lViewImages.Enabled = enable;
            btnOpenFolder.Enabled = enable;
            btnSelectAll.Enabled = enable;
            btnSelectNone.Enabled = enable;            
        }

        private void btnResize_Click(object sender, EventArgs e)
        {
            // cancel old conversion asynchonious
            if (backgroundWorker.IsBusy)
            {                
                // After CancelAsync, the loop keeps handling messages, including the worker's
                // completion posted to this thread, until IsBusy turns false.
                backgroundWorker.CancelAsync();
                while (backgroundWorker.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            
            // Get input data from GUI
            saveImgFolder = txtBoxSaveFolder.Text;
            selectedFileExt = cboxFormat.Text;
            jpgQuality = trkBarJPGQuality.Value;
            changeFileExt = rbtnFormatChange.Checked;
            // Progress is reported in percent, so the maximum is fixed at 100.
            prgBarConvertProgress.Maximum = 100;
            selectedFileNum = GetSelectedImgNum();

            defaultResolution = rbtnResolutionDefault.Checked;
            ResolutionDefaultTxt = cboxResolutionsDefault.Text;
            ResolutionOwnSize1 = txtBoxResolutionOwnSize1.Text;
            ResolutionOwnSize2 = txtBoxResolutionOwnSize2.Text;
            allowBiggerSizeThanOriginal = chkBoxAllowNewBigger.Checked;
            keepProportions = chkBoxResizeIntoBox.Checked;
            replacePictures = rbtnReplaceImages.Checked;
            resolutionSameAsOriginal = rbtnResolutionNoChange.Checked;
            swapDimensionsPortraitFormat = chkBoxSwapDimPortraitFormat.Checked;

            // CHECK INPUT DATA
            if (!CheckInputData())return;

            if (replacePictures)
            {
                // Only a No answer stops the run.
                if (this.DlgReplaceImages.ShowDialog() == DialogResult.No)
                {
                    return;
                }                               
            }

            // CREATE OUTPUT DIR
            if (!replacePictures)
            {
                // The output folder is created on demand. Any failure shows the permission message
                // and aborts before the worker starts.
                if (!Directory.Exists(saveImgFolder) && saveImgFolder != "")
                {
                    try
                    {
                        Directory.CreateDirectory(saveImgFolder);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(errMsgPermissionDenied);
                        return;
                    }
                }
            }
            
            // Inputs are locked before the worker starts, so the snapshot and the file list are
            // not changed by the user mid-run.
            EnableDisableWhileConverting(false);        
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Raised for user clicks and for programmatic changes alike. e.Item.Index is used directly
        /// on fh.fileList. With 3 of 5 checked, Start, Select all and Select none are all enabled.
        /// </summary>
        private void lViewImages_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            int selImgNum = GetSelectedImgNum();
            lblSelectedNum.Text = selImgNum.ToString();
            fh.fileList[e.Item.Index].SetDoResize(e.Item.Checked);

            btnResize.Enabled = selImgNum > 0;
            btnSelectAll.Enabled = selImgNum < lViewImages.Items.Count;
            btnSelectNone.Enabled = selImgNum > 0;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // cancel old conversion asynchonious
            backgroundWorker.CancelAsync();            
        }

        private Point ResolutionStr2WidthHeight(string resolution)
        {
            resolution.Replace(" ", "");
            // "1024 x 768" splits into "1024 " and " 768". Convert.ToInt32 accepts surrounding
            // white space, so this gives Point(1024, 768).
            string[] resSplit = resolution.Split('x');
            return new Point(Convert.ToInt32(resSplit[0]), Convert.ToInt32(resSplit[1]));
        }

        /// <summary>
        /// Any value that Convert.ToInt32 rejects counts as not an integer, including empty text
        /// and numbers outside Int32.
        /// </summary>
        private bool IsInteger(string value)
        {
            try
            {
                int i = Convert.ToInt32(value);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Appends _1, _2 and so on until the name is free. If photo.jpg and photo_1.jpg exist, the
        /// result is photo_2.jpg. There is no upper limit on the counter.
        /// </summary>
        private string GetNonExistingFilePath(string folder, string fileName, string fileExt)
        {
            // CHECK IF FILE EXISTS
            int fileCountPlus = 1;
            string increaseNum = "";
            string fullSaveImgName = Path.Combine(folder, fileName + increaseNum + "." + fileExt);
            while (File.Exists(fullSaveImgName))
            {
                increaseNum = "_" + fileCountPlus;
                fullSaveImgName = Path.Combine(folder, fileName + increaseNum + "." + fileExt);
                fileCountPlus++;
            }
            return fullSaveImgName;
        }
        
        /// <summary>
        /// Runs on the worker thread and processes fh.fileList in order. Unchecked and non-image
        /// entries are skipped but still advance the progress counter.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string fullSaveImgName;
            string finalFileExt;

            int counter = 1;
            int progress = 0;
            // initalize resolution variables
            Point resolution = new Point(0, 0);
            Point resolutionCB = new Point(0, 0);            
            if (defaultResolution)
            {
                // The preset is parsed once per run, since it is the same for every file.
                resolutionCB = ResolutionStr2WidthHeight(ResolutionDefaultTxt);
            }
            
            foreach (FileObj f in fh.fileList)
            {
                if (f.GetDoResize() && fh.IsImageFile(f.GetFullName(), true))
                {                    
                    // LOAD IMAGE
                    FileStream fileStream =
                        new FileStream(f.GetFullName(), FileMode.Open, FileAccess.Read);
                    // The stream stays open until drawing is done, and it is closed before saving
                    // so the same path can be overwritten.
                    Image orig = Image.FromStream(fileStream);
                    // Metadata is read now because orig is disposed before it is copied to the
                    // result.
                    PropertyItem[] orig_propItem = orig.PropertyItems;
                                        
                    // SET IMAGE RESOLUTION
                    if (resolutionSameAsOriginal)
                    {
                        resolution.X = orig.Width;
                        resolution.Y = orig.Height;
                    }
                    else
                    {
                        if (!defaultResolution)
                        {                            
                            // Non-integer text becomes 0, which triggers the aspect-ratio fill
                            // below.
                            resolution.X = IsInteger(ResolutionOwnSize1) ? Convert.ToInt32(ResolutionOwnSize1) : 0;
                            resolution.Y = IsInteger(ResolutionOwnSize2) ? Convert.ToInt32(ResolutionOwnSize2) : 0;
                        }
                        else
                        {                            
                            resolution = resolutionCB;
                        }

                        // fill empty fields prop.
                        if (resolution.X == 0)
                        {
                            // Only the height was given. Target height 600 on a 4000x3000 original
                            // gives width round(600 / 3000 * 4000) = 800.
                            resolution.X = Convert.ToInt32(Math.Round(1.0 * resolution.Y / orig.Height * orig.Width, 0));
                        }
                        else if (resolution.Y == 0)
                        {
                            // Only the width was given. Width 800 on a 4000x3000 original gives
                            // height round(800 / 4000 * 3000) = 600.
                            resolution.Y = Convert.ToInt32(Math.Round(1.0 * resolution.X / orig.Width * orig.Height, 0));
                        }
                        else
                        {// keep image proportions or stretch image
                            // A 1024x768 target for a 3000x4000 portrait image becomes 768x1024,
                            // so portraits are not squeezed into a landscape box.
                            if (swapDimensionsPortraitFormat && orig.Height > orig.Width)
                            {
                                int swap = resolution.X;
                                resolution.X = resolution.Y;
                                resolution.Y = swap;
                            }

                            if (keepProportions)
                            {// reduce to max width or height dependend on which extends much
                                // For the 768x1024 box and a 3000x4000 image, both ratios are
                                // 0.75. The height branch yields round(1024 / 4000 * 3000) = 768,
                                // so the result is 768x1024.
                                resolution = GetPicDimInGivenBox(orig.Width, orig.Height, resolution.X, resolution.Y);                                
                            }                            
                        }

                        // check if resolution is same or smaller as original size
                        if (!allowBiggerSizeThanOriginal)
                        {
                            // If either side would exceed the original, both fall back to the
                            // original. A 2048x1536 target for a 1600x1200 image therefore stays
                            // 1600x1200 instead of being enlarged on one side.
                            if (resolution.Y > orig.Height || resolution.X > orig.Width)
                            {
                                resolution.X = orig.Width;
                                resolution.Y = orig.Height;
                            }
                        }                        
                    }

                    // CREATE A BITMAP CANVAS
                    Image result;
                    try
                    {// oversampling resolution
                        // Draws onto a fresh bitmap with bicubic interpolation. If any step
                        // throws, the Bitmap(Image, width, height) constructor resizes it instead.
                        result = new Bitmap(resolution.X, resolution.Y);
                        Graphics graph = Graphics.FromImage(result);
                        graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        graph.DrawImage(orig, 0, 0, resolution.X, resolution.Y);
                        graph.Dispose();
                    }
                    catch (Exception)
                    {// simple resolution
                        result = new Bitmap(orig, resolution.X, resolution.Y);
                    }
                    orig.Dispose();                    
                    // GDI+ reads the image from its stream while drawing, so the stream is closed
                    // only now.
                    fileStream.Close();

                    // LOAD PROPERTY ITEMS TO NEW IMAGE
                    foreach (PropertyItem item in orig_propItem)
                    {
                        // Mono's GDI+ refuses some items, such as the gamma of a PNG. Those are
                        // left out instead of ending the batch.
                        try
                        {
                            // Copies each metadata item of the original onto the resized image.
                            result.SetPropertyItem(item);
                        }
                        catch (NotSupportedException)
                        {
                        }
                    }

                    // CHECK FILE EXT. OF PICTURE
                    if (!changeFileExt)
                    {
                        // Without conversion, each file keeps its own extension, with its original
                        // case.
                        finalFileExt = f.GetFiletype();
                    }
                    else
                    {
                        finalFileExt = selectedFileExt;
                    }

                    // There are three targets. Replacing with the same extension overwrites the
                    // original path. Replacing with a new extension writes a free name beside the
                    // original, for example photo.png becomes photo.jpg or photo_1.jpg. Otherwise
                    // a free name is used in the save folder.
                    if (replacePictures && finalFileExt.ToLower() == f.GetFiletype().ToLower())
                    {
                        fullSaveImgName = f.GetFullName();
                    }
                    else if (replacePictures && finalFileExt.ToLower() != f.GetFiletype().ToLower())
                    {
                        fullSaveImgName = GetNonExistingFilePath(f.GetPath(), f.GetName(), finalFileExt);
                    }
                    else
                    {
                        fullSaveImgName = GetNonExistingFilePath(saveImgFolder, f.GetName(), finalFileExt);
                    }

                    // SAVE IMAGE                    
                    try
                    {
                        // Lower-casing lets "JPG" or "Tiff" match. An extension outside these
                        // cases writes no file.
                        switch (finalFileExt.ToLower())
                        {
                            case "jpg":
                            case "jpeg":
                                // GET ENCODER INFO
                                ImageCodecInfo info = GetEncoder(ImageFormat.Jpeg);
                                // Create an Encoder object
                                System.Drawing.Imaging.Encoder qualityEncoder = System.Drawing.Imaging.Encoder.Quality;
                                // Create an EncoderParameters object.
                                EncoderParameters encoderParameters = new EncoderParameters(1);
                                // The track bar value from 0 to 100 becomes the JPEG quality. The
                                // Quality parameter takes a long value.
                                encoderParameters.Param[0] = new EncoderParameter(qualityEncoder, (long)jpgQuality);                                
                                result.Save(fullSaveImgName, info, encoderParameters);
                                break;
                            case "png":
                                result.Save(fullSaveImgName, ImageFormat.Png);
                                break;
                            case "bmp":
                                result.Save(fullSaveImgName, ImageFormat.Bmp);
                                break;
                            case "gif":
                                result.Save(fullSaveImgName, ImageFormat.Gif);
                                break;
                            case "tif":
                            case "tiff":
                                result.Save(fullSaveImgName, ImageFormat.Tiff);
                                break;
                            default:                                
                                break;
                        }
                        result.Dispose();

                        // CONTINUE WITH REPLACE ORIGINAL IMAGES, IF REQUIRED
                        if (replacePictures && fullSaveImgName != f.GetFullName())
                        {
                            File.Delete(f.GetFullName());                            
                        }
                    }
                    catch(Exception)
                    {
                        result.Dispose();
                        MessageBox.Show(errMsgPermissionDenied);
                        break;
                    }
                }
                // Checked after every list entry, so a cancel takes effect only once the current
                // file is finished.
                if (backgroundWorker.CancellationPending == true)
                {
                    e.Cancel = true;
                    break;
                }
                else
                {                    
                    // counter counts every list entry, not only converted ones, so the value is
                    // capped at 100. With 10 entries and 4 checked, entry 3 gives round(75) = 75.
                    progress = Convert.ToInt32(Math.Round(1.0 * counter / selectedFileNum * 100.0));
                    if (progress > 100) progress = 100;
                    // BackgroundWorker raises ProgressChanged on the thread that started it, here
                    // the UI thread.
                    backgroundWorker.ReportProgress(progress);
                    counter++;
                }                
            }     
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {            
            // Runs on the UI thread, so the progress bar can be touched directly.
            this.prgBarConvertProgress.Value = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {            
            // Runs on the UI thread after success, cancellation or an exception, and always
            // unlocks the form first.
            EnableDisableWhileConverting(true);
            prgBarConvertProgress.Value = 0;
            // check images that couldnt be overwritten
            bool refreshList = false;
            // Iterates backwards so RemoveAt does not shift entries that are still to be checked.
            // Any missing path is dropped, including originals deleted after being saved under a
            // new extension.
            for (int i = fh.fileList.Count - 1; i >= 0; i--)
            {
                if (!File.Exists(fh.fileList[i].GetFullName()))
                {// file is deleted because it couldnt be overwritten, remove it from file list
                    fh.fileList.RemoveAt(i);
                    refreshList = true;
                }
            }
            // The rebuild re-creates the list-view items from the shortened fh.fileList and clears
            // the thumbnail cache, keeping indices aligned.
            if (refreshList) ShowInListView();
            // An exception in the worker, e.g. from a damaged image, has ended the batch.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
        }

        /// <summary>
        /// Accepts the drop as soon as one path is an image file or an existing directory. If none
        /// qualifies, the drop is refused.
        /// </summary>
        private void lViewImages_DragEnter(object sender, DragEventArgs e)
        {
            // if file(s) or folder(s) droped on lViewImages, make it copyable, else forbidden
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Get file types in array
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                // check all files, stop at the first one that can be copied
                bool itemsCanBeCopied = true;
                foreach (string filePath in files)
                {
                    itemsCanBeCopied = false;
                    // If file is not valid
                    if (File.Exists(filePath))
                    {
                        if (fh.IsImageFile(filePath, false))
                        {
                            itemsCanBeCopied = true;
                        }                        
                    }
                    else if (Directory.Exists(filePath))
                    {
                        itemsCanBeCopied = true;
                    }
                    else
                    {
                        itemsCanBeCopied = false;
                    }
                    // Stops at the first acceptable path. The remaining paths are not inspected.
                    if (itemsCanBeCopied) break;
                }

                // if no item can be copied, signal it
                if (itemsCanBeCopied)
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                // we can't show if the file is valid because
                // give a null value for file types
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Passes every dropped path, file or folder, to fillFilelist with false. It then rebuilds
        /// the view and checks all entries, which overrides earlier unchecks.
        /// </summary>
        private void lViewImages_DragDrop(object sender, DragEventArgs e)
        {
            // Get file types in array
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            // add images from files
            foreach (string filePath in files)
            {
                fh.fillFilelist(filePath, false);
            }

            // show images in list view
            ShowInListView();
            UpdateCheckdStatus(true);
        }

        /// <summary>
        /// Disposes every cached bitmap before clearing, since the dictionary holds the only
        /// references kept by this form.
        /// </summary>
        private void ClearThumbnailCache()
        {
            foreach (Image thumbnail in thumbnailCache.Values)
            {
                thumbnail.Dispose();
            }
            thumbnailCache.Clear();
            // The preview may show one of the disposed thumbnails.
            picBoxThumbnail.Image = null;
        }

        /// <summary>
        /// Shows the cached thumbnail for the index, or builds one by loading the file and scaling
        /// it to the preview box. For 4000x3000 into 250x188 it caches a 250x188 copy tagged "4000
        /// x 3000". The full image is disposed right after scaling.
        /// </summary>
        private void ShowThumbnail(int lViewIndex)
        {
            string fPath = fh.fileList[lViewIndex].GetFullName();

            if (thumbnailCache.ContainsKey(lViewIndex))
            {
                picBoxThumbnail.Image = thumbnailCache[lViewIndex];
            }
            else if (fh.IsImageFile(fPath, true))
            {
                // The file is read only for a thumbnail that is not cached yet. A damaged file
                // gets no preview.
                Image img;
                try
                {
                    img = new Bitmap(fPath);
                }
                catch (Exception)
                {
                    return;
                }
                Point imgSize = GetPicDimInGivenBox(img.Width, img.Height, picBoxThumbnail.Width, picBoxThumbnail.Height);
                // The scaled copy is independent of img, so img can be disposed below while the
                // cache keeps the thumbnail.
                thumbnailCache.Add(lViewIndex, new Bitmap(img, imgSize.X, imgSize.Y));
                // The thumbnail keeps the original size for the resolution label.
                thumbnailCache[lViewIndex].Tag = img.Width.ToString() + " x " + img.Height.ToString();
                picBoxThumbnail.Image = thumbnailCache[lViewIndex];
                img.Dispose();
            }
            else
            {// a deleted file gets no preview
                return;
            }
            // fill image data labels
            lblPreviewName.Text = fh.fileList[lViewIndex].GetName();
            // Reached only when the cache holds this index, so the Tag is always present here.
            lblPreviewResolution.Text = (string)thumbnailCache[lViewIndex].Tag;
        }

        private void lViewImages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, the preview keeps whatever it showed last.
            if (lViewImages.SelectedIndices.Count > 0)
            {
                ShowThumbnail(lViewImages.SelectedIndices[0]);                
            }
        }

        private void lViewImages_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // Hovering previews an item without selecting it. Repeated hovers hit the cache.
            ShowThumbnail(e.Item.Index);
        }
        
        private void rbtnReplaceImages_CheckedChanged(object sender, EventArgs e)
        {

        }
        
        
        private void trkBarJPGQuality_ValueChanged(object sender, EventArgs e)
        {
            // The label mirrors the track bar's 0 to 100 value as a percentage.
            lblJPGQuality.Text = trkBarJPGQuality.Value.ToString() + " %";
        }

        private void picBoxLangDe_Click(object sender, EventArgs e)
        {
            // The culture name is passed to CultureInfo and stored for the next start.
            UpdateStringRessource("de-de");
        }

        private void picBoxLangEn_Click(object sender, EventArgs e)
        {
            UpdateStringRessource("en-us");
        }

        private void lblURL_Click(object sender, EventArgs e)
        {
            // Starts the label's text through the shell.
            System.Diagnostics.Process.Start(lblURL.Text);
        }

        private void rbtnResolutionNoChange_CheckedChanged(object sender, EventArgs e)
        {
            // Keeping the original size makes enlarging and swapping meaningless, so both are
            // disabled. Their EnabledChanged handlers store the previous check state before it is
            // cleared.
            chkBoxAllowNewBigger.Enabled = !rbtnResolutionNoChange.Checked;
            chkBoxSwapDimPortraitFormat.Enabled = !rbtnResolutionNoChange.Checked;
            if (!chkBoxSwapDimPortraitFormat.Enabled)
            {
                chkBoxSwapDimPortraitFormat.Checked = false;
            }
            // If the fit box is disabled at this moment, it is left checked.
            if (!chkBoxResizeIntoBox.Enabled)
            {
                chkBoxResizeIntoBox.Checked = true;
            }
            
            if (!chkBoxAllowNewBigger.Enabled)
            {
                chkBoxAllowNewBigger.Checked = false;
            }
        }

        /// <summary>
        /// Hold each check box's state while it is disabled. The value is captured when Enabled
        /// turns false and applied again when it turns true.
        /// </summary>
        bool store_chkBoxResizeIntoBox;
        bool store_chkBoxSwapDimPortraitFormat;
        bool store_chkBoxAllowNewBigger;

        private void chkBoxResizeIntoBox_EnabledChanged(object sender, EventArgs e)
        {
            // Restores the state remembered from before the box was disabled.
            if (chkBoxResizeIntoBox.Enabled)
            {
                chkBoxResizeIntoBox.Checked = store_chkBoxResizeIntoBox;
            }
            else
            {
                // Raised before callers such as SetResizeIntoBoxGUI uncheck the box, so the user's
                // choice is captured first.
                store_chkBoxResizeIntoBox = chkBoxResizeIntoBox.Checked;
            }
        }

        private void chkBoxSwapDimPortraitFormat_EnabledChanged(object sender, EventArgs e)
        {
            // Same store-and-restore pattern as the fit box.
            if (chkBoxSwapDimPortraitFormat.Enabled)
            {
                chkBoxSwapDimPortraitFormat.Checked = store_chkBoxSwapDimPortraitFormat;
            }
            else
            {
                store_chkBoxSwapDimPortraitFormat = chkBoxSwapDimPortraitFormat.Checked;
            }
        }

        private void chkBoxAllowNewBigger_EnabledChanged(object sender, EventArgs e)
        {
            // Same store-and-restore pattern as the fit box.
            if (chkBoxAllowNewBigger.Enabled)
            {
                chkBoxAllowNewBigger.Checked = store_chkBoxAllowNewBigger;
            }
            else
            {
                store_chkBoxAllowNewBigger = chkBoxAllowNewBigger.Checked;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the image list and the tooltip.
            if (disposing && (components != null))
            {
                // Components created with this container, such as the image list and the tooltip,
                // are disposed through it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. Each localizable control has its resource key in both Tag and Text, so
        /// it shows the key until UpdateStringRessource runs. The item order of imageList16 and
        /// cboxResolutionsDefault is what the icon indices and the preset index 3 rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.lViewImages = new System.Windows.Forms.ListView();
            this.lViewColFileName = new System.Windows.Forms.ColumnHeader();
            this.imageList16 = new System.Windows.Forms.ImageList(this.components);
            this.lblFolderOpen = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnSelectNone = new System.Windows.Forms.Button();
            this.grpImageSize = new System.Windows.Forms.GroupBox();
            this.chkBoxSwapDimPortraitFormat = new System.Windows.Forms.CheckBox();
            this.rbtnResolutionNoChange = new System.Windows.Forms.RadioButton();
            this.chkBoxResizeIntoBox = new System.Windows.Forms.CheckBox();
            this.chkBoxAllowNewBigger = new System.Windows.Forms.CheckBox();
            this.lblOwnResNotice = new System.Windows.Forms.Label();
            this.txtBoxResolutionOwnSize2 = new System.Windows.Forms.TextBox();
            this.txtBoxResolutionOwnSize1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPixels2 = new System.Windows.Forms.Label();
            this.lblPixels1 = new System.Windows.Forms.Label();
            this.rbtnResolutionOwn = new System.Windows.Forms.RadioButton();
            this.cboxResolutionsDefault = new System.Windows.Forms.ComboBox();
            this.rbtnResolutionDefault = new System.Windows.Forms.RadioButton();
            this.grpBoxOutputLocation = new System.Windows.Forms.GroupBox();
            this.btnSaveFolder = new System.Windows.Forms.Button();
            this.txtBoxSaveFolder = new System.Windows.Forms.TextBox();
            this.rbtnReplaceImages = new System.Windows.Forms.RadioButton();
            this.rbtnSaveFolder = new System.Windows.Forms.RadioButton();
            this.grpBoxOutputFormat = new System.Windows.Forms.GroupBox();
            this.lblJPGQuality = new System.Windows.Forms.Label();
            this.trkBarJPGQuality = new System.Windows.Forms.TrackBar();
            this.lblJPGQualityCaption = new System.Windows.Forms.Label();
            this.rbtnFormatChange = new System.Windows.Forms.RadioButton();
            this.rbtnFormatNoChange = new System.Windows.Forms.RadioButton();
            this.cboxFormat = new System.Windows.Forms.ComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.prgBarConvertProgress = new System.Windows.Forms.ProgressBar();
            this.lblSelectedNumCaption = new System.Windows.Forms.Label();
            this.btnResize = new System.Windows.Forms.Button();
            this.lblSelectedNum = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.imgAJAXLoader = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblURL = new System.Windows.Forms.Label();
            this.picBoxLangEn = new System.Windows.Forms.PictureBox();
            this.picBoxLangDe = new System.Windows.Forms.PictureBox();
            this.lblSubtitle = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picBoxThumbnail = new System.Windows.Forms.PictureBox();
            this.btnOpenFolder = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblPreviewName = new System.Windows.Forms.Label();
            this.lblPreviewResolution = new System.Windows.Forms.Label();
            this.grpImageSize.SuspendLayout();
            this.grpBoxOutputLocation.SuspendLayout();
            this.grpBoxOutputFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkBarJPGQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAJAXLoader)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLangEn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLangDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxThumbnail)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lViewImages
            // 
            this.lViewImages.AllowDrop = true;
            this.lViewImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lViewImages.CheckBoxes = true;
            this.lViewImages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lViewColFileName});
            this.lViewImages.Location = new System.Drawing.Point(12, 98);
            this.lViewImages.Name = "lViewImages";
            this.lViewImages.Size = new System.Drawing.Size(400, 225);
            this.lViewImages.SmallImageList = this.imageList16;
            this.lViewImages.TabIndex = 12;
            this.lViewImages.UseCompatibleStateImageBehavior = false;
            this.lViewImages.View = System.Windows.Forms.View.Details;
            this.lViewImages.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lViewImages_ItemChecked);
            this.lViewImages.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.lViewImages_ItemMouseHover);
            this.lViewImages.SelectedIndexChanged += new System.EventHandler(this.lViewImages_SelectedIndexChanged);
            this.lViewImages.DragDrop += new System.Windows.Forms.DragEventHandler(this.lViewImages_DragDrop);
            this.lViewImages.DragEnter += new System.Windows.Forms.DragEventHandler(this.lViewImages_DragEnter);
            // 
            // lViewColFileName
            // 
            this.lViewColFileName.Tag = "col_filename";
            this.lViewColFileName.Text = "col_filename";
            this.lViewColFileName.Width = 387;
            // 
            // imageList16
            // 
            this.imageList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
            this.imageList16.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList16.Images.SetKeyName(0, "Image-bmp.png");
            this.imageList16.Images.SetKeyName(1, "Image-jpg.png");
            this.imageList16.Images.SetKeyName(2, "Image-png.png");
            this.imageList16.Images.SetKeyName(3, "Image-gif.png");
            this.imageList16.Images.SetKeyName(4, "Image-tif.png");
            // 
            // lblFolderOpen
            // 
            this.lblFolderOpen.AutoSize = true;
            this.lblFolderOpen.Location = new System.Drawing.Point(147, 75);
            this.lblFolderOpen.Name = "lblFolderOpen";
            this.lblFolderOpen.Size = new System.Drawing.Size(10, 13);
            this.lblFolderOpen.TabIndex = 14;
            this.lblFolderOpen.Text = "-";
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(109, 75);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(44, 13);
            this.lblPath.TabIndex = 15;
            this.lblPath.Tag = "lbl_path";
            this.lblPath.Text = "lbl_path";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAll.Enabled = false;
            this.btnSelectAll.Location = new System.Drawing.Point(10, 7);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(95, 23);
            this.btnSelectAll.TabIndex = 23;
            this.btnSelectAll.Tag = "btn_select_all";
            this.btnSelectAll.Text = "btn_select_all";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnSelectNone
            // 
            this.btnSelectNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectNone.Enabled = false;
            this.btnSelectNone.Location = new System.Drawing.Point(111, 7);
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new System.Drawing.Size(95, 23);
            this.btnSelectNone.TabIndex = 24;
            this.btnSelectNone.Tag = "btn_select_none";
            this.btnSelectNone.Text = "btn_select_none";
            this.btnSelectNone.UseVisualStyleBackColor = true;
            this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNone_Click);
            // 
            // grpImageSize
            // 
            this.grpImageSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpImageSize.Controls.Add(this.chkBoxSwapDimPortraitFormat);
            this.grpImageSize.Controls.Add(this.rbtnResolutionNoChange);
            this.grpImageSize.Controls.Add(this.chkBoxResizeIntoBox);
            this.grpImageSize.Controls.Add(this.chkBoxAllowNewBigger);
            this.grpImageSize.Controls.Add(this.lblOwnResNotice);
            this.grpImageSize.Controls.Add(this.txtBoxResolutionOwnSize2);
            this.grpImageSize.Controls.Add(this.txtBoxResolutionOwnSize1);
            this.grpImageSize.Controls.Add(this.label6);
            this.grpImageSize.Controls.Add(this.lblPixels2);
            this.grpImageSize.Controls.Add(this.lblPixels1);
            this.grpImageSize.Controls.Add(this.rbtnResolutionOwn);
            this.grpImageSize.Controls.Add(this.cboxResolutionsDefault);
            this.grpImageSize.Controls.Add(this.rbtnResolutionDefault);
            this.grpImageSize.Location = new System.Drawing.Point(10, 160);
            this.grpImageSize.Name = "grpImageSize";
            this.grpImageSize.Size = new System.Drawing.Size(650, 121);
            this.grpImageSize.TabIndex = 25;
            this.grpImageSize.TabStop = false;
            this.grpImageSize.Tag = "grp_image_size";
            this.grpImageSize.Text = "grp_image_size";
            // 
            // chkBoxSwapDimPortraitFormat
            // 
            this.chkBoxSwapDimPortraitFormat.AutoSize = true;
            this.chkBoxSwapDimPortraitFormat.Location = new System.Drawing.Point(341, 26);
            this.chkBoxSwapDimPortraitFormat.Name = "chkBoxSwapDimPortraitFormat";
            this.chkBoxSwapDimPortraitFormat.Size = new System.Drawing.Size(170, 17);
            this.chkBoxSwapDimPortraitFormat.TabIndex = 12;
            this.chkBoxSwapDimPortraitFormat.Tag = "chk_swap_dim_portrait_format";
            this.chkBoxSwapDimPortraitFormat.Text = "chk_swap_dim_portrait_format";
            this.chkBoxSwapDimPortraitFormat.UseVisualStyleBackColor = true;
            this.chkBoxSwapDimPortraitFormat.EnabledChanged += new System.EventHandler(this.chkBoxSwapDimPortraitFormat_EnabledChanged);
            // 
            // rbtnResolutionNoChange
            // 
            this.rbtnResolutionNoChange.AutoSize = true;
            this.rbtnResolutionNoChange.Location = new System.Drawing.Point(9, 25);
            this.rbtnResolutionNoChange.Margin = new System.Windows.Forms.Padding(6, 9, 3, 3);
            this.rbtnResolutionNoChange.Name = "rbtnResolutionNoChange";
            this.rbtnResolutionNoChange.Size = new System.Drawing.Size(154, 17);
            this.rbtnResolutionNoChange.TabIndex = 11;
            this.rbtnResolutionNoChange.TabStop = true;
            this.rbtnResolutionNoChange.Tag = "rbtn_resolution_no_change";
            this.rbtnResolutionNoChange.Text = "rbtn_resolution_no_change";
            this.rbtnResolutionNoChange.UseVisualStyleBackColor = true;
            this.rbtnResolutionNoChange.CheckedChanged += new System.EventHandler(this.rbtnResolutionNoChange_CheckedChanged);
            // 
            // chkBoxResizeIntoBox
            // 
            this.chkBoxResizeIntoBox.AutoSize = true;
            this.chkBoxResizeIntoBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkBoxResizeIntoBox.Enabled = false;
            this.chkBoxResizeIntoBox.Location = new System.Drawing.Point(341, 79);
            this.chkBoxResizeIntoBox.Name = "chkBoxResizeIntoBox";
            this.chkBoxResizeIntoBox.Size = new System.Drawing.Size(151, 17);
            this.chkBoxResizeIntoBox.TabIndex = 10;
            this.chkBoxResizeIntoBox.Tag = "chk_fit_to_resolution_area";
            this.chkBoxResizeIntoBox.Text = "chk_fit_to_resolution_area";
            this.chkBoxResizeIntoBox.UseVisualStyleBackColor = true;
            this.chkBoxResizeIntoBox.EnabledChanged += new System.EventHandler(this.chkBoxResizeIntoBox_EnabledChanged);
            // 
            // chkBoxAllowNewBigger
            // 
            this.chkBoxAllowNewBigger.AutoSize = true;
            this.chkBoxAllowNewBigger.Location = new System.Drawing.Point(341, 53);
            this.chkBoxAllowNewBigger.Name = "chkBoxAllowNewBigger";
            this.chkBoxAllowNewBigger.Size = new System.Drawing.Size(160, 17);
            this.chkBoxAllowNewBigger.TabIndex = 9;
            this.chkBoxAllowNewBigger.Tag = "chk_allow_higher_resolution";
            this.chkBoxAllowNewBigger.Text = "chk_allow_higher_resolution";
            this.chkBoxAllowNewBigger.UseVisualStyleBackColor = true;
            this.chkBoxAllowNewBigger.EnabledChanged += new System.EventHandler(this.chkBoxAllowNewBigger_EnabledChanged);
            // 
            // lblOwnResNotice
            // 
            this.lblOwnResNotice.AutoSize = true;
            this.lblOwnResNotice.Location = new System.Drawing.Point(25, 100);
            this.lblOwnResNotice.Name = "lblOwnResNotice";
            this.lblOwnResNotice.Size = new System.Drawing.Size(129, 13);
            this.lblOwnResNotice.TabIndex = 8;
            this.lblOwnResNotice.Tag = "lbl_own_resolution_notice";
            this.lblOwnResNotice.Text = "lbl_own_resolution_notice";
            // 
            // txtBoxResolutionOwnSize2
            // 
            this.txtBoxResolutionOwnSize2.Location = new System.Drawing.Point(214, 77);
            this.txtBoxResolutionOwnSize2.Name = "txtBoxResolutionOwnSize2";
            this.txtBoxResolutionOwnSize2.Size = new System.Drawing.Size(50, 20);
            this.txtBoxResolutionOwnSize2.TabIndex = 7;
            this.txtBoxResolutionOwnSize2.TextChanged += new System.EventHandler(this.txtBoxResolutionOwnSize2_TextChanged);
            // 
            // txtBoxResolutionOwnSize1
            // 
            this.txtBoxResolutionOwnSize1.Location = new System.Drawing.Point(140, 77);
            this.txtBoxResolutionOwnSize1.Name = "txtBoxResolutionOwnSize1";
            this.txtBoxResolutionOwnSize1.Size = new System.Drawing.Size(50, 20);
            this.txtBoxResolutionOwnSize1.TabIndex = 6;
            this.txtBoxResolutionOwnSize1.TextChanged += new System.EventHandler(this.txtBoxResolutionOwnSize1_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(196, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "x";
            // 
            // lblPixels2
            // 
            this.lblPixels2.AutoSize = true;
            this.lblPixels2.Location = new System.Drawing.Point(270, 80);
            this.lblPixels2.Name = "lblPixels2";
            this.lblPixels2.Size = new System.Drawing.Size(49, 13);
            this.lblPixels2.TabIndex = 4;
            this.lblPixels2.Tag = "lbl_pixels";
            this.lblPixels2.Text = "lbl_pixels";
            // 
            // lblPixels1
            // 
            this.lblPixels1.AutoSize = true;
            this.lblPixels1.Enabled = false;
            this.lblPixels1.Location = new System.Drawing.Point(270, 54);
            this.lblPixels1.Name = "lblPixels1";
            this.lblPixels1.Size = new System.Drawing.Size(49, 13);
            this.lblPixels1.TabIndex = 3;
            this.lblPixels1.Tag = "lbl_pixels";
            this.lblPixels1.Text = "lbl_pixels";
            // 
            // rbtnResolutionOwn
            // 
            this.rbtnResolutionOwn.AutoSize = true;
            this.rbtnResolutionOwn.Checked = true;
            this.rbtnResolutionOwn.Location = new System.Drawing.Point(9, 78);
            this.rbtnResolutionOwn.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
            this.rbtnResolutionOwn.Name = "rbtnResolutionOwn";
            this.rbtnResolutionOwn.Size = new System.Drawing.Size(120, 17);
            this.rbtnResolutionOwn.TabIndex = 2;
            this.rbtnResolutionOwn.TabStop = true;
            this.rbtnResolutionOwn.Tag = "rbtn_own_resolution";
            this.rbtnResolutionOwn.Text = "rbtn_own_resolution";
            this.rbtnResolutionOwn.UseVisualStyleBackColor = true;
            this.rbtnResolutionOwn.CheckedChanged += new System.EventHandler(this.rbtnResolutionOwn_CheckedChanged);
            // 
            // cboxResolutionsDefault
            // 
            this.cboxResolutionsDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxResolutionsDefault.Enabled = false;
            this.cboxResolutionsDefault.FormattingEnabled = true;
            this.cboxResolutionsDefault.Items.AddRange(new object[] {
            "320 x 240",
            "640 x 480",
            "800 x 600",
            "1024 x 768",
            "1280 x 1024",
            "1600 x 1200",
            "1920 x 1440",
            "2048 x 1536"});
            this.cboxResolutionsDefault.Location = new System.Drawing.Point(140, 51);
            this.cboxResolutionsDefault.Name = "cboxResolutionsDefault";
            this.cboxResolutionsDefault.Size = new System.Drawing.Size(124, 21);
            this.cboxResolutionsDefault.TabIndex = 1;
            // 
            // rbtnResolutionDefault
            // 
            this.rbtnResolutionDefault.AutoSize = true;
            this.rbtnResolutionDefault.Location = new System.Drawing.Point(9, 52);
            this.rbtnResolutionDefault.Margin = new System.Windows.Forms.Padding(6, 9, 3, 3);
            this.rbtnResolutionDefault.Name = "rbtnResolutionDefault";
            this.rbtnResolutionDefault.Size = new System.Drawing.Size(132, 17);
            this.rbtnResolutionDefault.TabIndex = 0;
            this.rbtnResolutionDefault.Tag = "rbtn_default_resolution";
            this.rbtnResolutionDefault.Text = "rbtn_default_resolution";
            this.rbtnResolutionDefault.UseVisualStyleBackColor = true;
            this.rbtnResolutionDefault.CheckedChanged += new System.EventHandler(this.rbtnResolutionDefault_CheckedChanged);
            // 
            // grpBoxOutputLocation
            // 
            this.grpBoxOutputLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpBoxOutputLocation.Controls.Add(this.btnSaveFolder);
            this.grpBoxOutputLocation.Controls.Add(this.txtBoxSaveFolder);
            this.grpBoxOutputLocation.Controls.Add(this.rbtnReplaceImages);
            this.grpBoxOutputLocation.Controls.Add(this.rbtnSaveFolder);
            this.grpBoxOutputLocation.Location = new System.Drawing.Point(342, 36);
            this.grpBoxOutputLocation.Name = "grpBoxOutputLocation";
            this.grpBoxOutputLocation.Size = new System.Drawing.Size(318, 118);
            this.grpBoxOutputLocation.TabIndex = 26;
            this.grpBoxOutputLocation.TabStop = false;
            this.grpBoxOutputLocation.Tag = "grp_output_location";
            this.grpBoxOutputLocation.Text = "grp_output_location";
            // 
            // btnSaveFolder
            // 
            this.btnSaveFolder.BackgroundImage = global::PictureConverter.Properties.Resources.folder_open_16_left;
            this.btnSaveFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSaveFolder.Location = new System.Drawing.Point(228, 45);
            this.btnSaveFolder.Name = "btnSaveFolder";
            this.btnSaveFolder.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this.btnSaveFolder.Size = new System.Drawing.Size(81, 25);
            this.btnSaveFolder.TabIndex = 3;
            this.btnSaveFolder.Tag = "btn_dlg_open";
            this.btnSaveFolder.Text = "btn_dlg_open";
            this.btnSaveFolder.UseVisualStyleBackColor = true;
            this.btnSaveFolder.Click += new System.EventHandler(this.btnSaveFolder_Click);
            // 
            // txtBoxSaveFolder
            // 
            this.txtBoxSaveFolder.Location = new System.Drawing.Point(26, 48);
            this.txtBoxSaveFolder.Name = "txtBoxSaveFolder";
            this.txtBoxSaveFolder.Size = new System.Drawing.Size(196, 20);
            this.txtBoxSaveFolder.TabIndex = 2;
            this.txtBoxSaveFolder.TextChanged += new System.EventHandler(this.txtBoxSaveFolder_TextChanged);
            // 
            // rbtnReplaceImages
            // 
            this.rbtnReplaceImages.AutoSize = true;
            this.rbtnReplaceImages.Location = new System.Drawing.Point(9, 79);
            this.rbtnReplaceImages.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.rbtnReplaceImages.Name = "rbtnReplaceImages";
            this.rbtnReplaceImages.Size = new System.Drawing.Size(120, 17);
            this.rbtnReplaceImages.TabIndex = 1;
            this.rbtnReplaceImages.Tag = "rbtn_output_replace";
            this.rbtnReplaceImages.Text = "rbtn_output_replace";
            this.rbtnReplaceImages.UseVisualStyleBackColor = true;
            this.rbtnReplaceImages.CheckedChanged += new System.EventHandler(this.rbtnReplaceImages_CheckedChanged);
            // 
            // rbtnSaveFolder
            // 
            this.rbtnSaveFolder.AutoSize = true;
            this.rbtnSaveFolder.Checked = true;
            this.rbtnSaveFolder.Location = new System.Drawing.Point(9, 25);
            this.rbtnSaveFolder.Margin = new System.Windows.Forms.Padding(6, 9, 3, 3);
            this.rbtnSaveFolder.Name = "rbtnSaveFolder";
            this.rbtnSaveFolder.Size = new System.Drawing.Size(111, 17);
            this.rbtnSaveFolder.TabIndex = 0;
            this.rbtnSaveFolder.TabStop = true;
            this.rbtnSaveFolder.Tag = "rbtn_output_folder";
            this.rbtnSaveFolder.Text = "rbtn_output_folder";
            this.rbtnSaveFolder.UseVisualStyleBackColor = true;
            // 
            // grpBoxOutputFormat
            // 
            this.grpBoxOutputFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpBoxOutputFormat.Controls.Add(this.lblJPGQuality);
            this.grpBoxOutputFormat.Controls.Add(this.trkBarJPGQuality);
            this.grpBoxOutputFormat.Controls.Add(this.lblJPGQualityCaption);
            this.grpBoxOutputFormat.Controls.Add(this.rbtnFormatChange);
            this.grpBoxOutputFormat.Controls.Add(this.rbtnFormatNoChange);
            this.grpBoxOutputFormat.Controls.Add(this.cboxFormat);
            this.grpBoxOutputFormat.Location = new System.Drawing.Point(10, 36);
            this.grpBoxOutputFormat.Name = "grpBoxOutputFormat";
            this.grpBoxOutputFormat.Size = new System.Drawing.Size(326, 118);
            this.grpBoxOutputFormat.TabIndex = 27;
            this.grpBoxOutputFormat.TabStop = false;
            this.grpBoxOutputFormat.Tag = "grp_output_format";
            this.grpBoxOutputFormat.Text = "grp_output_format";
            // 
            // lblJPGQuality
            // 
            this.lblJPGQuality.AutoSize = true;
            this.lblJPGQuality.Enabled = false;
            this.lblJPGQuality.Location = new System.Drawing.Point(248, 79);
            this.lblJPGQuality.Name = "lblJPGQuality";
            this.lblJPGQuality.Size = new System.Drawing.Size(30, 13);
            this.lblJPGQuality.TabIndex = 5;
            this.lblJPGQuality.Text = "80 %";
            // 
            // trkBarJPGQuality
            // 
            this.trkBarJPGQuality.Enabled = false;
            this.trkBarJPGQuality.LargeChange = 10;
            this.trkBarJPGQuality.Location = new System.Drawing.Point(100, 74);
            this.trkBarJPGQuality.Maximum = 100;
            this.trkBarJPGQuality.Name = "trkBarJPGQuality";
            this.trkBarJPGQuality.Size = new System.Drawing.Size(156, 42);
            this.trkBarJPGQuality.TabIndex = 4;
            this.trkBarJPGQuality.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkBarJPGQuality.Value = 80;
            this.trkBarJPGQuality.ValueChanged += new System.EventHandler(this.trkBarJPGQuality_ValueChanged);
            // 
            // lblJPGQualityCaption
            // 
            this.lblJPGQualityCaption.AutoSize = true;
            this.lblJPGQualityCaption.Enabled = false;
            this.lblJPGQualityCaption.Location = new System.Drawing.Point(25, 79);
            this.lblJPGQualityCaption.Name = "lblJPGQualityCaption";
            this.lblJPGQualityCaption.Size = new System.Drawing.Size(78, 13);
            this.lblJPGQualityCaption.TabIndex = 3;
            this.lblJPGQualityCaption.Tag = "out_jpg_quality";
            this.lblJPGQualityCaption.Text = "out_jpg_quality";
            // 
            // rbtnFormatChange
            // 
            this.rbtnFormatChange.AutoSize = true;
            this.rbtnFormatChange.Location = new System.Drawing.Point(9, 51);
            this.rbtnFormatChange.Margin = new System.Windows.Forms.Padding(6, 9, 3, 3);
            this.rbtnFormatChange.Name = "rbtnFormatChange";
            this.rbtnFormatChange.Size = new System.Drawing.Size(132, 17);
            this.rbtnFormatChange.TabIndex = 2;
            this.rbtnFormatChange.Tag = "out_format_convert_to";
            this.rbtnFormatChange.Text = "out_format_convert_to";
            this.rbtnFormatChange.UseVisualStyleBackColor = true;
            this.rbtnFormatChange.CheckedChanged += new System.EventHandler(this.rbtnFormatChange_CheckedChanged);
            // 
            // rbtnFormatNoChange
            // 
            this.rbtnFormatNoChange.AutoSize = true;
            this.rbtnFormatNoChange.Checked = true;
            this.rbtnFormatNoChange.Location = new System.Drawing.Point(9, 25);
            this.rbtnFormatNoChange.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
            this.rbtnFormatNoChange.Name = "rbtnFormatNoChange";
            this.rbtnFormatNoChange.Size = new System.Drawing.Size(135, 17);
            this.rbtnFormatNoChange.TabIndex = 1;
            this.rbtnFormatNoChange.TabStop = true;
            this.rbtnFormatNoChange.Tag = "out_format_no_change";
            this.rbtnFormatNoChange.Text = "out_format_no_change";
            this.rbtnFormatNoChange.UseVisualStyleBackColor = true;
            // 
            // cboxFormat
            // 
            this.cboxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFormat.Enabled = false;
            this.cboxFormat.FormattingEnabled = true;
            this.cboxFormat.Items.AddRange(new object[] {
            "bmp",
            "gif",
            "jpg",
            "png",
            "tif"});
            this.cboxFormat.Location = new System.Drawing.Point(110, 50);
            this.cboxFormat.Name = "cboxFormat";
            this.cboxFormat.Size = new System.Drawing.Size(98, 21);
            this.cboxFormat.TabIndex = 0;
            this.cboxFormat.SelectedIndexChanged += new System.EventHandler(this.cboxFormat_SelectedIndexChanged);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // prgBarConvertProgress
            // 
            this.prgBarConvertProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.prgBarConvertProgress.Location = new System.Drawing.Point(10, 314);
            this.prgBarConvertProgress.Name = "prgBarConvertProgress";
            this.prgBarConvertProgress.Size = new System.Drawing.Size(650, 14);
            this.prgBarConvertProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prgBarConvertProgress.TabIndex = 28;
            // 
            // lblSelectedNumCaption
            // 
            this.lblSelectedNumCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectedNumCaption.AutoSize = true;
            this.lblSelectedNumCaption.Location = new System.Drawing.Point(10, 298);
            this.lblSelectedNumCaption.Name = "lblSelectedNumCaption";
            this.lblSelectedNumCaption.Size = new System.Drawing.Size(143, 13);
            this.lblSelectedNumCaption.TabIndex = 29;
            this.lblSelectedNumCaption.Tag = "lbl_number_selected_images";
            this.lblSelectedNumCaption.Text = "lbl_number_selected_images";
            // 
            // btnResize
            // 
            this.btnResize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResize.Enabled = false;
            this.btnResize.Location = new System.Drawing.Point(504, 334);
            this.btnResize.Name = "btnResize";
            this.btnResize.Size = new System.Drawing.Size(75, 23);
            this.btnResize.TabIndex = 30;
            this.btnResize.Tag = "btn_start";
            this.btnResize.Text = "btn_start";
            this.btnResize.UseVisualStyleBackColor = true;
            this.btnResize.Click += new System.EventHandler(this.btnResize_Click);
            // 
            // lblSelectedNum
            // 
            this.lblSelectedNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectedNum.AutoSize = true;
            this.lblSelectedNum.Location = new System.Drawing.Point(153, 298);
            this.lblSelectedNum.Name = "lblSelectedNum";
            this.lblSelectedNum.Size = new System.Drawing.Size(13, 13);
            this.lblSelectedNum.TabIndex = 31;
            this.lblSelectedNum.Text = "0";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(585, 334);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 32;
            this.btnCancel.Tag = "btn_cancel";
            this.btnCancel.Text = "btn_cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            // 
            // imgAJAXLoader
            // 
            this.imgAJAXLoader.BackColor = System.Drawing.Color.White;
            this.imgAJAXLoader.Image = ((System.Drawing.Image)(resources.GetObject("imgAJAXLoader.Image")));
            this.imgAJAXLoader.InitialImage = ((System.Drawing.Image)(resources.GetObject("imgAJAXLoader.InitialImage")));
            this.imgAJAXLoader.Location = new System.Drawing.Point(353, 64);
            this.imgAJAXLoader.Name = "imgAJAXLoader";
            this.imgAJAXLoader.Size = new System.Drawing.Size(24, 24);
            this.imgAJAXLoader.TabIndex = 11;
            this.imgAJAXLoader.TabStop = false;
            this.imgAJAXLoader.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Green;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.lblURL);
            this.panel1.Controls.Add(this.picBoxLangEn);
            this.panel1.Controls.Add(this.picBoxLangDe);
            this.panel1.Controls.Add(this.lblSubtitle);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(681, 64);
            this.panel1.TabIndex = 22;
            // 
            // lblURL
            // 
            this.lblURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblURL.AutoSize = true;
            this.lblURL.BackColor = System.Drawing.Color.Transparent;
            this.lblURL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblURL.ForeColor = System.Drawing.Color.White;
            this.lblURL.Location = new System.Drawing.Point(541, 33);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(137, 13);
            this.lblURL.TabIndex = 33;
            this.lblURL.Text = "http://author-site.example";
            this.lblURL.Click += new System.EventHandler(this.lblURL_Click);
            // 
            // picBoxLangEn
            // 
            this.picBoxLangEn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBoxLangEn.BackColor = System.Drawing.Color.Transparent;
            this.picBoxLangEn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBoxLangEn.Image = global::PictureConverter.Properties.Resources.us;
            this.picBoxLangEn.Location = new System.Drawing.Point(662, 3);
            this.picBoxLangEn.Name = "picBoxLangEn";
            this.picBoxLangEn.Size = new System.Drawing.Size(16, 11);
            this.picBoxLangEn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBoxLangEn.TabIndex = 4;
            this.picBoxLangEn.TabStop = false;
            this.picBoxLangEn.Click += new System.EventHandler(this.picBoxLangEn_Click);
            // 
            // picBoxLangDe
            // 
            this.picBoxLangDe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBoxLangDe.BackColor = System.Drawing.Color.Transparent;
            this.picBoxLangDe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBoxLangDe.Image = global::PictureConverter.Properties.Resources.de;
            this.picBoxLangDe.Location = new System.Drawing.Point(640, 3);
            this.picBoxLangDe.Name = "picBoxLangDe";
            this.picBoxLangDe.Size = new System.Drawing.Size(16, 11);
            this.picBoxLangDe.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBoxLangDe.TabIndex = 3;
            this.picBoxLangDe.TabStop = false;
            this.picBoxLangDe.Click += new System.EventHandler(this.picBoxLangDe_Click);
            // 
            // lblSubtitle
            // 
            this.lblSubtitle.AutoSize = true;
            this.lblSubtitle.BackColor = System.Drawing.Color.Transparent;
            this.lblSubtitle.ForeColor = System.Drawing.Color.White;
            this.lblSubtitle.Location = new System.Drawing.Point(90, 33);
            this.lblSubtitle.Name = "lblSubtitle";
            this.lblSubtitle.Size = new System.Drawing.Size(40, 13);
            this.lblSubtitle.TabIndex = 2;
            this.lblSubtitle.Tag = "subtitle";
            this.lblSubtitle.Text = "subtitle";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(89, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(172, 24);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Picture Converter";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Image = global::PictureConverter.Properties.Resources.logo;
            this.pictureBox1.Location = new System.Drawing.Point(19, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // picBoxThumbnail
            // 
            this.picBoxThumbnail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBoxThumbnail.BackColor = System.Drawing.Color.Black;
            this.picBoxThumbnail.Location = new System.Drawing.Point(421, 98);
            this.picBoxThumbnail.Name = "picBoxThumbnail";
            this.picBoxThumbnail.Size = new System.Drawing.Size(250, 188);
            this.picBoxThumbnail.TabIndex = 13;
            this.picBoxThumbnail.TabStop = false;
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.BackgroundImage = global::PictureConverter.Properties.Resources.folder_open_16_left;
            this.btnOpenFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOpenFolder.Location = new System.Drawing.Point(12, 69);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this.btnOpenFolder.Size = new System.Drawing.Size(81, 25);
            this.btnOpenFolder.TabIndex = 1;
            this.btnOpenFolder.Tag = "btn_dlg_open";
            this.btnOpenFolder.Text = "btn_dlg_open";
            this.btnOpenFolder.UseVisualStyleBackColor = true;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "log|*.txt";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSelectAll);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnSelectNone);
            this.panel2.Controls.Add(this.lblSelectedNum);
            this.panel2.Controls.Add(this.grpBoxOutputLocation);
            this.panel2.Controls.Add(this.btnResize);
            this.panel2.Controls.Add(this.grpBoxOutputFormat);
            this.panel2.Controls.Add(this.prgBarConvertProgress);
            this.panel2.Controls.Add(this.lblSelectedNumCaption);
            this.panel2.Controls.Add(this.grpImageSize);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 326);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(681, 364);
            this.panel2.TabIndex = 33;
            // 
            // lblPreviewName
            // 
            this.lblPreviewName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPreviewName.AutoSize = true;
            this.lblPreviewName.Location = new System.Drawing.Point(418, 289);
            this.lblPreviewName.Name = "lblPreviewName";
            this.lblPreviewName.Size = new System.Drawing.Size(10, 13);
            this.lblPreviewName.TabIndex = 34;
            this.lblPreviewName.Text = "-";
            // 
            // lblPreviewResolution
            // 
            this.lblPreviewResolution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPreviewResolution.AutoSize = true;
            this.lblPreviewResolution.Location = new System.Drawing.Point(418, 302);
            this.lblPreviewResolution.Name = "lblPreviewResolution";
            this.lblPreviewResolution.Size = new System.Drawing.Size(10, 13);
            this.lblPreviewResolution.TabIndex = 35;
            this.lblPreviewResolution.Text = "-";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(681, 690);
            this.Controls.Add(this.lblPreviewResolution);
            this.Controls.Add(this.lblPreviewName);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.imgAJAXLoader);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.lblFolderOpen);
            this.Controls.Add(this.picBoxThumbnail);
            this.Controls.Add(this.lViewImages);
            this.Controls.Add(this.btnOpenFolder);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(680, 300);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Picture Converter";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.grpImageSize.ResumeLayout(false);
            this.grpImageSize.PerformLayout();
            this.grpBoxOutputLocation.ResumeLayout(false);
            this.grpBoxOutputLocation.PerformLayout();
            this.grpBoxOutputFormat.ResumeLayout(false);
            this.grpBoxOutputFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkBarJPGQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAJAXLoader)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLangEn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLangDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxThumbnail)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnOpenFolder;
        private System.Windows.Forms.PictureBox imgAJAXLoader;
        private System.Windows.Forms.ListView lViewImages;
        private System.Windows.Forms.ColumnHeader lViewColFileName;
        /// <summary>
        /// Holds 16-pixel icons in the bmp, jpg, png, gif, tif order that ShowInListView maps
        /// extensions to.
        /// </summary>
        private System.Windows.Forms.ImageList imageList16;
        /// <summary>
        /// Its 250x188 size is the box that thumbnails are fitted into. CenterImage mode then shows
        /// them unscaled.
        /// </summary>
        private System.Windows.Forms.PictureBox picBoxThumbnail;
        private System.Windows.Forms.Label lblFolderOpen;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSubtitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnSelectNone;
        private System.Windows.Forms.GroupBox grpImageSize;
        private System.Windows.Forms.ComboBox cboxResolutionsDefault;
        private System.Windows.Forms.RadioButton rbtnResolutionDefault;
        private System.Windows.Forms.TextBox txtBoxResolutionOwnSize1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblPixels2;
        private System.Windows.Forms.Label lblPixels1;
        private System.Windows.Forms.RadioButton rbtnResolutionOwn;
        private System.Windows.Forms.TextBox txtBoxResolutionOwnSize2;
        private System.Windows.Forms.GroupBox grpBoxOutputLocation;
        private System.Windows.Forms.RadioButton rbtnSaveFolder;
        private System.Windows.Forms.Button btnSaveFolder;
        private System.Windows.Forms.TextBox txtBoxSaveFolder;
        private System.Windows.Forms.RadioButton rbtnReplaceImages;
        private System.Windows.Forms.GroupBox grpBoxOutputFormat;
        private System.Windows.Forms.RadioButton rbtnFormatNoChange;
        private System.Windows.Forms.ComboBox cboxFormat;
        private System.Windows.Forms.RadioButton rbtnFormatChange;
        private System.Windows.Forms.Label lblJPGQualityCaption;
        private System.Windows.Forms.TrackBar trkBarJPGQuality;
        private System.Windows.Forms.Label lblJPGQuality;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ProgressBar prgBarConvertProgress;
        private System.Windows.Forms.Label lblSelectedNumCaption;
        private System.Windows.Forms.Button btnResize;
        private System.Windows.Forms.Label lblSelectedNum;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Configured with progress reporting and cancellation support. DoWork, ProgressChanged and
        /// RunWorkerCompleted drive each conversion run.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Label lblOwnResNotice;
        private System.Windows.Forms.CheckBox chkBoxAllowNewBigger;
        private System.Windows.Forms.CheckBox chkBoxResizeIntoBox;
        private System.Windows.Forms.PictureBox picBoxLangDe;
        private System.Windows.Forms.PictureBox picBoxLangEn;
        private System.Windows.Forms.Label lblURL;
        private System.Windows.Forms.RadioButton rbtnResolutionNoChange;
        private System.Windows.Forms.CheckBox chkBoxSwapDimPortraitFormat;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblPreviewName;
        private System.Windows.Forms.Label lblPreviewResolution;
    }
}
