/*
 * Writes each row of a list view owned by the caller to a file the user picks, as comma-joined
 * e-mail and URL or as the e-mail alone. The rdoCSV choice is read twice in btnSave_Click: once to
 * set the file dialog's filter and extension, then once per row to pick the line format. After
 * writing, a message built from a new MainForm's alert list is shown, and the form closes with OK.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Website_Emails_Extractor
{
    /// <summary>
    /// Save dialog for the e-mails found. The user picks a CSV file with the e-mail and its URL
    /// on each line, or a text file with one e-mail a line; Save asks for the file name and
    /// writes every row of the list.
    /// </summary>
    public class SaveForm : Form
    {
        private GroupBox grpFormat;
        private RadioButton rdoCSV;
        private RadioButton rdoText;
        private Button btnSave;
        private Button btnCancel;
        private SaveFileDialog savedlg;

        // The main window's e-mail list. Rows hold number, e-mail, URL and, unless a filter
        // rebuilt them, the repeat count; only the e-mail and the URL are written.
        private ListView emailsList;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the reference is kept, so Save reads whatever rows the caller's list holds at click
        /// time, not at construction.
        /// </summary>
        public SaveForm(ref ListView list)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.emailsList = list;
        }

        #region btnSave_Click

        private void btnSave_Click(object sender, EventArgs e)
        {
            // savedlg is reused across clicks, so the name from a previous save is cleared here.
            savedlg.FileName = "";
            if (this.rdoCSV.Checked)
            {
                // The format written depends only on rdoCSV, not on the extension picked, so a
                // .txt name here still gets comma-joined lines.
                savedlg.Filter = "CSV & TEXT Files(*.csv, *.txt)|*.csv;*.txt";
                savedlg.DefaultExt = ".csv";
            }
            else
            {
                savedlg.Filter = "Text File (*.txt)|*.txt";
                savedlg.DefaultExt = ".txt";
            }

            // Cancelling the file dialog writes nothing and leaves this dialog open.
            if (savedlg.ShowDialog() != DialogResult.OK)
                return;

            string FileName = savedlg.FileName;
            if (FileName == "")
                return;

            FileStream fileStream1 = null;
            StreamWriter streamWriter1 = null;
            try
            {
                // FileMode.Create truncates an existing file, so an older file is fully replaced.
                fileStream1 = new FileStream(FileName, FileMode.Create, FileAccess.Write);
                streamWriter1 = new StreamWriter(fileStream1);
                // Rows go out in list order, and an empty list gives an empty file; a row whose
                // e-mail column is x@y and URL column is p becomes "x@y,p" in CSV mode or "x@y"
                // otherwise.
                foreach (ListViewItem item in this.emailsList.Items)
                {
                    if (this.rdoCSV.Checked)
                        streamWriter1.WriteLine(item.SubItems[1].Text + "," + item.SubItems[2].Text);
                    else
                        streamWriter1.WriteLine(item.SubItems[1].Text);
                }
            }
            finally
            {
                // Closing the writer first flushes its buffered text; if writing throws, the
                // exception still leaves this method before the message and OK close.
                if (streamWriter1 != null) streamWriter1.Close();
                if (fileStream1 != null) fileStream1.Close();
            }

            // A throwaway MainForm is created only to read texts from its alert list by index.
            MainForm MF = new MainForm();
            Nobugz.PatchMsgBox(new string[] { MF.lstAlertBox.Items[42].ToString() });
            MessageBox.Show(MF.lstAlertBox.Items[38].ToString(), MF.lstAlertBox.Items[37].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region btnCancel_Click

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        /// <summary>
        /// Only designer components are disposed; emailsList belongs to the caller and is left
        /// alone.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveForm));
            this.grpFormat = new System.Windows.Forms.GroupBox();
            this.rdoCSV = new System.Windows.Forms.RadioButton();
            this.rdoText = new System.Windows.Forms.RadioButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.savedlg = new System.Windows.Forms.SaveFileDialog();
            this.grpFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFormat
            // 
            resources.ApplyResources(this.grpFormat, "grpFormat");
            this.grpFormat.Controls.Add(this.rdoCSV);
            this.grpFormat.Controls.Add(this.rdoText);
            this.grpFormat.Name = "grpFormat";
            this.grpFormat.TabStop = false;
            // 
            // rdoCSV
            // 
            resources.ApplyResources(this.rdoCSV, "rdoCSV");
            this.rdoCSV.Checked = true;
            this.rdoCSV.Name = "rdoCSV";
            this.rdoCSV.TabStop = true;
            this.rdoCSV.UseVisualStyleBackColor = true;
            // 
            // rdoText
            // 
            resources.ApplyResources(this.rdoText, "rdoText");
            this.rdoText.Name = "rdoText";
            this.rdoText.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SaveForm
            // 
            this.AcceptButton = this.btnSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.grpFormat);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveForm";
            this.ShowInTaskbar = false;
            this.grpFormat.ResumeLayout(false);
            this.grpFormat.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
