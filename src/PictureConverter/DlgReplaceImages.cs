/*
 * Shows the yes/no question asked before original images are overwritten, with its texts taken
 * from the ResLanguageStrings resources by the resource key in each control's Tag. Until
 * UpdateStringRessource runs, every text is just its key, so the caller has to call it once after
 * construction and again after each language change. Yes and No close the window through their
 * DialogResult properties, and the FormClosing handler turns any other result into No.
 */
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace PictureConverter
{
    /// <summary>
    /// Asks before the original images are replaced. Yes answers DialogResult.Yes; No, the
    /// Escape key and closing the window answer DialogResult.No.
    /// </summary>
    public class DlgReplaceImages : Form
    {
        public DlgReplaceImages()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each control's Tag holds its resource key, as in FrmMain.
        /// </summary>
        public void UpdateStringRessource(string langID)
        {
            // new CultureInfo throws for an unknown language id; when a key has no text for that
            // culture, GetString falls back through the parent cultures to the neutral resources.
            CultureInfo culture = new CultureInfo(langID);
            ResourceManager rm = new ResourceManager("PictureConverter.ResLanguageStrings", Assembly.GetExecutingAssembly());

            this.Text = rm.GetString((string)this.Tag, culture);
            lblMessage.Text = rm.GetString((string)lblMessage.Tag, culture);
            btnYes.Text = rm.GetString((string)btnYes.Tag, culture);
            btnNo.Text = rm.GetString((string)btnNo.Tag, culture);
        }

        /// <summary>
        /// Closing the window in any other way than with Yes answers No.
        /// </summary>
        private void DlgReplaceImages_FormClosing(object sender, FormClosingEventArgs e)
        {
            // By the time this runs, a button has already set DialogResult, so Yes survives. The
            // title bar close leaves Cancel, which becomes No, as does any other result.
            if (this.DialogResult != DialogResult.Yes)
            {
                this.DialogResult = DialogResult.No;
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(360, 56);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Tag = "dlg_replace_message";
            this.lblMessage.Text = "dlg_replace_message";
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(216, 76);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Tag = "btn_yes";
            this.btnYes.Text = "btn_yes";
            this.btnYes.UseVisualStyleBackColor = true;
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(297, 76);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(75, 23);
            this.btnNo.TabIndex = 2;
            this.btnNo.Tag = "btn_no";
            this.btnNo.Text = "btn_no";
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // DlgReplaceImages
            // 
            this.AcceptButton = this.btnNo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(384, 111);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DlgReplaceImages";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "dlg_replace_title";
            this.Text = "dlg_replace_title";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgReplaceImages_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
    }
}
