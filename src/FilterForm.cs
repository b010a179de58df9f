/*
 * Lets the user edit two word lists, one word a line. On Apply it stores them lower-cased and
 * without repeats in the shared filter lists, then closes with OK. The main window clears
 * GlobalVariables.FilterApply before showing this dialog and reads it afterwards, so only Apply
 * triggers a refilter. Cancel, Esc or closing the window leaves the lists untouched.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Website_Emails_Extractor
{
    /// <summary>
    /// Filter dialog for the e-mails found. It edits the words an e-mail must contain (one of
    /// them) and must not contain. Apply refills GlobalListsClass.Temp_MustEmails and
    /// Temp_MustNotEmails and sets GlobalVariables.FilterApply, after which the main window
    /// rebuilds its list; Cancel leaves both lists and the flag as they were.
    /// </summary>
    public class FilterForm : Form
    {
        private Label lblMustEmail;
        private TextBox txtMustEmail;
        private Label lblMustNotEmail;
        private TextBox txtMustNotEmail;
        private Label lblHint;
        private Button btnApply;
        private Button btnCancel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FilterForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region FilterForm_Load

        /// <summary>
        /// The text boxes are filled from the current shared lists each time the dialog opens, so
        /// an edit starts from the last applied filter.
        /// </summary>
        private void FilterForm_Load(object sender, EventArgs e)
        {
            // One word a line.
            this.txtMustEmail.Text = string.Join(Environment.NewLine, GlobalListsClass.Temp_MustEmails.ToArray());
            this.txtMustNotEmail.Text = string.Join(Environment.NewLine, GlobalListsClass.Temp_MustNotEmails.ToArray());
        }

        #endregion

        #region btnApply_Click

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The same delimiters as GlobalListsClass.SaveKeywords. The words are lower-cased
            // because the addresses they are matched against are.
            string[] delim = new string[] { "\n", "\r", "\r\n", "\t", " ", "," };
            string[] lines;

            // Example: "Sales, info\r\nSales" lower-cases to "sales, info\r\nsales". The split
            // drops the empty pieces between "\r" and "\n" and gives sales, info, sales. The
            // duplicate check below keeps only sales and info.
            lines = this.txtMustEmail.Text.ToLower().Split(delim, StringSplitOptions.RemoveEmptyEntries);
            // The list is cleared before refilling, so an empty text box applies an empty list
            // rather than keeping the old words.
            GlobalListsClass.Temp_MustEmails.Clear();
            foreach (string Line in lines)
            {
                if (!GlobalListsClass.Temp_MustEmails.Contains(Line))
                    GlobalListsClass.Temp_MustEmails.Add(Line);
            }

            lines = this.txtMustNotEmail.Text.ToLower().Split(delim, StringSplitOptions.RemoveEmptyEntries);
            GlobalListsClass.Temp_MustNotEmails.Clear();
            foreach (string Line in lines)
            {
                if (!GlobalListsClass.Temp_MustNotEmails.Contains(Line))
                    GlobalListsClass.Temp_MustNotEmails.Add(Line);
            }

            // The flag is set only after both lists are rebuilt, so the main window never sees
            // FilterApply without the new words in place.
            GlobalVariables.FilterApply = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region btnCancel_Click

        /// <summary>
        /// The designer already gives btnCancel the Cancel result; this handler also closes the
        /// form explicitly.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterForm));
            this.lblMustEmail = new System.Windows.Forms.Label();
            this.txtMustEmail = new System.Windows.Forms.TextBox();
            this.lblMustNotEmail = new System.Windows.Forms.Label();
            this.txtMustNotEmail = new System.Windows.Forms.TextBox();
            this.lblHint = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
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
            // lblHint
            // 
            resources.ApplyResources(this.lblHint, "lblHint");
            this.lblHint.Name = "lblHint";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FilterForm
            // 
            this.AcceptButton = this.btnApply;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.lblMustEmail);
            this.Controls.Add(this.txtMustEmail);
            this.Controls.Add(this.lblMustNotEmail);
            this.Controls.Add(this.txtMustNotEmail);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FilterForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
