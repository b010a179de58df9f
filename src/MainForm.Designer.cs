namespace Website_Emails_Extractor
{
    public partial class MainForm : System.Windows.Forms.Form
    {
			private void InitializeComponent()
			{
				components = new System.ComponentModel.Container();
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
				this.splitContainer1 = new System.Windows.Forms.SplitContainer();
				this.panel3 = new System.Windows.Forms.Panel();
				this.TableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
				this.groupBox2 = new System.Windows.Forms.TableLayoutPanel();
				this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
				this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
				this.levelCountURL = new System.Windows.Forms.NumericUpDown();
				this.label6 = new System.Windows.Forms.Label();
				this.processCountURL = new System.Windows.Forms.NumericUpDown();
				this.depthlabel = new System.Windows.Forms.Label();
				this.chkDuplicateEmailsURL = new System.Windows.Forms.CheckBox();
				this.panel4 = new System.Windows.Forms.Panel();
				this.wholewebsite_radioButton = new System.Windows.Forms.RadioButton();
				this.wholeweb_radioButton = new System.Windows.Forms.RadioButton();
				this.samewebpage_radioButton = new System.Windows.Forms.RadioButton();
				this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
				this.panel2 = new System.Windows.Forms.Panel();
				this.urlAddURL_button = new System.Windows.Forms.Button();
				this.URL_textBox = new System.Windows.Forms.TextBox();
				this.panel16 = new System.Windows.Forms.Panel();
				this.label2 = new System.Windows.Forms.Label();
				this.Label15 = new System.Windows.Forms.Label();
				this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
				this.ToolStrip8 = new System.Windows.Forms.ToolStrip();
				this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
				this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
				this.tlbSaveWords = new System.Windows.Forms.ToolStripButton();
				this.ToolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
				this.tlbRemoveSelWords = new System.Windows.Forms.ToolStripButton();
				this.ToolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
				this.tlbClearWords = new System.Windows.Forms.ToolStripButton();
				this.panel5 = new System.Windows.Forms.Panel();
				this.label1 = new System.Windows.Forms.Label();
				this.urls_listBox = new System.Windows.Forms.ListView();
				this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
				this.splitContainer4 = new System.Windows.Forms.SplitContainer();
				this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
				this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
				this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
				this.panel12 = new System.Windows.Forms.Panel();
				this.label11 = new System.Windows.Forms.Label();
				this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
				this.lstKeyWords = new System.Windows.Forms.ListView();
				this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
				this.button1 = new System.Windows.Forms.Button();
				this.txtKeyWords = new System.Windows.Forms.TextBox();
				this.btnAddKeywords = new System.Windows.Forms.Button();
				this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
				this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
				this.processCountSE = new System.Windows.Forms.NumericUpDown();
				this.label5 = new System.Windows.Forms.Label();
				this.chkDuplicateEmailsSE = new System.Windows.Forms.CheckBox();
				this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
				this.levelCountSE = new System.Windows.Forms.NumericUpDown();
				this.label8 = new System.Windows.Forms.Label();
				this.panel10 = new System.Windows.Forms.Panel();
				this.label10 = new System.Windows.Forms.Label();
				this.label9 = new System.Windows.Forms.Label();
				this.panel8 = new System.Windows.Forms.Panel();
				this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
				this.updateprocesspanel = new System.Windows.Forms.Panel();
				this.label13 = new System.Windows.Forms.Label();
				this.updateprocesslabel = new System.Windows.Forms.Label();
				this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
				this.btnUpdateSE = new System.Windows.Forms.Button();
				this.chkSelAll = new System.Windows.Forms.CheckBox();
				this.panel11 = new System.Windows.Forms.Panel();
				this.label12 = new System.Windows.Forms.Label();
				this.imageList1 = new System.Windows.Forms.ImageList(this.components);
				this.lstSearchEngines = new System.Windows.Forms.ListView();
				this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
				this.splitContainer2 = new System.Windows.Forms.SplitContainer();
				this.splResult = new System.Windows.Forms.SplitContainer();
				this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
				this.label7 = new System.Windows.Forms.Label();
				this.panel1 = new System.Windows.Forms.Panel();
				this.emailsAdd_listView = new System.Windows.Forms.ListView();
				this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
				this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
				this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
				this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
				this.lstAlertSys = new System.Windows.Forms.ListBox();
				this.lstAlertBox = new System.Windows.Forms.ListBox();
				this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
				this.label17 = new System.Windows.Forms.Label();
				this.panel7 = new System.Windows.Forms.Panel();
				this.lstURLsList = new System.Windows.Forms.ListView();
				this.sno = new System.Windows.Forms.ColumnHeader();
				this.parsedurl = new System.Windows.Forms.ColumnHeader();
				this.emailfound = new System.Windows.Forms.ColumnHeader();
				this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
				this.toolStrip1 = new System.Windows.Forms.ToolStrip();
				this.tlbSearchEmails = new System.Windows.Forms.ToolStripButton();
				this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
				this.tlbSaveEmails = new System.Windows.Forms.ToolStripButton();
				this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
				this.tlbEmptyEmailList = new System.Windows.Forms.ToolStripButton();
				this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
				this.tlbFilterList = new System.Windows.Forms.ToolStripButton();
				this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
				this.tlbSettings = new System.Windows.Forms.ToolStripButton();
				this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
				this.tlbHelp = new System.Windows.Forms.ToolStripButton();
				this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
				this.tlbActivate = new System.Windows.Forms.ToolStripButton();
				this.tlbCheckUpdate = new System.Windows.Forms.ToolStripButton();
				this.tlbAbout = new System.Windows.Forms.ToolStripButton();
				this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
				this.tlbQuit = new System.Windows.Forms.ToolStripButton();
				this.thread1 = new System.ComponentModel.BackgroundWorker();
				this.thread2 = new System.ComponentModel.BackgroundWorker();
				this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
				this.filter_thread = new System.ComponentModel.BackgroundWorker();
				this.statusStrip1 = new System.Windows.Forms.StatusStrip();
				this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
				this.helpOnline = new System.Windows.Forms.ToolStripMenuItem();
				this.helpActivate = new System.Windows.Forms.ToolStripMenuItem();
				this.helpDeactivate = new System.Windows.Forms.ToolStripMenuItem();
				this.helpCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
				this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
				this.lblU = new System.Windows.Forms.ToolStripStatusLabel();
				this.email_label = new System.Windows.Forms.ToolStripStatusLabel();
				this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
				this.total_emails = new System.Windows.Forms.ToolStripStatusLabel();
				this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
				this.urlinQ_label = new System.Windows.Forms.ToolStripStatusLabel();
				this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
				this.urlscan_label = new System.Windows.Forms.ToolStripStatusLabel();
				this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
				this.timeelapsed_label = new System.Windows.Forms.ToolStripStatusLabel();
				this.mainTable = new System.Windows.Forms.TableLayoutPanel();
				this.searching_panel = new System.Windows.Forms.Panel();
				this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
				this.label4 = new System.Windows.Forms.Label();
				this.panel6 = new System.Windows.Forms.Panel();
				this.Stop_Label = new System.Windows.Forms.Label();
				this.label3 = new System.Windows.Forms.Label();
				this.panel13 = new System.Windows.Forms.Panel();
				this.url_status = new System.Windows.Forms.Label();
				this.panel14 = new System.Windows.Forms.Panel();
				this.stop_button = new System.Windows.Forms.Button();
				this.btn_pause = new System.Windows.Forms.Button();
				this.btnResume = new System.Windows.Forms.Button();
				this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
				this.menuMain = new System.Windows.Forms.MenuStrip();
				this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
				this.mnuAddFiles = new System.Windows.Forms.ToolStripMenuItem();
				this.mnuAddFolder = new System.Windows.Forms.ToolStripMenuItem();
				this.ToolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
				this.mnuImportWordsF = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
				this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
				this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
				this.mnuExtractSE = new System.Windows.Forms.ToolStripMenuItem();
				this.mnuExtractURL = new System.Windows.Forms.ToolStripMenuItem();
				this.mnuSetting = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
				this.mnuStart = new System.Windows.Forms.ToolStripMenuItem();
				this.mnuMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
				this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
				this.mnuActivate = new System.Windows.Forms.ToolStripMenuItem();
				this.mnuDeactivate = new System.Windows.Forms.ToolStripMenuItem();
				this.mnuCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
				this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
				this.tlbLanguage = new System.Windows.Forms.ToolStripMenuItem();
				this.tlbEn = new System.Windows.Forms.ToolStripMenuItem();
				this.tlbFr = new System.Windows.Forms.ToolStripMenuItem();
				this.tlbDe = new System.Windows.Forms.ToolStripMenuItem();
				this.tlbPt = new System.Windows.Forms.ToolStripMenuItem();
				this.tlbEs = new System.Windows.Forms.ToolStripMenuItem();
				this.tlbHi = new System.Windows.Forms.ToolStripMenuItem();
				this.tabEmails = new System.Windows.Forms.TabControl();
				this.urls = new System.Windows.Forms.TabPage();
				this.keywords = new System.Windows.Forms.TabPage();
				this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
				this.radioButton2 = new System.Windows.Forms.RadioButton();
				this.radioButton3 = new System.Windows.Forms.RadioButton();
				this.imageList2 = new System.Windows.Forms.ImageList(this.components);
				this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
				this.addURLToListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.addToListStartExtractingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.addURLWithoutValidationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.timer1 = new System.Windows.Forms.Timer(this.components);
				this.thread0 = new System.ComponentModel.BackgroundWorker();
				this.panel15 = new System.Windows.Forms.Panel();
				this.label14 = new System.Windows.Forms.Label();
				this.label16 = new System.Windows.Forms.Label();
				this.miniToolStrip = new System.Windows.Forms.ToolStrip();
				this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
				((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
				this.splitContainer1.Panel1.SuspendLayout();
				this.splitContainer1.Panel2.SuspendLayout();
				this.splitContainer1.SuspendLayout();
				this.panel3.SuspendLayout();
				this.TableLayoutPanel6.SuspendLayout();
				this.groupBox2.SuspendLayout();
				this.tableLayoutPanel1.SuspendLayout();
				this.tableLayoutPanel5.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.levelCountURL)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.processCountURL)).BeginInit();
				this.panel4.SuspendLayout();
				this.tableLayoutPanel3.SuspendLayout();
				this.panel2.SuspendLayout();
				this.panel16.SuspendLayout();
				this.tableLayoutPanel7.SuspendLayout();
				this.ToolStrip8.SuspendLayout();
				this.panel5.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
				this.splitContainer4.Panel1.SuspendLayout();
				this.splitContainer4.Panel2.SuspendLayout();
				this.splitContainer4.SuspendLayout();
				this.tableLayoutPanel12.SuspendLayout();
				this.tableLayoutPanel16.SuspendLayout();
				this.tableLayoutPanel17.SuspendLayout();
				this.panel12.SuspendLayout();
				this.tableLayoutPanel4.SuspendLayout();
				this.tableLayoutPanel13.SuspendLayout();
				this.tableLayoutPanel14.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.processCountSE)).BeginInit();
				this.tableLayoutPanel15.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.levelCountSE)).BeginInit();
				this.panel10.SuspendLayout();
				this.panel8.SuspendLayout();
				this.tableLayoutPanel18.SuspendLayout();
				this.updateprocesspanel.SuspendLayout();
				this.tableLayoutPanel19.SuspendLayout();
				this.panel11.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
				this.splitContainer2.Panel1.SuspendLayout();
				this.splitContainer2.Panel2.SuspendLayout();
				this.splitContainer2.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.splResult)).BeginInit();
				this.splResult.Panel1.SuspendLayout();
				this.splResult.Panel2.SuspendLayout();
				this.splResult.SuspendLayout();
				this.tableLayoutPanel9.SuspendLayout();
				this.panel1.SuspendLayout();
				this.tableLayoutPanel2.SuspendLayout();
				this.panel7.SuspendLayout();
				this.tableLayoutPanel11.SuspendLayout();
				this.toolStrip1.SuspendLayout();
				this.statusStrip1.SuspendLayout();
				this.mainTable.SuspendLayout();
				this.searching_panel.SuspendLayout();
				this.tableLayoutPanel10.SuspendLayout();
				this.panel6.SuspendLayout();
				this.panel13.SuspendLayout();
				this.panel14.SuspendLayout();
				this.tableLayoutPanel8.SuspendLayout();
				this.menuMain.SuspendLayout();
				this.tabEmails.SuspendLayout();
				this.urls.SuspendLayout();
				this.keywords.SuspendLayout();
				this.tableLayoutPanel20.SuspendLayout();
				this.contextMenuStrip1.SuspendLayout();
				this.panel15.SuspendLayout();
				this.SuspendLayout();
				// 
				// splitContainer1
				// 
				this.splitContainer1.BackColor = System.Drawing.Color.Gainsboro;
				resources.ApplyResources(this.splitContainer1, "splitContainer1");
				this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
				this.splitContainer1.Name = "splitContainer1";
				// 
				// splitContainer1.Panel1
				// 
				this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
				this.splitContainer1.Panel1.Controls.Add(this.panel3);
				resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
				// 
				// splitContainer1.Panel2
				// 
				this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel7);
				resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
				// 
				// panel3
				// 
				this.panel3.BackColor = System.Drawing.Color.Transparent;
				this.panel3.Controls.Add(this.TableLayoutPanel6);
				resources.ApplyResources(this.panel3, "panel3");
				this.panel3.Name = "panel3";
				// 
				// TableLayoutPanel6
				// 
				this.TableLayoutPanel6.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.TableLayoutPanel6, "TableLayoutPanel6");
				this.TableLayoutPanel6.Controls.Add(this.groupBox2, 0, 2);
				this.TableLayoutPanel6.Controls.Add(this.tableLayoutPanel3, 0, 1);
				this.TableLayoutPanel6.Controls.Add(this.panel16, 0, 0);
				this.TableLayoutPanel6.Name = "TableLayoutPanel6";
				// 
				// groupBox2
				// 
				resources.ApplyResources(this.groupBox2, "groupBox2");
				this.groupBox2.Controls.Add(this.tableLayoutPanel1, 1, 0);
				this.groupBox2.Controls.Add(this.panel4, 0, 0);
				this.groupBox2.Name = "groupBox2";
				// 
				// tableLayoutPanel1
				// 
				resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
				this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 0);
				this.tableLayoutPanel1.Controls.Add(this.chkDuplicateEmailsURL, 0, 1);
				this.tableLayoutPanel1.Name = "tableLayoutPanel1";
				// 
				// tableLayoutPanel5
				// 
				resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
				this.tableLayoutPanel5.Controls.Add(this.levelCountURL, 1, 1);
				this.tableLayoutPanel5.Controls.Add(this.label6, 0, 0);
				this.tableLayoutPanel5.Controls.Add(this.processCountURL, 1, 0);
				this.tableLayoutPanel5.Controls.Add(this.depthlabel, 0, 1);
				this.tableLayoutPanel5.Name = "tableLayoutPanel5";
				// 
				// levelCountURL
				// 
				this.levelCountURL.BackColor = System.Drawing.Color.White;
				resources.ApplyResources(this.levelCountURL, "levelCountURL");
				this.levelCountURL.Minimum = new decimal(new int[] { 1, 0, 0, 0});
				this.levelCountURL.Name = "levelCountURL";
				this.levelCountURL.ReadOnly = true;
				this.levelCountURL.Value = new decimal(new int[] { 3, 0, 0, 0});
				this.levelCountURL.ValueChanged += new System.EventHandler(this.levelCountURL_ValueChanged);
				// 
				// label6
				// 
				resources.ApplyResources(this.label6, "label6");
				this.label6.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.label6.Name = "label6";
				// 
				// processCountURL
				// 
				this.processCountURL.BackColor = System.Drawing.Color.White;
				resources.ApplyResources(this.processCountURL, "processCountURL");
				this.processCountURL.Maximum = new decimal(new int[] { 50, 0, 0, 0});
				this.processCountURL.Minimum = new decimal(new int[] { 1, 0, 0, 0});
				this.processCountURL.Name = "processCountURL";
				this.processCountURL.ReadOnly = true;
				this.processCountURL.Value = new decimal(new int[] { 15, 0, 0, 0});
				this.processCountURL.ValueChanged += new System.EventHandler(this.processCountURL_ValueChanged);
				// 
				// depthlabel
				// 
				resources.ApplyResources(this.depthlabel, "depthlabel");
				this.depthlabel.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.depthlabel.Name = "depthlabel";
				// 
				// chkDuplicateEmailsURL
				// 
				resources.ApplyResources(this.chkDuplicateEmailsURL, "chkDuplicateEmailsURL");
				this.chkDuplicateEmailsURL.ForeColor = System.Drawing.Color.IndianRed;
				this.chkDuplicateEmailsURL.Name = "chkDuplicateEmailsURL";
				this.chkDuplicateEmailsURL.UseVisualStyleBackColor = true;
				this.chkDuplicateEmailsURL.CheckedChanged += new System.EventHandler(this.chkDuplicateEmailsURL_CheckedChanged);
				// 
				// panel4
				// 
				resources.ApplyResources(this.panel4, "panel4");
				this.panel4.Controls.Add(this.wholewebsite_radioButton);
				this.panel4.Controls.Add(this.wholeweb_radioButton);
				this.panel4.Controls.Add(this.samewebpage_radioButton);
				this.panel4.Name = "panel4";
				// 
				// wholewebsite_radioButton
				// 
				resources.ApplyResources(this.wholewebsite_radioButton, "wholewebsite_radioButton");
				this.wholewebsite_radioButton.Checked = true;
				this.wholewebsite_radioButton.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.wholewebsite_radioButton.Name = "wholewebsite_radioButton";
				this.wholewebsite_radioButton.TabStop = true;
				this.wholewebsite_radioButton.UseVisualStyleBackColor = true;
				this.wholewebsite_radioButton.CheckedChanged += new System.EventHandler(this.wholewebsite_radioButton_CheckedChanged);
				// 
				// wholeweb_radioButton
				// 
				resources.ApplyResources(this.wholeweb_radioButton, "wholeweb_radioButton");
				this.wholeweb_radioButton.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.wholeweb_radioButton.Name = "wholeweb_radioButton";
				this.wholeweb_radioButton.UseVisualStyleBackColor = true;
				this.wholeweb_radioButton.CheckedChanged += new System.EventHandler(this.wholeweb_radioButton_CheckedChanged);
				// 
				// samewebpage_radioButton
				// 
				resources.ApplyResources(this.samewebpage_radioButton, "samewebpage_radioButton");
				this.samewebpage_radioButton.BackColor = System.Drawing.Color.Transparent;
				this.samewebpage_radioButton.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.samewebpage_radioButton.Name = "samewebpage_radioButton";
				this.samewebpage_radioButton.UseVisualStyleBackColor = false;
				this.samewebpage_radioButton.CheckedChanged += new System.EventHandler(this.samewebpage_radioButton_CheckedChanged);
				// 
				// tableLayoutPanel3
				// 
				resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
				this.tableLayoutPanel3.Controls.Add(this.panel2, 1, 0);
				this.tableLayoutPanel3.Controls.Add(this.URL_textBox, 0, 0);
				this.tableLayoutPanel3.Name = "tableLayoutPanel3";
				// 
				// panel2
				// 
				this.panel2.Controls.Add(this.urlAddURL_button);
				resources.ApplyResources(this.panel2, "panel2");
				this.panel2.Name = "panel2";
				// 
				// urlAddURL_button
				// 
				this.urlAddURL_button.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.urlAddURL_button, "urlAddURL_button");
				this.urlAddURL_button.Name = "urlAddURL_button";
				this.urlAddURL_button.UseVisualStyleBackColor = false;
				this.urlAddURL_button.Click += new System.EventHandler(this.urlAddURL_button_Click);
				this.urlAddURL_button.MouseClick += new System.Windows.Forms.MouseEventHandler(this.urlAddURL_button_MouseClick);
				// 
				// URL_textBox
				// 
				resources.ApplyResources(this.URL_textBox, "URL_textBox");
				this.URL_textBox.Name = "URL_textBox";
				this.toolTip1.SetToolTip(this.URL_textBox, resources.GetString("URL_textBox.ToolTip"));
				this.URL_textBox.Enter += new System.EventHandler(this.URL_textBox_Enter);
				this.URL_textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.URL_textBox_KeyDown);
				this.URL_textBox.Leave += new System.EventHandler(this.URL_textBox_Leave);
				// 
				// panel16
				// 
				this.panel16.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.panel16, "panel16");
				this.panel16.Controls.Add(this.label2);
				this.panel16.Controls.Add(this.Label15);
				this.panel16.Name = "panel16";
				// 
				// label2
				// 
				resources.ApplyResources(this.label2, "label2");
				this.label2.Name = "label2";
				// 
				// Label15
				// 
				this.Label15.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.Label15, "Label15");
				this.Label15.ForeColor = System.Drawing.Color.IndianRed;
				this.Label15.Image = global::Website_Emails_Extractor.Properties.Resources._1377774657_link;
				this.Label15.Name = "Label15";
				// 
				// tableLayoutPanel7
				// 
				resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
				this.tableLayoutPanel7.Controls.Add(this.ToolStrip8, 0, 2);
				this.tableLayoutPanel7.Controls.Add(this.panel5, 0, 0);
				this.tableLayoutPanel7.Controls.Add(this.urls_listBox, 0, 1);
				this.tableLayoutPanel7.Name = "tableLayoutPanel7";
				// 
				// ToolStrip8
				// 
				this.ToolStrip8.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.ToolStrip8, "ToolStrip8");
				this.ToolStrip8.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.tlbSaveWords,
            this.ToolStripSeparator18,
            this.tlbRemoveSelWords,
            this.ToolStripSeparator21,
            this.tlbClearWords});
				this.ToolStrip8.Name = "ToolStrip8";
				this.ToolStrip8.Stretch = true;
				// 
				// toolStripButton1
				// 
				resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
				this.toolStripButton1.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.toolStripButton1.Image = global::Website_Emails_Extractor.Properties.Resources.download;
				this.toolStripButton1.Name = "toolStripButton1";
				this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
				// 
				// toolStripSeparator2
				// 
				this.toolStripSeparator2.Name = "toolStripSeparator2";
				resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
				// 
				// tlbSaveWords
				// 
				resources.ApplyResources(this.tlbSaveWords, "tlbSaveWords");
				this.tlbSaveWords.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.tlbSaveWords.Image = global::Website_Emails_Extractor.Properties.Resources.page_save_16;
				this.tlbSaveWords.Name = "tlbSaveWords";
				this.tlbSaveWords.Click += new System.EventHandler(this.tlbSaveWords_Click);
				// 
				// ToolStripSeparator18
				// 
				this.ToolStripSeparator18.Name = "ToolStripSeparator18";
				resources.ApplyResources(this.ToolStripSeparator18, "ToolStripSeparator18");
				// 
				// tlbRemoveSelWords
				// 
				resources.ApplyResources(this.tlbRemoveSelWords, "tlbRemoveSelWords");
				this.tlbRemoveSelWords.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.tlbRemoveSelWords.Image = global::Website_Emails_Extractor.Properties.Resources.ed_delete;
				this.tlbRemoveSelWords.Name = "tlbRemoveSelWords";
				this.tlbRemoveSelWords.Click += new System.EventHandler(this.tlbRemoveSelWords_Click);
				// 
				// ToolStripSeparator21
				// 
				this.ToolStripSeparator21.Name = "ToolStripSeparator21";
				resources.ApplyResources(this.ToolStripSeparator21, "ToolStripSeparator21");
				// 
				// tlbClearWords
				// 
				resources.ApplyResources(this.tlbClearWords, "tlbClearWords");
				this.tlbClearWords.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.tlbClearWords.Image = global::Website_Emails_Extractor.Properties.Resources._1290359143_trashcan_empty;
				this.tlbClearWords.Name = "tlbClearWords";
				this.tlbClearWords.Click += new System.EventHandler(this.tlbClearWords_Click);
				// 
				// panel5
				// 
				this.panel5.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.panel5, "panel5");
				this.panel5.Controls.Add(this.label1);
				this.panel5.Name = "panel5";
				// 
				// label1
				// 
				this.label1.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.label1, "label1");
				this.label1.ForeColor = System.Drawing.Color.IndianRed;
				this.label1.Image = global::Website_Emails_Extractor.Properties.Resources._1380302035_Gnome_Insert_Link_32;
				this.label1.Name = "label1";
				// 
				// urls_listBox
				// 
				this.urls_listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
				this.urls_listBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
				resources.ApplyResources(this.urls_listBox, "urls_listBox");
				this.urls_listBox.FullRowSelect = true;
				this.urls_listBox.GridLines = true;
				this.urls_listBox.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
				this.urls_listBox.Name = "urls_listBox";
				this.urls_listBox.UseCompatibleStateImageBehavior = false;
				this.urls_listBox.View = System.Windows.Forms.View.Details;
				this.urls_listBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.urls_listBox_KeyDown);
				// 
				// columnHeader2
				// 
				resources.ApplyResources(this.columnHeader2, "columnHeader2");
				// 
				// splitContainer4
				// 
				this.splitContainer4.BackColor = System.Drawing.Color.Gainsboro;
				resources.ApplyResources(this.splitContainer4, "splitContainer4");
				this.splitContainer4.Name = "splitContainer4";
				// 
				// splitContainer4.Panel1
				// 
				this.splitContainer4.Panel1.BackColor = System.Drawing.Color.Transparent;
				this.splitContainer4.Panel1.Controls.Add(this.tableLayoutPanel12);
				resources.ApplyResources(this.splitContainer4.Panel1, "splitContainer4.Panel1");
				// 
				// splitContainer4.Panel2
				// 
				this.splitContainer4.Panel2.BackColor = System.Drawing.Color.Transparent;
				this.splitContainer4.Panel2.Controls.Add(this.panel8);
				resources.ApplyResources(this.splitContainer4.Panel2, "splitContainer4.Panel2");
				// 
				// tableLayoutPanel12
				// 
				resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
				this.tableLayoutPanel12.BackColor = System.Drawing.Color.Transparent;
				this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel16, 0, 1);
				this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel13, 0, 2);
				this.tableLayoutPanel12.Controls.Add(this.panel10, 0, 0);
				this.tableLayoutPanel12.Name = "tableLayoutPanel12";
				// 
				// tableLayoutPanel16
				// 
				resources.ApplyResources(this.tableLayoutPanel16, "tableLayoutPanel16");
				this.tableLayoutPanel16.Controls.Add(this.tableLayoutPanel17, 2, 0);
				this.tableLayoutPanel16.Controls.Add(this.txtKeyWords, 0, 0);
				this.tableLayoutPanel16.Controls.Add(this.btnAddKeywords, 1, 0);
				this.tableLayoutPanel16.Name = "tableLayoutPanel16";
				// 
				// tableLayoutPanel17
				// 
				resources.ApplyResources(this.tableLayoutPanel17, "tableLayoutPanel17");
				this.tableLayoutPanel17.Controls.Add(this.panel12, 0, 0);
				this.tableLayoutPanel17.Controls.Add(this.tableLayoutPanel4, 0, 1);
				this.tableLayoutPanel17.Name = "tableLayoutPanel17";
				// 
				// panel12
				// 
				this.panel12.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.panel12, "panel12");
				this.panel12.Controls.Add(this.label11);
				this.panel12.Name = "panel12";
				// 
				// label11
				// 
				this.label11.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.label11, "label11");
				this.label11.ForeColor = System.Drawing.Color.IndianRed;
				this.label11.Image = global::Website_Emails_Extractor.Properties.Resources._1380302741_format_indent_more;
				this.label11.Name = "label11";
				// 
				// tableLayoutPanel4
				// 
				resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
				this.tableLayoutPanel4.Controls.Add(this.lstKeyWords, 0, 0);
				this.tableLayoutPanel4.Controls.Add(this.button1, 1, 0);
				this.tableLayoutPanel4.Name = "tableLayoutPanel4";
				// 
				// lstKeyWords
				// 
				this.lstKeyWords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.lstKeyWords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
				resources.ApplyResources(this.lstKeyWords, "lstKeyWords");
				this.lstKeyWords.FullRowSelect = true;
				this.lstKeyWords.GridLines = true;
				this.lstKeyWords.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
				this.lstKeyWords.Name = "lstKeyWords";
				this.lstKeyWords.UseCompatibleStateImageBehavior = false;
				this.lstKeyWords.View = System.Windows.Forms.View.Details;
				this.lstKeyWords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstKeyWords_KeyDown);
				// 
				// columnHeader4
				// 
				resources.ApplyResources(this.columnHeader4, "columnHeader4");
				// 
				// button1
				// 
				resources.ApplyResources(this.button1, "button1");
				this.button1.Name = "button1";
				this.button1.UseVisualStyleBackColor = true;
				this.button1.Click += new System.EventHandler(this.button1_Click);
				// 
				// txtKeyWords
				// 
				resources.ApplyResources(this.txtKeyWords, "txtKeyWords");
				this.txtKeyWords.Name = "txtKeyWords";
				this.txtKeyWords.Enter += new System.EventHandler(this.txtKeyWords_Enter);
				this.txtKeyWords.Leave += new System.EventHandler(this.txtKeyWords_Leave);
				// 
				// btnAddKeywords
				// 
				this.btnAddKeywords.BackColor = System.Drawing.Color.WhiteSmoke;
				resources.ApplyResources(this.btnAddKeywords, "btnAddKeywords");
				this.btnAddKeywords.FlatAppearance.BorderSize = 0;
				this.btnAddKeywords.Name = "btnAddKeywords";
				this.btnAddKeywords.UseVisualStyleBackColor = false;
				this.btnAddKeywords.Click += new System.EventHandler(this.btnAddKeywords_Click);
				// 
				// tableLayoutPanel13
				// 
				this.tableLayoutPanel13.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
				this.tableLayoutPanel12.SetColumnSpan(this.tableLayoutPanel13, 2);
				this.tableLayoutPanel13.Controls.Add(this.tableLayoutPanel14, 1, 0);
				this.tableLayoutPanel13.Controls.Add(this.chkDuplicateEmailsSE, 2, 0);
				this.tableLayoutPanel13.Controls.Add(this.tableLayoutPanel15, 0, 0);
				this.tableLayoutPanel13.Name = "tableLayoutPanel13";
				// 
				// tableLayoutPanel14
				// 
				this.tableLayoutPanel14.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
				this.tableLayoutPanel14.Controls.Add(this.processCountSE, 1, 0);
				this.tableLayoutPanel14.Controls.Add(this.label5, 0, 0);
				this.tableLayoutPanel14.Name = "tableLayoutPanel14";
				// 
				// processCountSE
				// 
				this.processCountSE.BackColor = System.Drawing.Color.White;
				resources.ApplyResources(this.processCountSE, "processCountSE");
				this.processCountSE.Maximum = new decimal(new int[] { 50, 0, 0, 0});
				this.processCountSE.Minimum = new decimal(new int[] { 1, 0, 0, 0});
				this.processCountSE.Name = "processCountSE";
				this.processCountSE.ReadOnly = true;
				this.processCountSE.Value = new decimal(new int[] { 15, 0, 0, 0});
				this.processCountSE.ValueChanged += new System.EventHandler(this.processCountSE_ValueChanged);
				// 
				// label5
				// 
				this.label5.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.label5, "label5");
				this.label5.Name = "label5";
				// 
				// chkDuplicateEmailsSE
				// 
				resources.ApplyResources(this.chkDuplicateEmailsSE, "chkDuplicateEmailsSE");
				this.chkDuplicateEmailsSE.ForeColor = System.Drawing.Color.IndianRed;
				this.chkDuplicateEmailsSE.Name = "chkDuplicateEmailsSE";
				this.chkDuplicateEmailsSE.UseVisualStyleBackColor = true;
				this.chkDuplicateEmailsSE.CheckedChanged += new System.EventHandler(this.chkDuplicateEmailsSE_CheckedChanged);
				// 
				// tableLayoutPanel15
				// 
				resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
				this.tableLayoutPanel15.Controls.Add(this.levelCountSE, 1, 0);
				this.tableLayoutPanel15.Controls.Add(this.label8, 0, 0);
				this.tableLayoutPanel15.Name = "tableLayoutPanel15";
				// 
				// levelCountSE
				// 
				this.levelCountSE.BackColor = System.Drawing.Color.White;
				resources.ApplyResources(this.levelCountSE, "levelCountSE");
				this.levelCountSE.Minimum = new decimal(new int[] { 1, 0, 0, 0});
				this.levelCountSE.Name = "levelCountSE";
				this.levelCountSE.ReadOnly = true;
				this.levelCountSE.Value = new decimal(new int[] { 3, 0, 0, 0});
				this.levelCountSE.ValueChanged += new System.EventHandler(this.levelCountSE_ValueChanged);
				// 
				// label8
				// 
				resources.ApplyResources(this.label8, "label8");
				this.label8.Name = "label8";
				// 
				// panel10
				// 
				this.panel10.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.panel10, "panel10");
				this.panel10.Controls.Add(this.label10);
				this.panel10.Controls.Add(this.label9);
				this.panel10.Name = "panel10";
				// 
				// label10
				// 
				resources.ApplyResources(this.label10, "label10");
				this.label10.Name = "label10";
				// 
				// label9
				// 
				this.label9.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.label9, "label9");
				this.label9.ForeColor = System.Drawing.Color.IndianRed;
				this.label9.Image = global::Website_Emails_Extractor.Properties.Resources._1380301808_insert_text;
				this.label9.Name = "label9";
				// 
				// panel8
				// 
				this.panel8.BackColor = System.Drawing.Color.Transparent;
				this.panel8.Controls.Add(this.tableLayoutPanel18);
				resources.ApplyResources(this.panel8, "panel8");
				this.panel8.Name = "panel8";
				// 
				// tableLayoutPanel18
				// 
				this.tableLayoutPanel18.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.tableLayoutPanel18, "tableLayoutPanel18");
				this.tableLayoutPanel18.Controls.Add(this.updateprocesspanel, 0, 3);
				this.tableLayoutPanel18.Controls.Add(this.tableLayoutPanel19, 0, 2);
				this.tableLayoutPanel18.Controls.Add(this.panel11, 0, 0);
				this.tableLayoutPanel18.Controls.Add(this.lstSearchEngines, 0, 1);
				this.tableLayoutPanel18.Name = "tableLayoutPanel18";
				// 
				// updateprocesspanel
				// 
				this.updateprocesspanel.BackColor = System.Drawing.Color.White;
				this.updateprocesspanel.Controls.Add(this.label13);
				this.updateprocesspanel.Controls.Add(this.updateprocesslabel);
				resources.ApplyResources(this.updateprocesspanel, "updateprocesspanel");
				this.updateprocesspanel.Name = "updateprocesspanel";
				// 
				// label13
				// 
				this.label13.BackColor = System.Drawing.Color.White;
				this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.label13.Image = global::Website_Emails_Extractor.Properties.Resources.Loadinfo1;
				resources.ApplyResources(this.label13, "label13");
				this.label13.Name = "label13";
				// 
				// updateprocesslabel
				// 
				this.updateprocesslabel.BackColor = System.Drawing.Color.White;
				resources.ApplyResources(this.updateprocesslabel, "updateprocesslabel");
				this.updateprocesslabel.ForeColor = System.Drawing.Color.Firebrick;
				this.updateprocesslabel.Name = "updateprocesslabel";
				// 
				// tableLayoutPanel19
				// 
				this.tableLayoutPanel19.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.tableLayoutPanel19, "tableLayoutPanel19");
				this.tableLayoutPanel19.Controls.Add(this.btnUpdateSE, 1, 0);
				this.tableLayoutPanel19.Controls.Add(this.chkSelAll, 0, 0);
				this.tableLayoutPanel19.Name = "tableLayoutPanel19";
				// 
				// btnUpdateSE
				// 
				this.btnUpdateSE.AutoEllipsis = true;
				this.btnUpdateSE.BackColor = System.Drawing.Color.FromArgb(152, 153, 123);
				resources.ApplyResources(this.btnUpdateSE, "btnUpdateSE");
				this.btnUpdateSE.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
				this.btnUpdateSE.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(128, 64, 64);
				this.btnUpdateSE.ForeColor = System.Drawing.Color.Black;
				this.btnUpdateSE.Name = "btnUpdateSE";
				this.btnUpdateSE.Tag = "";
				this.btnUpdateSE.UseMnemonic = false;
				this.btnUpdateSE.UseVisualStyleBackColor = true;
				this.btnUpdateSE.Click += new System.EventHandler(this.btnUpdateSE_Click);
				// 
				// chkSelAll
				// 
				resources.ApplyResources(this.chkSelAll, "chkSelAll");
				this.chkSelAll.Checked = true;
				this.chkSelAll.CheckState = System.Windows.Forms.CheckState.Checked;
				this.chkSelAll.Name = "chkSelAll";
				this.chkSelAll.UseVisualStyleBackColor = true;
				this.chkSelAll.CheckedChanged += new System.EventHandler(this.chkSelAll_CheckedChanged);
				// 
				// panel11
				// 
				this.panel11.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.panel11, "panel11");
				this.panel11.Controls.Add(this.label12);
				this.panel11.Name = "panel11";
				// 
				// label12
				// 
				this.label12.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.label12, "label12");
				this.label12.ForeColor = System.Drawing.Color.IndianRed;
				this.label12.ImageList = this.imageList1;
				this.label12.Name = "label12";
				// 
				// imageList1
				// 
				this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
				this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
				this.imageList1.Images.SetKeyName(0, "1325747046_mail.png");
				this.imageList1.Images.SetKeyName(1, "exw-png.ico");
				this.imageList1.Images.SetKeyName(2, "1327039634_Mails.ico");
				this.imageList1.Images.SetKeyName(3, "1327052020_6.ico");
				this.imageList1.Images.SetKeyName(4, "1384284277_15253.ico");
				this.imageList1.Images.SetKeyName(5, "1407507399_link.png");
				this.imageList1.Images.SetKeyName(6, "1377774657_email.png");
				this.imageList1.Images.SetKeyName(7, "1377774657_link.png");
				// 
				// lstSearchEngines
				// 
				this.lstSearchEngines.CheckBoxes = true;
				this.lstSearchEngines.BorderStyle = System.Windows.Forms.BorderStyle.None;
				this.lstSearchEngines.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
				resources.ApplyResources(this.lstSearchEngines, "lstSearchEngines");
				this.lstSearchEngines.FullRowSelect = true;
				this.lstSearchEngines.GridLines = true;
				this.lstSearchEngines.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
				this.lstSearchEngines.Name = "lstSearchEngines";
				this.lstSearchEngines.UseCompatibleStateImageBehavior = false;
				this.lstSearchEngines.View = System.Windows.Forms.View.Details;
				this.lstSearchEngines.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstSearchEngines_ItemChecked);
				this.lstSearchEngines.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstSearchEngines_KeyDown);
				// 
				// columnHeader3
				// 
				resources.ApplyResources(this.columnHeader3, "columnHeader3");
				// 
				// splitContainer2
				// 
				this.splitContainer2.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.splitContainer2, "splitContainer2");
				this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
				this.splitContainer2.Name = "splitContainer2";
				// 
				// splitContainer2.Panel1
				// 
				this.splitContainer2.Panel1.BackColor = System.Drawing.Color.Transparent;
				this.splitContainer2.Panel1.Controls.Add(this.splResult);
				// 
				// splitContainer2.Panel2
				// 
				this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel11);
				// 
				// splResult
				// 
				resources.ApplyResources(this.splResult, "splResult");
				this.splResult.Name = "splResult";
				// 
				// splResult.Panel1
				// 
				this.splResult.Panel1.Controls.Add(this.tableLayoutPanel9);
				// 
				// splResult.Panel2
				// 
				this.splResult.Panel2.Controls.Add(this.tableLayoutPanel2);
				// 
				// tableLayoutPanel9
				// 
				this.tableLayoutPanel9.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
				this.tableLayoutPanel9.Controls.Add(this.label7, 0, 0);
				this.tableLayoutPanel9.Controls.Add(this.panel1, 0, 1);
				this.tableLayoutPanel9.Name = "tableLayoutPanel9";
				// 
				// label7
				// 
				this.label7.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.label7, "label7");
				this.label7.ForeColor = System.Drawing.Color.IndianRed;
				this.label7.Image = global::Website_Emails_Extractor.Properties.Resources._1380301851_stock_view_html_source;
				this.label7.Name = "label7";
				// 
				// panel1
				// 
				this.panel1.Controls.Add(this.emailsAdd_listView);
				this.panel1.Controls.Add(this.lstAlertSys);
				this.panel1.Controls.Add(this.lstAlertBox);
				resources.ApplyResources(this.panel1, "panel1");
				this.panel1.Name = "panel1";
				// 
				// emailsAdd_listView
				// 
				this.emailsAdd_listView.BackColor = System.Drawing.SystemColors.Window;
				this.emailsAdd_listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
				this.emailsAdd_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader1});
				resources.ApplyResources(this.emailsAdd_listView, "emailsAdd_listView");
				this.emailsAdd_listView.FullRowSelect = true;
				this.emailsAdd_listView.GridLines = true;
				this.emailsAdd_listView.HideSelection = false;
				this.emailsAdd_listView.MultiSelect = false;
				this.emailsAdd_listView.Name = "emailsAdd_listView";
				this.emailsAdd_listView.SmallImageList = this.imageList1;
				this.emailsAdd_listView.UseCompatibleStateImageBehavior = false;
				this.emailsAdd_listView.View = System.Windows.Forms.View.Details;
				// 
				// columnHeader15
				// 
				resources.ApplyResources(this.columnHeader15, "columnHeader15");
				// 
				// columnHeader16
				// 
				resources.ApplyResources(this.columnHeader16, "columnHeader16");
				// 
				// columnHeader17
				// 
				resources.ApplyResources(this.columnHeader17, "columnHeader17");
				// 
				// columnHeader1
				// 
				resources.ApplyResources(this.columnHeader1, "columnHeader1");
				// 
				// lstAlertSys
				// 
				resources.ApplyResources(this.lstAlertSys, "lstAlertSys");
				this.lstAlertSys.FormattingEnabled = true;
				this.lstAlertSys.Items.AddRange(new object[] {
            resources.GetString("lstAlertSys.Items"),
            resources.GetString("lstAlertSys.Items1"),
            resources.GetString("lstAlertSys.Items2"),
            resources.GetString("lstAlertSys.Items3"),
            resources.GetString("lstAlertSys.Items4"),
            resources.GetString("lstAlertSys.Items5"),
            resources.GetString("lstAlertSys.Items6"),
            resources.GetString("lstAlertSys.Items7"),
            resources.GetString("lstAlertSys.Items8"),
            resources.GetString("lstAlertSys.Items9"),
            resources.GetString("lstAlertSys.Items10"),
            resources.GetString("lstAlertSys.Items11"),
            resources.GetString("lstAlertSys.Items12"),
            resources.GetString("lstAlertSys.Items13"),
            resources.GetString("lstAlertSys.Items14"),
            resources.GetString("lstAlertSys.Items15"),
            resources.GetString("lstAlertSys.Items16"),
            resources.GetString("lstAlertSys.Items17"),
            resources.GetString("lstAlertSys.Items18"),
            resources.GetString("lstAlertSys.Items19"),
            resources.GetString("lstAlertSys.Items20"),
            resources.GetString("lstAlertSys.Items21"),
            resources.GetString("lstAlertSys.Items22"),
            resources.GetString("lstAlertSys.Items23"),
            resources.GetString("lstAlertSys.Items24"),
            resources.GetString("lstAlertSys.Items25"),
            resources.GetString("lstAlertSys.Items26")});
				this.lstAlertSys.Name = "lstAlertSys";
				// 
				// lstAlertBox
				// 
				resources.ApplyResources(this.lstAlertBox, "lstAlertBox");
				this.lstAlertBox.FormattingEnabled = true;
				this.lstAlertBox.Items.AddRange(new object[] {
            resources.GetString("lstAlertBox.Items"),
            resources.GetString("lstAlertBox.Items1"),
            resources.GetString("lstAlertBox.Items2"),
            resources.GetString("lstAlertBox.Items3"),
            resources.GetString("lstAlertBox.Items4"),
            resources.GetString("lstAlertBox.Items5"),
            resources.GetString("lstAlertBox.Items6"),
            resources.GetString("lstAlertBox.Items7"),
            resources.GetString("lstAlertBox.Items8"),
            resources.GetString("lstAlertBox.Items9"),
            resources.GetString("lstAlertBox.Items10"),
            resources.GetString("lstAlertBox.Items11"),
            resources.GetString("lstAlertBox.Items12"),
            resources.GetString("lstAlertBox.Items13"),
            resources.GetString("lstAlertBox.Items14"),
            resources.GetString("lstAlertBox.Items15"),
            resources.GetString("lstAlertBox.Items16"),
            resources.GetString("lstAlertBox.Items17"),
            resources.GetString("lstAlertBox.Items18"),
            resources.GetString("lstAlertBox.Items19"),
            resources.GetString("lstAlertBox.Items20"),
            resources.GetString("lstAlertBox.Items21"),
            resources.GetString("lstAlertBox.Items22"),
            resources.GetString("lstAlertBox.Items23"),
            resources.GetString("lstAlertBox.Items24"),
            resources.GetString("lstAlertBox.Items25"),
            resources.GetString("lstAlertBox.Items26"),
            resources.GetString("lstAlertBox.Items27"),
            resources.GetString("lstAlertBox.Items28"),
            resources.GetString("lstAlertBox.Items29"),
            resources.GetString("lstAlertBox.Items30"),
            resources.GetString("lstAlertBox.Items31"),
            resources.GetString("lstAlertBox.Items32"),
            resources.GetString("lstAlertBox.Items33"),
            resources.GetString("lstAlertBox.Items34"),
            resources.GetString("lstAlertBox.Items35"),
            resources.GetString("lstAlertBox.Items36"),
            resources.GetString("lstAlertBox.Items37"),
            resources.GetString("lstAlertBox.Items38"),
            resources.GetString("lstAlertBox.Items39"),
            resources.GetString("lstAlertBox.Items40"),
            resources.GetString("lstAlertBox.Items41"),
            resources.GetString("lstAlertBox.Items42"),
            resources.GetString("lstAlertBox.Items43"),
            resources.GetString("lstAlertBox.Items44"),
            resources.GetString("lstAlertBox.Items45"),
            resources.GetString("lstAlertBox.Items46")});
				this.lstAlertBox.Name = "lstAlertBox";
				// 
				// tableLayoutPanel2
				// 
				this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
				this.tableLayoutPanel2.Controls.Add(this.label17, 0, 0);
				this.tableLayoutPanel2.Controls.Add(this.panel7, 0, 1);
				this.tableLayoutPanel2.Name = "tableLayoutPanel2";
				// 
				// label17
				// 
				this.label17.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.label17, "label17");
				this.label17.ForeColor = System.Drawing.Color.IndianRed;
				this.label17.Image = global::Website_Emails_Extractor.Properties.Resources._1380302035_Gnome_Insert_Link_321;
				this.label17.Name = "label17";
				// 
				// panel7
				// 
				this.panel7.BackColor = System.Drawing.Color.Transparent;
				this.panel7.Controls.Add(this.lstURLsList);
				resources.ApplyResources(this.panel7, "panel7");
				this.panel7.Name = "panel7";
				// 
				// lstURLsList
				// 
				this.lstURLsList.BackColor = System.Drawing.SystemColors.Window;
				this.lstURLsList.BorderStyle = System.Windows.Forms.BorderStyle.None;
				this.lstURLsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.sno,
            this.parsedurl,
            this.emailfound});
				resources.ApplyResources(this.lstURLsList, "lstURLsList");
				this.lstURLsList.FullRowSelect = true;
				this.lstURLsList.GridLines = true;
				this.lstURLsList.HideSelection = false;
				this.lstURLsList.MultiSelect = false;
				this.lstURLsList.Name = "lstURLsList";
				this.lstURLsList.SmallImageList = this.imageList1;
				this.lstURLsList.UseCompatibleStateImageBehavior = false;
				this.lstURLsList.View = System.Windows.Forms.View.Details;
				this.lstURLsList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstURLsList_MouseDoubleClick);
				// 
				// sno
				// 
				resources.ApplyResources(this.sno, "sno");
				// 
				// parsedurl
				// 
				resources.ApplyResources(this.parsedurl, "parsedurl");
				// 
				// emailfound
				// 
				resources.ApplyResources(this.emailfound, "emailfound");
				// 
				// tableLayoutPanel11
				// 
				resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
				this.tableLayoutPanel11.Controls.Add(this.toolStrip1, 0, 0);
				this.tableLayoutPanel11.Name = "tableLayoutPanel11";
				// 
				// toolStrip1
				// 
				this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.toolStrip1, "toolStrip1");
				this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
				this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlbSearchEmails,
            this.toolStripSeparator3,
            this.tlbSaveEmails,
            this.toolStripSeparator4,
            this.tlbEmptyEmailList,
            this.toolStripSeparator9,
            this.tlbFilterList,
            this.toolStripSeparator6,
            this.tlbSettings,
            this.toolStripSeparator7,
            this.tlbHelp,
            this.toolStripSeparator11,
            this.tlbActivate,
            this.tlbCheckUpdate,
            this.tlbAbout,
            this.toolStripSeparator8,
            this.tlbQuit});
				this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
				this.toolStrip1.Name = "toolStrip1";
				this.toolStrip1.Stretch = true;
				this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
				// 
				// tlbSearchEmails
				// 
				resources.ApplyResources(this.tlbSearchEmails, "tlbSearchEmails");
				this.tlbSearchEmails.ForeColor = System.Drawing.Color.IndianRed;
				this.tlbSearchEmails.Image = global::Website_Emails_Extractor.Properties.Resources._014_view;
				this.tlbSearchEmails.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
				this.tlbSearchEmails.Name = "tlbSearchEmails";
				this.tlbSearchEmails.Click += new System.EventHandler(this.tlbSearchEmails_Click);
				// 
				// toolStripSeparator3
				// 
				this.toolStripSeparator3.Name = "toolStripSeparator3";
				resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
				// 
				// tlbSaveEmails
				// 
				resources.ApplyResources(this.tlbSaveEmails, "tlbSaveEmails");
				this.tlbSaveEmails.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.tlbSaveEmails.Image = global::Website_Emails_Extractor.Properties.Resources.disk;
				this.tlbSaveEmails.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
				this.tlbSaveEmails.Name = "tlbSaveEmails";
				this.tlbSaveEmails.Click += new System.EventHandler(this.tlbSaveEmails_Click);
				// 
				// toolStripSeparator4
				// 
				this.toolStripSeparator4.Name = "toolStripSeparator4";
				resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
				// 
				// tlbEmptyEmailList
				// 
				resources.ApplyResources(this.tlbEmptyEmailList, "tlbEmptyEmailList");
				this.tlbEmptyEmailList.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.tlbEmptyEmailList.Image = global::Website_Emails_Extractor.Properties.Resources._1299751234_media_playlist_clear;
				this.tlbEmptyEmailList.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
				this.tlbEmptyEmailList.Name = "tlbEmptyEmailList";
				this.tlbEmptyEmailList.Click += new System.EventHandler(this.tlbEmptyEmailList_Click);
				// 
				// toolStripSeparator9
				// 
				this.toolStripSeparator9.Name = "toolStripSeparator9";
				resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
				// 
				// tlbFilterList
				// 
				resources.ApplyResources(this.tlbFilterList, "tlbFilterList");
				this.tlbFilterList.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.tlbFilterList.Image = global::Website_Emails_Extractor.Properties.Resources.filter_16x16;
				this.tlbFilterList.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
				this.tlbFilterList.Name = "tlbFilterList";
				this.tlbFilterList.Click += new System.EventHandler(this.tlbFilterList_Click);
				// 
				// toolStripSeparator6
				// 
				this.toolStripSeparator6.Name = "toolStripSeparator6";
				resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
				// 
				// tlbSettings
				// 
				resources.ApplyResources(this.tlbSettings, "tlbSettings");
				this.tlbSettings.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.tlbSettings.Image = global::Website_Emails_Extractor.Properties.Resources.hammer;
				this.tlbSettings.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
				this.tlbSettings.Name = "tlbSettings";
				this.tlbSettings.Click += new System.EventHandler(this.tlbSettings_Click);
				// 
				// toolStripSeparator7
				// 
				this.toolStripSeparator7.Name = "toolStripSeparator7";
				resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
				// 
				// tlbHelp
				// 
				resources.ApplyResources(this.tlbHelp, "tlbHelp");
				this.tlbHelp.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.tlbHelp.Image = global::Website_Emails_Extractor.Properties.Resources.help16;
				this.tlbHelp.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
				this.tlbHelp.Name = "tlbHelp";
				this.tlbHelp.Click += new System.EventHandler(this.tlbHelp_Click);
				// 
				// toolStripSeparator11
				// 
				this.toolStripSeparator11.Name = "toolStripSeparator11";
				resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
				// 
				// tlbActivate
				// 
				resources.ApplyResources(this.tlbActivate, "tlbActivate");
				this.tlbActivate.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.tlbActivate.Image = global::Website_Emails_Extractor.Properties.Resources._1299752022_key;
				this.tlbActivate.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
				this.tlbActivate.Name = "tlbActivate";
				this.tlbActivate.Click += new System.EventHandler(this.tlbActivate_Click);
				// 
				// tlbCheckUpdate
				// 
				resources.ApplyResources(this.tlbCheckUpdate, "tlbCheckUpdate");
				this.tlbCheckUpdate.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.tlbCheckUpdate.Image = global::Website_Emails_Extractor.Properties.Resources.page_new;
				this.tlbCheckUpdate.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
				this.tlbCheckUpdate.Name = "tlbCheckUpdate";
				this.tlbCheckUpdate.Click += new System.EventHandler(this.tlbCheckUpdate_Click);
				// 
				// tlbAbout
				// 
				resources.ApplyResources(this.tlbAbout, "tlbAbout");
				this.tlbAbout.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.tlbAbout.Image = global::Website_Emails_Extractor.Properties.Resources._1308205241_user_info;
				this.tlbAbout.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
				this.tlbAbout.Name = "tlbAbout";
				this.tlbAbout.Click += new System.EventHandler(this.tlbAbout_Click);
				// 
				// toolStripSeparator8
				// 
				this.toolStripSeparator8.Name = "toolStripSeparator8";
				resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
				// 
				// tlbQuit
				// 
				resources.ApplyResources(this.tlbQuit, "tlbQuit");
				this.tlbQuit.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.tlbQuit.Image = global::Website_Emails_Extractor.Properties.Resources.application_exit;
				this.tlbQuit.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
				this.tlbQuit.Name = "tlbQuit";
				this.tlbQuit.Click += new System.EventHandler(this.tlbQuit_Click);
				// 
				// thread1
				// 
				this.thread1.WorkerReportsProgress = true;
				this.thread1.WorkerSupportsCancellation = true;
				this.thread1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.thread1_DoWork);
				// 
				// thread2
				// 
				this.thread2.WorkerReportsProgress = true;
				this.thread2.WorkerSupportsCancellation = true;
				this.thread2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.thread2_DoWork);
				// 
				// openFileDialog1
				// 
				resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
				this.openFileDialog1.Multiselect = true;
				// 
				// filter_thread
				// 
				this.filter_thread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.filter_thread_DoWork);
				// 
				// statusStrip1
				// 
				this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.statusStrip1, "statusStrip1");
				this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
				this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButton1,
            this.lblU,
            this.email_label,
            this.toolStripStatusLabel6,
            this.total_emails,
            this.toolStripStatusLabel2,
            this.urlinQ_label,
            this.toolStripStatusLabel3,
            this.urlscan_label,
            this.toolStripStatusLabel4,
            this.timeelapsed_label});
				this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
				this.statusStrip1.Name = "statusStrip1";
				this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
				// 
				// toolStripSplitButton1
				// 
				resources.ApplyResources(this.toolStripSplitButton1, "toolStripSplitButton1");
				this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpOnline,
            this.helpActivate,
            this.helpDeactivate,
            this.helpCheckUpdate,
            this.toolStripSeparator1,
            this.toolStripMenuItem4});
				this.toolStripSplitButton1.Image = global::Website_Emails_Extractor.Properties.Resources.help16;
				this.toolStripSplitButton1.Name = "toolStripSplitButton1";
				// 
				// helpOnline
				// 
				this.helpOnline.Name = "helpOnline";
				resources.ApplyResources(this.helpOnline, "helpOnline");
				this.helpOnline.Click += new System.EventHandler(this.helpOnline_Click);
				// 
				// helpActivate
				// 
				this.helpActivate.Name = "helpActivate";
				resources.ApplyResources(this.helpActivate, "helpActivate");
				this.helpActivate.Click += new System.EventHandler(this.helpActivate_Click);
				// 
				// helpDeactivate
				// 
				this.helpDeactivate.Name = "helpDeactivate";
				resources.ApplyResources(this.helpDeactivate, "helpDeactivate");
				this.helpDeactivate.Click += new System.EventHandler(this.helpDeactivate_Click);
				// 
				// helpCheckUpdate
				// 
				this.helpCheckUpdate.Name = "helpCheckUpdate";
				resources.ApplyResources(this.helpCheckUpdate, "helpCheckUpdate");
				this.helpCheckUpdate.Click += new System.EventHandler(this.helpCheckUpdate_Click);
				// 
				// toolStripSeparator1
				// 
				this.toolStripSeparator1.Name = "toolStripSeparator1";
				resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
				// 
				// toolStripMenuItem4
				// 
				this.toolStripMenuItem4.Name = "toolStripMenuItem4";
				resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
				this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
				// 
				// lblU
				// 
				this.lblU.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
				this.lblU.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
				this.lblU.Name = "lblU";
				resources.ApplyResources(this.lblU, "lblU");
				// 
				// email_label
				// 
				this.email_label.BackColor = System.Drawing.Color.Transparent;
				this.email_label.Name = "email_label";
				resources.ApplyResources(this.email_label, "email_label");
				// 
				// toolStripStatusLabel6
				// 
				this.toolStripStatusLabel6.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
				this.toolStripStatusLabel6.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
				this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
				resources.ApplyResources(this.toolStripStatusLabel6, "toolStripStatusLabel6");
				// 
				// total_emails
				// 
				this.total_emails.Name = "total_emails";
				resources.ApplyResources(this.total_emails, "total_emails");
				// 
				// toolStripStatusLabel2
				// 
				this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
				this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
				this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
				resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
				// 
				// urlinQ_label
				// 
				this.urlinQ_label.Name = "urlinQ_label";
				resources.ApplyResources(this.urlinQ_label, "urlinQ_label");
				// 
				// toolStripStatusLabel3
				// 
				this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
				this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
				this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
				resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
				// 
				// urlscan_label
				// 
				this.urlscan_label.Name = "urlscan_label";
				resources.ApplyResources(this.urlscan_label, "urlscan_label");
				this.urlscan_label.Click += new System.EventHandler(this.urlscan_label_Click);
				this.urlscan_label.DoubleClick += new System.EventHandler(this.urlscan_label_DoubleClick);
				// 
				// toolStripStatusLabel4
				// 
				this.toolStripStatusLabel4.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
				this.toolStripStatusLabel4.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
				this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
				resources.ApplyResources(this.toolStripStatusLabel4, "toolStripStatusLabel4");
				// 
				// timeelapsed_label
				// 
				this.timeelapsed_label.Name = "timeelapsed_label";
				resources.ApplyResources(this.timeelapsed_label, "timeelapsed_label");
				// 
				// mainTable
				// 
				this.mainTable.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.mainTable, "mainTable");
				this.mainTable.Controls.Add(this.searching_panel, 0, 3);
				this.mainTable.Controls.Add(this.tableLayoutPanel8, 0, 1);
				this.mainTable.Controls.Add(this.splitContainer2, 0, 2);
				this.mainTable.Controls.Add(this.tableLayoutPanel20, 0, 0);
				this.mainTable.Controls.Add(this.statusStrip1, 0, 4);
				this.mainTable.Name = "mainTable";
				// 
				// searching_panel
				// 
				this.searching_panel.BackColor = System.Drawing.Color.Transparent;
				this.searching_panel.Controls.Add(this.tableLayoutPanel10);
				resources.ApplyResources(this.searching_panel, "searching_panel");
				this.searching_panel.Name = "searching_panel";
				// 
				// tableLayoutPanel10
				// 
				this.tableLayoutPanel10.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
				this.tableLayoutPanel10.Controls.Add(this.label4, 0, 0);
				this.tableLayoutPanel10.Controls.Add(this.panel6, 1, 0);
				this.tableLayoutPanel10.Controls.Add(this.panel13, 3, 0);
				this.tableLayoutPanel10.Controls.Add(this.panel14, 2, 0);
				this.tableLayoutPanel10.Name = "tableLayoutPanel10";
				// 
				// label4
				// 
				this.label4.BackColor = System.Drawing.Color.White;
				this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.label4.Image = global::Website_Emails_Extractor.Properties.Resources.Loadinfo1;
				resources.ApplyResources(this.label4, "label4");
				this.label4.Name = "label4";
				// 
				// panel6
				// 
				resources.ApplyResources(this.panel6, "panel6");
				this.panel6.Controls.Add(this.Stop_Label);
				this.panel6.Controls.Add(this.label3);
				this.panel6.Name = "panel6";
				// 
				// Stop_Label
				// 
				this.Stop_Label.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.Stop_Label, "Stop_Label");
				this.Stop_Label.ForeColor = System.Drawing.Color.IndianRed;
				this.Stop_Label.Name = "Stop_Label";
				// 
				// label3
				// 
				this.label3.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.label3, "label3");
				this.label3.ForeColor = System.Drawing.Color.IndianRed;
				this.label3.Name = "label3";
				// 
				// panel13
				// 
				this.panel13.BackColor = System.Drawing.Color.Transparent;
				this.panel13.Controls.Add(this.url_status);
				resources.ApplyResources(this.panel13, "panel13");
				this.panel13.Name = "panel13";
				// 
				// url_status
				// 
				resources.ApplyResources(this.url_status, "url_status");
				this.url_status.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.url_status.Name = "url_status";
				this.url_status.Click += new System.EventHandler(this.url_status_Click);
				// 
				// panel14
				// 
				this.panel14.Controls.Add(this.stop_button);
				this.panel14.Controls.Add(this.btn_pause);
				this.panel14.Controls.Add(this.btnResume);
				resources.ApplyResources(this.panel14, "panel14");
				this.panel14.Name = "panel14";
				// 
				// stop_button
				// 
				resources.ApplyResources(this.stop_button, "stop_button");
				this.stop_button.ForeColor = System.Drawing.Color.IndianRed;
				this.stop_button.Image = global::Website_Emails_Extractor.Properties.Resources._1290362052_media_playback_stop;
				this.stop_button.Name = "stop_button";
				this.stop_button.UseVisualStyleBackColor = true;
				this.stop_button.Click += new System.EventHandler(this.stop_button_Click);
				// 
				// btn_pause
				// 
				resources.ApplyResources(this.btn_pause, "btn_pause");
				this.btn_pause.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.btn_pause.Image = global::Website_Emails_Extractor.Properties.Resources.pause1;
				this.btn_pause.Name = "btn_pause";
				this.btn_pause.UseVisualStyleBackColor = true;
				this.btn_pause.Click += new System.EventHandler(this.btn_pause_Click);
				// 
				// btnResume
				// 
				resources.ApplyResources(this.btnResume, "btnResume");
				this.btnResume.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.btnResume.Image = global::Website_Emails_Extractor.Properties.Resources.resume;
				this.btnResume.Name = "btnResume";
				this.btnResume.UseVisualStyleBackColor = true;
				this.btnResume.Click += new System.EventHandler(this.btnResume_Click);
				// 
				// tableLayoutPanel8
				// 
				this.tableLayoutPanel8.BackColor = System.Drawing.Color.Transparent;
				resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
				this.tableLayoutPanel8.Controls.Add(this.menuMain, 0, 0);
				this.tableLayoutPanel8.Controls.Add(this.tabEmails, 0, 1);
				this.tableLayoutPanel8.Name = "tableLayoutPanel8";
				// 
				// menuMain
				// 
				resources.ApplyResources(this.menuMain, "menuMain");
				this.menuMain.BackColor = System.Drawing.Color.Transparent;
				this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuTools,
            this.mnuMenuHelp,
            this.tlbLanguage});
				this.menuMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
				this.menuMain.Name = "menuMain";
				// 
				// mnuFile
				// 
				this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddFiles,
            this.mnuAddFolder,
            this.ToolStripSeparator5,
            this.mnuImportWordsF,
            this.toolStripSeparator13,
            this.mnuExit});
				resources.ApplyResources(this.mnuFile, "mnuFile");
				this.mnuFile.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.mnuFile.Name = "mnuFile";
				// 
				// mnuAddFiles
				// 
				resources.ApplyResources(this.mnuAddFiles, "mnuAddFiles");
				this.mnuAddFiles.Image = global::Website_Emails_Extractor.Properties.Resources.disk;
				this.mnuAddFiles.Name = "mnuAddFiles";
				this.mnuAddFiles.Click += new System.EventHandler(this.mnuAddFiles_Click);
				// 
				// mnuAddFolder
				// 
				resources.ApplyResources(this.mnuAddFolder, "mnuAddFolder");
				this.mnuAddFolder.Image = global::Website_Emails_Extractor.Properties.Resources._1299751234_media_playlist_clear;
				this.mnuAddFolder.Name = "mnuAddFolder";
				this.mnuAddFolder.Click += new System.EventHandler(this.mnuAddFolder_Click);
				// 
				// ToolStripSeparator5
				// 
				this.ToolStripSeparator5.Name = "ToolStripSeparator5";
				resources.ApplyResources(this.ToolStripSeparator5, "ToolStripSeparator5");
				// 
				// mnuImportWordsF
				// 
				resources.ApplyResources(this.mnuImportWordsF, "mnuImportWordsF");
				this.mnuImportWordsF.Image = global::Website_Emails_Extractor.Properties.Resources.filter_16x16;
				this.mnuImportWordsF.Name = "mnuImportWordsF";
				this.mnuImportWordsF.Click += new System.EventHandler(this.mnuImportWordsF_Click);
				// 
				// toolStripSeparator13
				// 
				this.toolStripSeparator13.Name = "toolStripSeparator13";
				resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
				// 
				// mnuExit
				// 
				resources.ApplyResources(this.mnuExit, "mnuExit");
				this.mnuExit.Image = global::Website_Emails_Extractor.Properties.Resources.application_exit;
				this.mnuExit.Name = "mnuExit";
				this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
				// 
				// mnuTools
				// 
				this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExtractSE,
            this.mnuExtractURL,
            this.mnuSetting,
            this.toolStripSeparator14,
            this.mnuStart});
				resources.ApplyResources(this.mnuTools, "mnuTools");
				this.mnuTools.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.mnuTools.Name = "mnuTools";
				this.mnuTools.Click += new System.EventHandler(this.mnuTools_Click);
				// 
				// mnuExtractSE
				// 
				resources.ApplyResources(this.mnuExtractSE, "mnuExtractSE");
				this.mnuExtractSE.Image = global::Website_Emails_Extractor.Properties.Resources._1380301851_stock_view_html_source;
				this.mnuExtractSE.Name = "mnuExtractSE";
				this.mnuExtractSE.Click += new System.EventHandler(this.mnuExtractSE_Click);
				// 
				// mnuExtractURL
				// 
				resources.ApplyResources(this.mnuExtractURL, "mnuExtractURL");
				this.mnuExtractURL.Image = global::Website_Emails_Extractor.Properties.Resources._1377774657_link;
				this.mnuExtractURL.Name = "mnuExtractURL";
				this.mnuExtractURL.Click += new System.EventHandler(this.mnuExtractURL_Click);
				// 
				// mnuSetting
				// 
				resources.ApplyResources(this.mnuSetting, "mnuSetting");
				this.mnuSetting.Image = global::Website_Emails_Extractor.Properties.Resources.hammer;
				this.mnuSetting.Name = "mnuSetting";
				this.mnuSetting.Click += new System.EventHandler(this.mnuSetting_Click);
				// 
				// toolStripSeparator14
				// 
				this.toolStripSeparator14.Name = "toolStripSeparator14";
				resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
				// 
				// mnuStart
				// 
				this.mnuStart.Image = global::Website_Emails_Extractor.Properties.Resources._014_view;
				this.mnuStart.Name = "mnuStart";
				resources.ApplyResources(this.mnuStart, "mnuStart");
				this.mnuStart.Click += new System.EventHandler(this.mnuStart_Click);
				// 
				// mnuMenuHelp
				// 
				this.mnuMenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelp,
            this.mnuActivate,
            this.mnuDeactivate,
            this.mnuCheckUpdate,
            this.toolStripSeparator15,
            this.mnuAbout});
				resources.ApplyResources(this.mnuMenuHelp, "mnuMenuHelp");
				this.mnuMenuHelp.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.mnuMenuHelp.Name = "mnuMenuHelp";
				// 
				// mnuHelp
				// 
				resources.ApplyResources(this.mnuHelp, "mnuHelp");
				this.mnuHelp.Image = global::Website_Emails_Extractor.Properties.Resources.help16;
				this.mnuHelp.Name = "mnuHelp";
				this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
				// 
				// mnuActivate
				// 
				resources.ApplyResources(this.mnuActivate, "mnuActivate");
				this.mnuActivate.Image = global::Website_Emails_Extractor.Properties.Resources._1299752022_key;
				this.mnuActivate.Name = "mnuActivate";
				this.mnuActivate.Click += new System.EventHandler(this.mnuActivate_Click);
				// 
				// mnuDeactivate
				// 
				resources.ApplyResources(this.mnuDeactivate, "mnuDeactivate");
				this.mnuDeactivate.Name = "mnuDeactivate";
				this.mnuDeactivate.Click += new System.EventHandler(this.mnuDeactivate_Click);
				// 
				// mnuCheckUpdate
				// 
				resources.ApplyResources(this.mnuCheckUpdate, "mnuCheckUpdate");
				this.mnuCheckUpdate.Name = "mnuCheckUpdate";
				this.mnuCheckUpdate.Click += new System.EventHandler(this.mnuCheckUpdate_Click);
				// 
				// toolStripSeparator15
				// 
				this.toolStripSeparator15.Name = "toolStripSeparator15";
				resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
				// 
				// mnuAbout
				// 
				resources.ApplyResources(this.mnuAbout, "mnuAbout");
				this.mnuAbout.Image = global::Website_Emails_Extractor.Properties.Resources._1308205241_user_info;
				this.mnuAbout.Name = "mnuAbout";
				this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
				// 
				// tlbLanguage
				// 
				this.tlbLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlbEn,
            this.tlbFr,
            this.tlbDe,
            this.tlbPt,
            this.tlbEs,
            this.tlbHi});
				resources.ApplyResources(this.tlbLanguage, "tlbLanguage");
				this.tlbLanguage.Image = global::Website_Emails_Extractor.Properties.Resources.english;
				this.tlbLanguage.Name = "tlbLanguage";
				// 
				// tlbEn
				// 
				this.tlbEn.CheckOnClick = true;
				resources.ApplyResources(this.tlbEn, "tlbEn");
				this.tlbEn.Image = global::Website_Emails_Extractor.Properties.Resources.english;
				this.tlbEn.Name = "tlbEn";
				this.tlbEn.Tag = "en";
				this.tlbEn.Click += new System.EventHandler(this.tlbEn_Click);
				// 
				// tlbFr
				// 
				this.tlbFr.CheckOnClick = true;
				resources.ApplyResources(this.tlbFr, "tlbFr");
				this.tlbFr.Image = global::Website_Emails_Extractor.Properties.Resources.french;
				this.tlbFr.Name = "tlbFr";
				this.tlbFr.Tag = "fr";
				this.tlbFr.Click += new System.EventHandler(this.tlbFr_Click);
				// 
				// tlbDe
				// 
				this.tlbDe.CheckOnClick = true;
				resources.ApplyResources(this.tlbDe, "tlbDe");
				this.tlbDe.Image = global::Website_Emails_Extractor.Properties.Resources.german;
				this.tlbDe.Name = "tlbDe";
				this.tlbDe.Tag = "de";
				this.tlbDe.Click += new System.EventHandler(this.tlbDe_Click);
				// 
				// tlbPt
				// 
				this.tlbPt.CheckOnClick = true;
				resources.ApplyResources(this.tlbPt, "tlbPt");
				this.tlbPt.Image = global::Website_Emails_Extractor.Properties.Resources.portugese;
				this.tlbPt.Name = "tlbPt";
				this.tlbPt.Tag = "pt";
				this.tlbPt.Click += new System.EventHandler(this.tlbPt_Click);
				// 
				// tlbEs
				// 
				this.tlbEs.CheckOnClick = true;
				resources.ApplyResources(this.tlbEs, "tlbEs");
				this.tlbEs.Image = global::Website_Emails_Extractor.Properties.Resources.spanish;
				this.tlbEs.Name = "tlbEs";
				this.tlbEs.Tag = "es";
				this.tlbEs.Click += new System.EventHandler(this.tlbEs_Click);
				// 
				// tlbHi
				// 
				this.tlbHi.Checked = true;
				this.tlbHi.CheckOnClick = true;
				this.tlbHi.CheckState = System.Windows.Forms.CheckState.Checked;
				resources.ApplyResources(this.tlbHi, "tlbHi");
				this.tlbHi.Image = global::Website_Emails_Extractor.Properties.Resources.indian;
				this.tlbHi.Name = "tlbHi";
				this.tlbHi.Tag = "hi";
				this.tlbHi.Click += new System.EventHandler(this.tlbHi_Click);
				// 
				// tabEmails
				// 
				this.tabEmails.Controls.Add(this.urls);
				this.tabEmails.Controls.Add(this.keywords);
				resources.ApplyResources(this.tabEmails, "tabEmails");
				this.tabEmails.Name = "tabEmails";
				this.tabEmails.SelectedIndex = 0;
				// 
				// urls
				// 
				this.urls.Controls.Add(this.splitContainer1);
				resources.ApplyResources(this.urls, "urls");
				this.urls.Name = "urls";
				this.urls.UseVisualStyleBackColor = true;
				// 
				// keywords
				// 
				this.keywords.Controls.Add(this.splitContainer4);
				resources.ApplyResources(this.keywords, "keywords");
				this.keywords.Name = "keywords";
				this.keywords.UseVisualStyleBackColor = true;
				// 
				// tableLayoutPanel20
				// 
				resources.ApplyResources(this.tableLayoutPanel20, "tableLayoutPanel20");
				this.tableLayoutPanel20.Controls.Add(this.radioButton2, 0, 0);
				this.tableLayoutPanel20.Controls.Add(this.radioButton3, 1, 0);
				this.tableLayoutPanel20.Name = "tableLayoutPanel20";
				// 
				// radioButton2
				// 
				resources.ApplyResources(this.radioButton2, "radioButton2");
				this.radioButton2.Checked = true;
				this.radioButton2.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.radioButton2.Name = "radioButton2";
				this.radioButton2.TabStop = true;
				this.radioButton2.UseVisualStyleBackColor = true;
				this.radioButton2.CheckedChanged += new System.EventHandler(this.wholewebsite_radioButton_CheckedChanged);
				// 
				// radioButton3
				// 
				resources.ApplyResources(this.radioButton3, "radioButton3");
				this.radioButton3.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
				this.radioButton3.Name = "radioButton3";
				this.radioButton3.UseVisualStyleBackColor = true;
				this.radioButton3.CheckedChanged += new System.EventHandler(this.wholeweb_radioButton_CheckedChanged);
				// 
				// imageList2
				// 
				this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
				this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
				this.imageList2.Images.SetKeyName(0, "1347884841_email_search.ico");
				// 
				// contextMenuStrip1
				// 
				this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addURLToListToolStripMenuItem,
            this.addToListStartExtractingToolStripMenuItem,
            this.addURLWithoutValidationToolStripMenuItem});
				this.contextMenuStrip1.Name = "contextMenuStrip1";
				resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
				// 
				// addURLToListToolStripMenuItem
				// 
				this.addURLToListToolStripMenuItem.Name = "addURLToListToolStripMenuItem";
				resources.ApplyResources(this.addURLToListToolStripMenuItem, "addURLToListToolStripMenuItem");
				this.addURLToListToolStripMenuItem.Click += new System.EventHandler(this.addURLToListToolStripMenuItem_Click);
				// 
				// addToListStartExtractingToolStripMenuItem
				// 
				this.addToListStartExtractingToolStripMenuItem.Name = "addToListStartExtractingToolStripMenuItem";
				resources.ApplyResources(this.addToListStartExtractingToolStripMenuItem, "addToListStartExtractingToolStripMenuItem");
				this.addToListStartExtractingToolStripMenuItem.Click += new System.EventHandler(this.addToListStartExtractingToolStripMenuItem_Click);
				// 
				// addURLWithoutValidationToolStripMenuItem
				// 
				this.addURLWithoutValidationToolStripMenuItem.Name = "addURLWithoutValidationToolStripMenuItem";
				resources.ApplyResources(this.addURLWithoutValidationToolStripMenuItem, "addURLWithoutValidationToolStripMenuItem");
				this.addURLWithoutValidationToolStripMenuItem.Click += new System.EventHandler(this.addURLWithoutValidationToolStripMenuItem_Click);
				// 
				// timer1
				// 
				this.timer1.Interval = 1000;
				this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
				// 
				// thread0
				// 
				this.thread0.WorkerReportsProgress = true;
				this.thread0.WorkerSupportsCancellation = true;
				this.thread0.DoWork += new System.ComponentModel.DoWorkEventHandler(this.thread0_DoWork);
				// 
				// panel15
				// 
				this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.panel15.Controls.Add(this.label14);
				this.panel15.Controls.Add(this.label16);
				resources.ApplyResources(this.panel15, "panel15");
				this.panel15.Name = "panel15";
				// 
				// label14
				// 
				resources.ApplyResources(this.label14, "label14");
				this.label14.BackColor = System.Drawing.Color.Transparent;
				this.label14.ForeColor = System.Drawing.Color.Black;
				this.label14.Name = "label14";
				// 
				// label16
				// 
				this.label16.BackColor = System.Drawing.Color.White;
				this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.label16.Image = global::Website_Emails_Extractor.Properties.Resources.Loadinfo1;
				resources.ApplyResources(this.label16, "label16");
				this.label16.Name = "label16";
				// 
				// miniToolStrip
				// 
				resources.ApplyResources(this.miniToolStrip, "miniToolStrip");
				this.miniToolStrip.BackColor = System.Drawing.Color.Transparent;
				this.miniToolStrip.CanOverflow = false;
				this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
				this.miniToolStrip.Name = "miniToolStrip";
				this.miniToolStrip.Stretch = true;
				// 
				// MainForm
				// 
				resources.ApplyResources(this, "$this");
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.BackColor = System.Drawing.Color.Gainsboro;
				this.Controls.Add(this.panel15);
				this.Controls.Add(this.mainTable);
				this.Name = "MainForm";
				this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
				this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
				this.Load += new System.EventHandler(this.MainForm_Load);
				this.splitContainer1.Panel1.ResumeLayout(false);
				this.splitContainer1.Panel2.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
				this.splitContainer1.ResumeLayout(false);
				this.panel3.ResumeLayout(false);
				this.TableLayoutPanel6.ResumeLayout(false);
				this.TableLayoutPanel6.PerformLayout();
				this.groupBox2.ResumeLayout(false);
				this.tableLayoutPanel1.ResumeLayout(false);
				this.tableLayoutPanel1.PerformLayout();
				this.tableLayoutPanel5.ResumeLayout(false);
				this.tableLayoutPanel5.PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.levelCountURL)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.processCountURL)).EndInit();
				this.panel4.ResumeLayout(false);
				this.panel4.PerformLayout();
				this.tableLayoutPanel3.ResumeLayout(false);
				this.tableLayoutPanel3.PerformLayout();
				this.panel2.ResumeLayout(false);
				this.panel16.ResumeLayout(false);
				this.tableLayoutPanel7.ResumeLayout(false);
				this.tableLayoutPanel7.PerformLayout();
				this.ToolStrip8.ResumeLayout(false);
				this.ToolStrip8.PerformLayout();
				this.panel5.ResumeLayout(false);
				this.splitContainer4.Panel1.ResumeLayout(false);
				this.splitContainer4.Panel2.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
				this.splitContainer4.ResumeLayout(false);
				this.tableLayoutPanel12.ResumeLayout(false);
				this.tableLayoutPanel16.ResumeLayout(false);
				this.tableLayoutPanel16.PerformLayout();
				this.tableLayoutPanel17.ResumeLayout(false);
				this.panel12.ResumeLayout(false);
				this.tableLayoutPanel4.ResumeLayout(false);
				this.tableLayoutPanel13.ResumeLayout(false);
				this.tableLayoutPanel14.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.processCountSE)).EndInit();
				this.tableLayoutPanel15.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.levelCountSE)).EndInit();
				this.panel10.ResumeLayout(false);
				this.panel8.ResumeLayout(false);
				this.tableLayoutPanel18.ResumeLayout(false);
				this.updateprocesspanel.ResumeLayout(false);
				this.tableLayoutPanel19.ResumeLayout(false);
				this.tableLayoutPanel19.PerformLayout();
				this.panel11.ResumeLayout(false);
				this.splitContainer2.Panel1.ResumeLayout(false);
				this.splitContainer2.Panel2.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
				this.splitContainer2.ResumeLayout(false);
				this.splResult.Panel1.ResumeLayout(false);
				this.splResult.Panel2.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.splResult)).EndInit();
				this.splResult.ResumeLayout(false);
				this.tableLayoutPanel9.ResumeLayout(false);
				this.panel1.ResumeLayout(false);
				this.tableLayoutPanel2.ResumeLayout(false);
				this.panel7.ResumeLayout(false);
				this.tableLayoutPanel11.ResumeLayout(false);
				this.tableLayoutPanel11.PerformLayout();
				this.toolStrip1.ResumeLayout(false);
				this.toolStrip1.PerformLayout();
				this.statusStrip1.ResumeLayout(false);
				this.statusStrip1.PerformLayout();
				this.mainTable.ResumeLayout(false);
				this.mainTable.PerformLayout();
				this.searching_panel.ResumeLayout(false);
				this.tableLayoutPanel10.ResumeLayout(false);
				this.tableLayoutPanel10.PerformLayout();
				this.panel6.ResumeLayout(false);
				this.panel13.ResumeLayout(false);
				this.panel14.ResumeLayout(false);
				this.tableLayoutPanel8.ResumeLayout(false);
				this.menuMain.ResumeLayout(false);
				this.menuMain.PerformLayout();
				this.tabEmails.ResumeLayout(false);
				this.urls.ResumeLayout(false);
				this.keywords.ResumeLayout(false);
				this.tableLayoutPanel20.ResumeLayout(false);
				this.contextMenuStrip1.ResumeLayout(false);
				this.panel15.ResumeLayout(false);
				this.panel15.PerformLayout();
				this.ResumeLayout(false);

			}
		}
}
