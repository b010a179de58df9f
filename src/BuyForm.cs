/*
 * A Windows Forms dialog that collects a user's name, contact, email, country and company, stores
 * them under a "User Info" registry subkey, and then either activates the product with an entered
 * code or starts an evaluation. On load the fields are filled back from that subkey.
 * Activation_Click and tryitbutton_Click validate the input, write the same seven values, and then
 * pass control to GlobalClass.RegisterME or to an EvaluationClass thread before opening a new
 * MainForm. The static flags GlobalVariables.IsRegistered and GlobalVariables.EvaluateON, and the
 * static contact fields on EvaluationClass, connect this form to the rest of the program.
 * EvaluateON has to be true before this form closes, because the closing handler otherwise ends
 * the process.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Text.RegularExpressions;

using Microsoft.Win32;

namespace Website_Emails_Extractor
{
    public class BuyForm : Form
    {
        private Button back_btn;
        /// <summary>
        /// Its five items come from resources, and only the selected index is persisted (as the
        /// "himher" value), so reordering the items changes what saved indexes mean.
        /// </summary>
        private ComboBox cmb_himher;
        private Panel panel1;
        private Button Activation;
        private Button tryitbutton;
        private Label act_id_label;
        private Label email_label;
        private TextBox txt_country;
        private Label name_label;
        private TextBox ActivationcodetextBox;
        private Label label10;
        private Label contact_label;
        private TabPage tabPage1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel4;
        internal ToolStrip toolStrip1;
        internal ToolStripButton tlbEvaluate;
        internal ToolStripSeparator toolStripSeparator12;
        internal ToolStripButton tlbRegister;
        internal ToolStripSeparator toolStripSeparator2;
        internal ToolStripButton tlbBuy;
        internal ToolStripSeparator toolStripSeparator8;
        internal ToolStripButton tlbQuit;
        private TextBox textBox1;
        private PictureBox pictureBox1;
        private TextBox txt_contact;
        private TextBox txt_email;
        private Label label2;
        private Label label4;
        private TextBox txt_lname;
        private Label label1;
        private TextBox txt_name;
        private TabPage tabPage2;
        private TextBox txt_company;
        private TabControl tabControl1;
        private TableLayoutPanel tableLayoutPanel1;
        internal LinkLabel LinkLabel2;
        private LinkLabel linkLabel_help;
        private Label label3;
        private Label label5;
        /// <summary>
        /// Its EvaluationChecked method runs on a new thread in both evaluation paths; it gets the
        /// user's details through EvaluationClass's static fields, which are set before each thread
        /// starts.
        /// </summary>
        private EvaluationClass evalclass = new EvaluationClass();
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BuyForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        #region Activation_Click

        /// <summary>
        /// Validates first, then saves the entered details to the registry before the code is
        /// checked, so a rejected activation code still leaves the new details stored.
        /// </summary>
        private void Activation_Click(object sender, System.EventArgs e)
        {

            if (this.ValidateFields())
            {
                RegistryKey m_o_software = null;
                RegistryKey m_o_1_subKey = null;
                try
                {
                    // Opens the product's base key; the "User Info" subkey is opened writable or
                    // created beneath it.
                    m_o_software = GlobalRegistry.OpenRegistry();

                    if (m_o_software != null)
                        m_o_1_subKey = m_o_software.OpenSubKey("User Info", true);

                    if (m_o_1_subKey == null)
                        m_o_1_subKey = m_o_software.CreateSubKey("User Info");

                    // From here m_o_software and m_o_1_subKey refer to the same "User Info" key,
                    // so the writes below land there and the finally block closes both references.
                    m_o_software = m_o_1_subKey;

                    if (m_o_software != null)
                    {
                        // The raw, untrimmed text is stored, while RegisterME below receives
                        // trimmed values.
                        m_o_software.SetValue("lname", this.txt_lname.Text);
                        m_o_software.SetValue("fname", this.txt_name.Text);
                        m_o_software.SetValue("contact", this.txt_contact.Text);
                        m_o_software.SetValue("email", this.txt_email.Text);
                        m_o_software.SetValue("country", this.txt_country.Text);
                        m_o_software.SetValue("company", this.txt_company.Text);
                        // Stored as an integer index, which BuyForm_Load turns back into a
                        // selection with Convert.ToInt32.
                        m_o_software.SetValue("himher", this.cmb_himher.SelectedIndex);
                    }
                }
                finally
                {
                    if (m_o_software != null)
                        m_o_software.Close();

                    if (m_o_1_subKey != null)
                        m_o_1_subKey.Close();
                }

                // The activation code box has upper-case character casing, so the code always
                // reaches RegisterME in capitals; the name, email, contact and country are trimmed
                // the same way.
                if (GlobalClass.RegisterME(this.ActivationcodetextBox.Text.Trim(), this.txt_name.Text.Trim(), this.txt_email.Text.Trim(), this.txt_contact.Text.Trim(), this.txt_country.Text.Trim()))
                {
                    GlobalVariables.IsRegistered = true;
                    MainForm mainForm = new MainForm();
                    // A MainForm is built here only so its two alert lists can supply message
                    // text; Nobugz.PatchMsgBox gets one string from lstAlertBox before each
                    // MessageBox.Show in this form.
                    Nobugz.PatchMsgBox(new string[] { mainForm.lstAlertBox.Items[42].ToString() });
                    MessageBox.Show(mainForm.lstAlertSys.Items[15].ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    //RunApp
                    if (!(GlobalVariables.EvaluateON))
                    {
                        // No evaluation is running yet, so this form has to open the main window
                        // itself before closing.
                        MainForm F1 = new MainForm();

                        // Must be set before Close: BuyForm_FormClosing calls Environment.Exit(1)
                        // while EvaluateON is false, which would end the process before F1.Show
                        // runs.
                        GlobalVariables.EvaluateON = true;

                        this.Close();
                        F1.Show();
                    }
                    else
                    {
                        // Close this form
                        this.Close();
                    }
                }
                else
                {
                    // The form stays open so the user can correct the code and try again.
                    GlobalVariables.IsRegistered = false;
                }

            }

        }


        #endregion


        #region tryitbutton_Click

        /// <summary>
        /// The trial path requires only a name and a well-formed email address; no activation code
        /// is needed.
        /// </summary>
        private void tryitbutton_Click(object sender, System.EventArgs e)
        {
            if (this.ValidateFieldsForTrial())
            {
                RegistryKey m_o_software = null;
                RegistryKey m_o_1_subKey = null;
                EvaluationClass.contact = this.txt_contact.Text.Trim();
                // Stored as "first, last"; for example "Ann" and "Lee" become "Ann, Lee".
                EvaluationClass.name = this.txt_name.Text.Trim() + ", " + this.txt_lname.Text.Trim();
                EvaluationClass.email = this.txt_email.Text.Trim();
                EvaluationClass.country = this.txt_country.Text.Trim();
                try
                {
                    // Walks HKCU\software\<super_category>\<ProductRegistryKey> one level at a
                    // time, opening each level writable; a missing level leaves null, and the
                    // later opens are skipped.
                    m_o_software = Registry.CurrentUser;
                    m_o_software = m_o_software.OpenSubKey("software", true);
                    if (m_o_software != null)
                        m_o_software = m_o_software.OpenSubKey(GlobalVariables.super_category, true);
                    if (m_o_software != null)
                        m_o_software = m_o_software.OpenSubKey(GlobalVariables.ProductRegistryKey, true);
                    if (m_o_software != null)
                        m_o_1_subKey = m_o_software.OpenSubKey("User Info", true);

                    if (m_o_1_subKey == null)
                        m_o_1_subKey = m_o_software.CreateSubKey("User Info");

                    m_o_software = m_o_1_subKey;

                    if (m_o_software != null)
                    {
                        m_o_software.SetValue("lname", this.txt_lname.Text);
                        m_o_software.SetValue("fname", this.txt_name.Text);
                        m_o_software.SetValue("contact", this.txt_contact.Text);
                        m_o_software.SetValue("email", this.txt_email.Text);
                        m_o_software.SetValue("country", this.txt_country.Text);
                        m_o_software.SetValue("company", this.txt_company.Text);
                        m_o_software.SetValue("himher", this.cmb_himher.SelectedIndex);
                    }

                    //execute the evaluation Checked 
                    try
                    {
                        // The evaluation check runs in the background while the main window opens.
                        // An exception from creating or starting the thread is swallowed, so the
                        // trial still starts.
                        Thread th = new Thread(new ThreadStart(evalclass.EvaluationChecked));
                        th.Start();
                    }
                    catch
                    {
                    }

                    // RUN APP
                    MainForm F1 = new MainForm();
                    // Set before Close for the same reason as in Activation_Click: otherwise the
                    // closing handler exits the process.
                    GlobalVariables.EvaluateON = true;

                    // Close this form
                    this.Close();
                    F1.Show();


                }
                finally
                {
                    if (m_o_software != null)
                        m_o_software.Close();

                    if (m_o_1_subKey != null)
                        m_o_1_subKey.Close();
                }

            }
        }







        #endregion

        #region Validate Text Fields
        /// <summary>
        /// Checks in order: name not blank, email not blank, email matching the pattern. The first
        /// failure shows its message, moves focus to the offending box and returns false.
        /// </summary>
        private bool ValidateFieldsForTrial()
        {

            MainForm frmMyForm1 = new MainForm();


            if (this.txt_name.Text.Trim() == "")
            {
                Nobugz.PatchMsgBox(new string[] { frmMyForm1.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(frmMyForm1.lstAlertSys.Items[6].ToString(), frmMyForm1.lstAlertSys.Items[6].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                frmMyForm1 = null;
                txt_name.Focus();
                return false;
            }

            else if (this.txt_email.Text.Trim() == "")
            {

                Nobugz.PatchMsgBox(new string[] { frmMyForm1.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(frmMyForm1.lstAlertSys.Items[5].ToString(), frmMyForm1.lstAlertSys.Items[5].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                frmMyForm1 = null;
                txt_email.Focus();
                return false;
            }

            // Checking valid data in email textbox
            else if (!(Regex.IsMatch(txt_email.Text.Trim(), @"[a-zA-Z]+([a-zA-Z0-9_\-\.]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5})")))
            {

                Nobugz.PatchMsgBox(new string[] { frmMyForm1.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(frmMyForm1.lstAlertSys.Items[10].ToString(), frmMyForm1.lstAlertSys.Items[10].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                frmMyForm1 = null;
                txt_email.Focus();
                return false;
            }

            return true;
        }


        /// <summary>
        /// Runs the same three checks as ValidateFieldsForTrial, in the same order, and adds a
        /// fourth requiring a non-blank activation code.
        /// </summary>
        private bool ValidateFields()
        {

            MainForm frmMyForm1 = new MainForm();


            if (this.txt_name.Text.Trim() == "")
            {
                Nobugz.PatchMsgBox(new string[] { frmMyForm1.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(frmMyForm1.lstAlertSys.Items[6].ToString(), frmMyForm1.lstAlertSys.Items[6].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txt_name.Focus();
                return false;
            }

            else if (this.txt_email.Text.Trim() == "")
            {

                Nobugz.PatchMsgBox(new string[] { frmMyForm1.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(frmMyForm1.lstAlertSys.Items[5].ToString(), frmMyForm1.lstAlertSys.Items[5].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txt_email.Focus();
                return false;
            }

            // Checking valid data in email textbox
            else if (!(Regex.IsMatch(txt_email.Text.Trim(), @"[a-zA-Z]+([a-zA-Z0-9_\-\.]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5})")))
            {

                Nobugz.PatchMsgBox(new string[] { frmMyForm1.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(frmMyForm1.lstAlertSys.Items[10].ToString(), frmMyForm1.lstAlertSys.Items[10].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txt_email.Focus();
                return false;
            }


            else if (this.ActivationcodetextBox.Text.Trim() == "")
            {

                // The activation code is checked last, so name and email problems are reported
                // before a missing code.
                Nobugz.PatchMsgBox(new string[] { frmMyForm1.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(frmMyForm1.lstAlertSys.Items[4].ToString(), frmMyForm1.lstAlertSys.Items[4].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.ActivationcodetextBox.Focus();
                return false;
            }



            return true;

        }




        #endregion


        #region back_btn_Click
        /// <summary>
        /// Returns to the first tab and hides label3, which tlbEvaluate shows when details are
        /// missing.
        /// </summary>
        private void back_btn_Click(object sender, System.EventArgs e)
        {
            tabControl1.SelectedIndex = 0;
            label3.Visible = false;
        }

        #endregion


        #region linkLabel_help_LinkClicked
        private void linkLabel_help_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            //Open Help
            WebFunctionClass.URLOPEN(GlobalVariables.Help);
        }




        #endregion

        #region BuyForm_Load

        private void BuyForm_Load(object sender, System.EventArgs e)
        {
            // Set before reading the registry so the combo has a selection even when no details
            // are saved.
            this.cmb_himher.SelectedIndex = 0;

            RegistryKey m_o_software = null;
            try
            {
                // Opened read-only here; only the two click handlers write.
                m_o_software = GlobalRegistry.OpenRegistry();

                if (m_o_software != null)
                    m_o_software = m_o_software.OpenSubKey("User Info");

                if (m_o_software != null)
                {
                    // Relies on all seven values existing once the subkey exists; both save paths
                    // write them together.
                    this.txt_lname.Text = m_o_software.GetValue("lname").ToString();
                    this.txt_name.Text = m_o_software.GetValue("fname").ToString();
                    this.txt_contact.Text = m_o_software.GetValue("contact").ToString();
                    this.txt_email.Text = m_o_software.GetValue("email").ToString();
                    this.txt_country.Text = m_o_software.GetValue("country").ToString();
                    this.txt_company.Text = m_o_software.GetValue("company").ToString();
                    this.cmb_himher.SelectedIndex = Convert.ToInt32(m_o_software.GetValue("himher"));
                }
            }
            finally
            {
                if (m_o_software != null)
                    m_o_software.Close();
            }

        }




        #endregion

        #region BuyForm_FormClosing

        private void BuyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the dialog, including through tlbQuit, before an evaluation or activation
            // has set EvaluateON ends the whole process with exit code 1.
            if (!(GlobalVariables.EvaluateON))
                Environment.Exit(1);

        }

        #endregion


        #region LinkLabel2_LinkClicked
        private void LinkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            WebFunctionClass.URLOPEN("http://www.vendor.example/contact.html");
        }



        #endregion


        #region tlbEvaluate_Click

        /// <summary>
        /// Does nothing once an evaluation is already running.
        /// </summary>
        private void tlbEvaluate_Click(object sender, EventArgs e)
        {
            if (!(GlobalVariables.EvaluateON))
            {
                // The static fields are filled before the completeness check, so they hold
                // whatever was typed even when the check fails.
                EvaluationClass.contact = this.txt_contact.Text.Trim();
                EvaluationClass.name = this.txt_name.Text.Trim() + ", " + this.txt_lname.Text.Trim();
                EvaluationClass.email = this.txt_email.Text.Trim();
                EvaluationClass.country = this.txt_country.Text.Trim();

                // Requires name, email, country and contact to be non-blank. Unlike the trial
                // button, it does not check the email format or require a last name.
                if (txt_name.Text.Trim() == "" || txt_email.Text.Trim() == "" || txt_country.Text.Trim() == "" || txt_contact.Text.Trim() == "")
                {
                    // Switches to the details tab in trial mode: the activation controls are
                    // hidden and the try button is shown, so the user finishes through
                    // tryitbutton_Click.
                    this.tabControl1.SelectedIndex = 1;
                    label3.Visible = true;
                    label3.BringToFront();
                    Activation.Visible = false;
                    ActivationcodetextBox.Visible = false;
                    act_id_label.Visible = false;
                    tryitbutton.Visible = true;
                }
                else
                {
                    //execute the evaluation Checked procedure here
                    try
                    {
                        Thread th = new Thread(new ThreadStart(evalclass.EvaluationChecked));
                        th.Start();
                    }
                    catch
                    {
                    }
                    // RUN APP
                    MainForm F1 = new MainForm();
                    // Set before Close so BuyForm_FormClosing does not exit the process.
                    GlobalVariables.EvaluateON = true;

                    // Close this form
                    this.Close();
                    F1.Show();
                }

            }
        }

        #endregion

        #region tlbRegister_Click

        /// <summary>
        /// Shows the activation controls on the details tab; tryitbutton keeps whatever visibility
        /// it already had.
        /// </summary>
        private void tlbRegister_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedIndex = 1;
            Activation.Visible = true;
            ActivationcodetextBox.Visible = true;
            act_id_label.Visible = true;

        }

        #endregion

        #region tlbBuy_Click

        private void tlbBuy_Click(object sender, EventArgs e)
        {
            WebFunctionClass.URLOPEN(GlobalVariables.Buy);
        }

        #endregion
        #region tlbQuit_Click
        private void tlbQuit_Click(object sender, EventArgs e)
        {
            // Goes through BuyForm_FormClosing, which exits the process unless EvaluateON is true.
            this.Close();
        }

        #endregion
        #region linkLabel_help_LinkClicked
        private void linkLabel_help_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //Open Help
            Process.Start(GlobalVariables.Help);
        }

        #endregion
        #region LinkLabel2_LinkClicked
        private void LinkLabel2_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.vendor.example/contact.html");
        }


        #endregion
        protected override void Dispose(bool disposing)
        {
            // Components in the designer container are released only on explicit disposal, not
            // during finalization.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyForm));
            this.back_btn = new System.Windows.Forms.Button();
            this.cmb_himher = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Activation = new System.Windows.Forms.Button();
            this.tryitbutton = new System.Windows.Forms.Button();
            this.act_id_label = new System.Windows.Forms.Label();
            this.email_label = new System.Windows.Forms.Label();
            this.txt_country = new System.Windows.Forms.TextBox();
            this.name_label = new System.Windows.Forms.Label();
            this.ActivationcodetextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.contact_label = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tlbEvaluate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tlbRegister = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlbBuy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tlbQuit = new System.Windows.Forms.ToolStripButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txt_contact = new System.Windows.Forms.TextBox();
            this.txt_email = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_lname = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txt_company = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.LinkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel_help = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // back_btn
            // 
            resources.ApplyResources(this.back_btn, "back_btn");
            this.back_btn.ForeColor = System.Drawing.Color.IndianRed;
            this.back_btn.Name = "back_btn";
            this.back_btn.UseVisualStyleBackColor = true;
            this.back_btn.Click += new System.EventHandler(this.back_btn_Click);
            // 
            // cmb_himher
            // 
            resources.ApplyResources(this.cmb_himher, "cmb_himher");
            this.cmb_himher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_himher.FormattingEnabled = true;
            this.cmb_himher.Items.AddRange(new object[] {
            resources.GetString("cmb_himher.Items"),
            resources.GetString("cmb_himher.Items1"),
            resources.GetString("cmb_himher.Items2"),
            resources.GetString("cmb_himher.Items3"),
            resources.GetString("cmb_himher.Items4")});
            this.cmb_himher.Name = "cmb_himher";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Firebrick;
            this.panel1.Name = "panel1";
            // 
            // Activation
            // 
            resources.ApplyResources(this.Activation, "Activation");
            this.Activation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Activation.Name = "Activation";
            this.Activation.UseVisualStyleBackColor = true;
            this.Activation.Click += new System.EventHandler(this.Activation_Click);
            // 
            // tryitbutton
            // 
            resources.ApplyResources(this.tryitbutton, "tryitbutton");
            this.tryitbutton.ForeColor = System.Drawing.Color.IndianRed;
            this.tryitbutton.Name = "tryitbutton";
            this.tryitbutton.UseVisualStyleBackColor = true;
            this.tryitbutton.Click += new System.EventHandler(this.tryitbutton_Click);
            // 
            // act_id_label
            // 
            resources.ApplyResources(this.act_id_label, "act_id_label");
            this.act_id_label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.act_id_label.Name = "act_id_label";
            // 
            // email_label
            // 
            resources.ApplyResources(this.email_label, "email_label");
            this.email_label.ForeColor = System.Drawing.Color.DimGray;
            this.email_label.Name = "email_label";
            // 
            // txt_country
            // 
            resources.ApplyResources(this.txt_country, "txt_country");
            this.txt_country.Name = "txt_country";
            // 
            // name_label
            // 
            resources.ApplyResources(this.name_label, "name_label");
            this.name_label.ForeColor = System.Drawing.Color.DimGray;
            this.name_label.Name = "name_label";
            // 
            // ActivationcodetextBox
            // 
            resources.ApplyResources(this.ActivationcodetextBox, "ActivationcodetextBox");
            this.ActivationcodetextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ActivationcodetextBox.Name = "ActivationcodetextBox";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.DimGray;
            this.label10.Name = "label10";
            // 
            // contact_label
            // 
            resources.ApplyResources(this.contact_label, "contact_label");
            this.contact_label.ForeColor = System.Drawing.Color.DimGray;
            this.contact_label.Name = "contact_label";
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.tableLayoutPanel2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.toolStrip1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.textBox1, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlbEvaluate,
            this.toolStripSeparator12,
            this.tlbRegister,
            this.toolStripSeparator2,
            this.tlbBuy,
            this.toolStripSeparator8,
            this.tlbQuit});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Stretch = true;
            // 
            // tlbEvaluate
            // 
            resources.ApplyResources(this.tlbEvaluate, "tlbEvaluate");
            this.tlbEvaluate.ForeColor = System.Drawing.Color.IndianRed;
            this.tlbEvaluate.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.tlbEvaluate.Name = "tlbEvaluate";
            this.tlbEvaluate.Click += new System.EventHandler(this.tlbEvaluate_Click);
            // 
            // toolStripSeparator12
            // 
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // tlbRegister
            // 
            resources.ApplyResources(this.tlbRegister, "tlbRegister");
            this.tlbRegister.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(96)))), ((int)(((byte)(133)))));
            this.tlbRegister.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.tlbRegister.Name = "tlbRegister";
            this.tlbRegister.Click += new System.EventHandler(this.tlbRegister_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tlbBuy
            // 
            resources.ApplyResources(this.tlbBuy, "tlbBuy");
            this.tlbBuy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(96)))), ((int)(((byte)(133)))));
            this.tlbBuy.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.tlbBuy.Name = "tlbBuy";
            this.tlbBuy.Click += new System.EventHandler(this.tlbBuy_Click);
            // 
            // toolStripSeparator8
            // 
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // tlbQuit
            // 
            resources.ApplyResources(this.tlbQuit, "tlbQuit");
            this.tlbQuit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(96)))), ((int)(((byte)(133)))));
            this.tlbQuit.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.tlbQuit.Name = "tlbQuit";
            this.tlbQuit.Click += new System.EventHandler(this.tlbQuit_Click);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.BackColor = System.Drawing.Color.Azure;
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(96)))), ((int)(((byte)(133)))));
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // txt_contact
            // 
            resources.ApplyResources(this.txt_contact, "txt_contact");
            this.txt_contact.Name = "txt_contact";
            // 
            // txt_email
            // 
            resources.ApplyResources(this.txt_email, "txt_email");
            this.txt_email.Name = "txt_email";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Name = "label4";
            // 
            // txt_lname
            // 
            resources.ApplyResources(this.txt_lname, "txt_lname");
            this.txt_lname.Name = "txt_lname";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Name = "label1";
            // 
            // txt_name
            // 
            resources.ApplyResources(this.txt_name, "txt_name");
            this.txt_name.Name = "txt_name";
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.Activation);
            this.tabPage2.Controls.Add(this.back_btn);
            this.tabPage2.Controls.Add(this.cmb_himher);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Controls.Add(this.act_id_label);
            this.tabPage2.Controls.Add(this.email_label);
            this.tabPage2.Controls.Add(this.txt_country);
            this.tabPage2.Controls.Add(this.name_label);
            this.tabPage2.Controls.Add(this.ActivationcodetextBox);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.txt_contact);
            this.tabPage2.Controls.Add(this.contact_label);
            this.tabPage2.Controls.Add(this.txt_email);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.txt_lname);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.txt_company);
            this.tabPage2.Controls.Add(this.txt_name);
            this.tabPage2.Controls.Add(this.tryitbutton);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txt_company
            // 
            resources.ApplyResources(this.txt_company, "txt_company");
            this.txt_company.Name = "txt_company";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanel1.Controls.Add(this.LinkLabel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.linkLabel_help, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // LinkLabel2
            // 
            resources.ApplyResources(this.LinkLabel2, "LinkLabel2");
            this.LinkLabel2.BackColor = System.Drawing.Color.Azure;
            this.tableLayoutPanel1.SetColumnSpan(this.LinkLabel2, 3);
            this.LinkLabel2.Name = "LinkLabel2";
            this.LinkLabel2.TabStop = true;
            this.LinkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel2_LinkClicked);
            // 
            // linkLabel_help
            // 
            resources.ApplyResources(this.linkLabel_help, "linkLabel_help");
            this.linkLabel_help.Name = "linkLabel_help";
            this.linkLabel_help.TabStop = true;
            this.linkLabel_help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_help_LinkClicked);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // BuyForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuyForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BuyForm_FormClosing);
            this.Load += new System.EventHandler(this.BuyForm_Load);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
