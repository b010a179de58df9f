/*
 * Shows the crawl settings held in GlobalListsClass and in this class's three static autosave
 * fields, and writes them back only when OK is clicked. SettingForm_Load copies every value into
 * the controls each time the form opens, so the dialog starts from the current state. btnOK_Click
 * copies the values back and hands the four keyword boxes to GlobalListsClass.SaveKeywords. Cancel
 * writes nothing. The static fields are shared with MainForm and outlive the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Website_Emails_Extractor
{
    /// <summary>
    /// Settings dialog opened from the main window's toolbar. It edits the crawl depth, the
    /// duplicate listing, the four keyword lists and the autosave options. OK applies them all;
    /// Cancel leaves everything as it was.
    /// </summary>
    public class SettingForm : Form
    {
        private GroupBox grpSearch;
        private Label lblDepth;
        private NumericUpDown numDepth;
        private CheckBox chkDuplicate;
        private GroupBox grpKeywords;
        private Label lblMustNotURL;
        private TextBox txtMustNotURL;
        private Label lblMustURL;
        private TextBox txtMustURL;
        private Label lblMustNotEmail;
        private TextBox txtMustNotEmail;
        private Label lblMustEmail;
        private TextBox txtMustEmail;
        private GroupBox grpAutoSave;
        private CheckBox chkAutoSave;
        private Label lblInterval;
        private NumericUpDown numInterval;
        private Label lblFolder;
        private TextBox txtFolder;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnCancel;
        private FolderBrowserDialog folderBrowserDialog1;

        // Read by StartSearch, DoWork and timer1_Tick in MainForm. DoWork saves once runningTime,
        // which timer1 raises by one a second, reaches timeCounter. StartSearch puts the
        // autoSave<yyyyMMddHHmmss>.csv file in location.
        internal static bool autoSave = false;
        /// <summary>
        /// OK only writes values in numInterval's range, 1 to 86400. SettingForm_Load puts this
        /// value back into numInterval, and NumericUpDown's Value setter throws
        /// ArgumentOutOfRangeException for anything outside that range.
        /// </summary>
        internal static int timeCounter = 60;
        /// <summary>
        /// Starts as the user's Documents folder. Afterwards it holds whatever text txtFolder had
        /// when OK was clicked.
        /// </summary>
        internal static string location = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SettingForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region SettingForm_Load

        /// <summary>
        /// Runs on every Load, so a reopened dialog shows what the last OK stored, not what was
        /// typed before a Cancel.
        /// </summary>
        private void SettingForm_Load(object sender, EventArgs e)
        {
            // numDepth accepts 1 to 100. A DiggLevel outside that range makes this assignment
            // throw, so the dialog fails to load.
            this.numDepth.Value = GlobalListsClass.DiggLevel;
            this.chkDuplicate.Checked = GlobalListsClass.SearchDuplicate;

            // One word a line.
            this.txtMustNotURL.Text = string.Join(Environment.NewLine, GlobalListsClass.BlockURL_List.ToArray());
            this.txtMustURL.Text = string.Join(Environment.NewLine, GlobalListsClass.MustURL_List.ToArray());
            this.txtMustNotEmail.Text = string.Join(Environment.NewLine, GlobalListsClass.BlockEmail_List.ToArray());
            this.txtMustEmail.Text = string.Join(Environment.NewLine, GlobalListsClass.MustEmail_List.ToArray());

            this.chkAutoSave.Checked = autoSave;
            this.numInterval.Value = timeCounter;
            this.txtFolder.Text = location;
        }

        #endregion

        #region btnBrowse_Click

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The picker opens at the folder now typed. If the picker is cancelled, the text box
            // keeps its value.
            this.folderBrowserDialog1.SelectedPath = this.txtFolder.Text;
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                this.txtFolder.Text = this.folderBrowserDialog1.SelectedPath;
        }

        #endregion

        #region btnOK_Click

        private void btnOK_Click(object sender, EventArgs e)
        {
            GlobalListsClass.DiggLevel = (int)this.numDepth.Value;
            GlobalListsClass.SearchDuplicate = this.chkDuplicate.Checked;

            // SaveKeywords splits, removes repeats, refills the four lists and writes the
            // registry. Its order: URLs must not, URLs must, e-mails must not, e-mails must.
            GlobalListsClass.SaveKeywords(this.txtMustNotURL.Text, this.txtMustURL.Text, this.txtMustNotEmail.Text, this.txtMustEmail.Text);

            autoSave = this.chkAutoSave.Checked;
            timeCounter = (int)this.numInterval.Value;
            location = this.txtFolder.Text;

            // Setting DialogResult ends a ShowDialog call. Close also ends the form when it was
            // opened with Show.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region btnCancel_Click

        /// <summary>
        /// Nothing is written, so GlobalListsClass and the static fields keep their values. Esc
        /// reaches here too, because btnCancel is the form's CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.grpSearch = new System.Windows.Forms.GroupBox();
            this.lblDepth = new System.Windows.Forms.Label();
            this.numDepth = new System.Windows.Forms.NumericUpDown();
            this.chkDuplicate = new System.Windows.Forms.CheckBox();
            this.grpKeywords = new System.Windows.Forms.GroupBox();
            this.lblMustNotURL = new System.Windows.Forms.Label();
            this.txtMustNotURL = new System.Windows.Forms.TextBox();
            this.lblMustURL = new System.Windows.Forms.Label();
            this.txtMustURL = new System.Windows.Forms.TextBox();
            this.lblMustNotEmail = new System.Windows.Forms.Label();
            this.txtMustNotEmail = new System.Windows.Forms.TextBox();
            this.lblMustEmail = new System.Windows.Forms.Label();
            this.txtMustEmail = new System.Windows.Forms.TextBox();
            this.grpAutoSave = new System.Windows.Forms.GroupBox();
            this.chkAutoSave = new System.Windows.Forms.CheckBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.numInterval = new System.Windows.Forms.NumericUpDown();
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.grpSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDepth)).BeginInit();
            this.grpKeywords.SuspendLayout();
            this.grpAutoSave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSearch
            // 
            resources.ApplyResources(this.grpSearch, "grpSearch");
            this.grpSearch.Controls.Add(this.lblDepth);
            this.grpSearch.Controls.Add(this.numDepth);
            this.grpSearch.Controls.Add(this.chkDuplicate);
            this.grpSearch.Name = "grpSearch";
            this.grpSearch.TabStop = false;
            // 
            // lblDepth
            // 
            resources.ApplyResources(this.lblDepth, "lblDepth");
            this.lblDepth.Name = "lblDepth";
            // 
            // numDepth
            // 
            resources.ApplyResources(this.numDepth, "numDepth");
            this.numDepth.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numDepth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDepth.Name = "numDepth";
            this.numDepth.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // chkDuplicate
            // 
            resources.ApplyResources(this.chkDuplicate, "chkDuplicate");
            this.chkDuplicate.Name = "chkDuplicate";
            this.chkDuplicate.UseVisualStyleBackColor = true;
            // 
            // grpKeywords
            // 
            resources.ApplyResources(this.grpKeywords, "grpKeywords");
            this.grpKeywords.Controls.Add(this.lblMustNotURL);
            this.grpKeywords.Controls.Add(this.txtMustNotURL);
            this.grpKeywords.Controls.Add(this.lblMustURL);
            this.grpKeywords.Controls.Add(this.txtMustURL);
            this.grpKeywords.Controls.Add(this.lblMustNotEmail);
            this.grpKeywords.Controls.Add(this.txtMustNotEmail);
            this.grpKeywords.Controls.Add(this.lblMustEmail);
            this.grpKeywords.Controls.Add(this.txtMustEmail);
            this.grpKeywords.Name = "grpKeywords";
            this.grpKeywords.TabStop = false;
            // 
            // lblMustNotURL
            // 
            resources.ApplyResources(this.lblMustNotURL, "lblMustNotURL");
            this.lblMustNotURL.Name = "lblMustNotURL";
            // 
            // txtMustNotURL
            // 
            resources.ApplyResources(this.txtMustNotURL, "txtMustNotURL");
            this.txtMustNotURL.AcceptsReturn = true;
            this.txtMustNotURL.Name = "txtMustNotURL";
            // 
            // lblMustURL
            // 
            resources.ApplyResources(this.lblMustURL, "lblMustURL");
            this.lblMustURL.Name = "lblMustURL";
            // 
            // txtMustURL
            // 
            resources.ApplyResources(this.txtMustURL, "txtMustURL");
            this.txtMustURL.AcceptsReturn = true;
            this.txtMustURL.Name = "txtMustURL";
            // 
            // lblMustNotEmail
            // 
            resources.ApplyResources(this.lblMustNotEmail, "lblMustNotEmail");
            this.lblMustNotEmail.Name = "lblMustNotEmail";
            // 
            // txtMustNotEmail
            // 
            resources.ApplyResources(this.txtMustNotEmail, "txtMustNotEmail");
            this.txtMustNotEmail.AcceptsReturn = true;
            this.txtMustNotEmail.Name = "txtMustNotEmail";
            // 
            // lblMustEmail
            // 
            resources.ApplyResources(this.lblMustEmail, "lblMustEmail");
            this.lblMustEmail.Name = "lblMustEmail";
            // 
            // txtMustEmail
            // 
            resources.ApplyResources(this.txtMustEmail, "txtMustEmail");
            this.txtMustEmail.AcceptsReturn = true;
            this.txtMustEmail.Name = "txtMustEmail";
            // 
            // grpAutoSave
            // 
            resources.ApplyResources(this.grpAutoSave, "grpAutoSave");
            this.grpAutoSave.Controls.Add(this.chkAutoSave);
            this.grpAutoSave.Controls.Add(this.lblInterval);
            this.grpAutoSave.Controls.Add(this.numInterval);
            this.grpAutoSave.Controls.Add(this.lblFolder);
            this.grpAutoSave.Controls.Add(this.txtFolder);
            this.grpAutoSave.Controls.Add(this.btnBrowse);
            this.grpAutoSave.Name = "grpAutoSave";
            this.grpAutoSave.TabStop = false;
            // 
            // chkAutoSave
            // 
            resources.ApplyResources(this.chkAutoSave, "chkAutoSave");
            this.chkAutoSave.Name = "chkAutoSave";
            this.chkAutoSave.UseVisualStyleBackColor = true;
            // 
            // lblInterval
            // 
            resources.ApplyResources(this.lblInterval, "lblInterval");
            this.lblInterval.Name = "lblInterval";
            // 
            // numInterval
            // 
            resources.ApplyResources(this.numInterval, "numInterval");
            this.numInterval.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numInterval.Name = "numInterval";
            this.numInterval.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // lblFolder
            // 
            resources.ApplyResources(this.lblFolder, "lblFolder");
            this.lblFolder.Name = "lblFolder";
            // 
            // txtFolder
            // 
            resources.ApplyResources(this.txtFolder, "txtFolder");
            this.txtFolder.Name = "txtFolder";
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // SettingForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.grpSearch);
            this.Controls.Add(this.grpKeywords);
            this.Controls.Add(this.grpAutoSave);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SettingForm_Load);
            this.grpSearch.ResumeLayout(false);
            this.grpSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDepth)).EndInit();
            this.grpKeywords.ResumeLayout(false);
            this.grpKeywords.PerformLayout();
            this.grpAutoSave.ResumeLayout(false);
            this.grpAutoSave.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
