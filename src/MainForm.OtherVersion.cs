/*
 * Runs the main window of a web email extractor. On load it builds a list of excluded host
 * fragments, applies settings, fills the search-engine list and picks the language icon.
 * StartSearch resets the counters and lists, asks whether to keep the email rows already found,
 * checks the chosen tab's input and starts MainThread on either the keyword search or the URL
 * search. The keyword search turns the keywords into search-engine query URLs taken from registry
 * templates and crawls those pages. It then reorders the URLs found there by how closely they
 * contain a keyword and crawls them level by level up to DiggLevel. GlobalVariables.IsBusy and
 * StopState are shared between the UI and the worker thread: IsBusy blocks a second start and
 * StopState ends every crawl loop early, while the worker touches controls only through Invoke.
 */
namespace Website_Emails_Extractor
{
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using System.Management;

    public partial class MainForm : Form
    {
        private const string FullURLPattern = "(https?://|www\\.)([\\w-]+\\.)+[\\w-]+([\\w\\-\\.\\/\\?\\%\\&\\=\\+\\;\\#\\,\\!\\?]*)";
        /// <summary>
        /// Worker thread that StartSearch creates anew for every search. It runs
        /// KeywordSearchMethod or URLSearchMethod, so the UI thread stays free while pages are
        /// fetched.
        /// </summary>
        private Thread MainThread;
        private List<string> CompanyUrls;
        /// <summary>
        /// Each entry is opened as a subkey of software\sengines under the current user by
        /// GetCompanyURLs, so its text must equal a registry key name.
        /// </summary>
        private List<string> SearchEngines;
        /// <summary>
        /// Query URLs for the current keyword search, five for each engine and query string.
        /// GetCompanyURLs clears and rebuilds this list at every keyword search.
        /// </summary>
        private List<string> SearchEngineUrls;
        /// <summary>
        /// Host fragments filled on load. Most end in a dot so they match any top-level domain, and
        /// some are complete suffixes such as ".ru", so their matching is by substring rather than
        /// by exact host.
        /// </summary>
        private List<string> restDomain;
        private TimeSpan timeElapsed;
        private DateTime startTime;
        private int numBusy;
        /// <summary>
        /// NumThreads and numBusy are both reset to zero at each start and then set from the
        /// process count of the selected tab, before that tab's input is checked.
        /// </summary>
        private int NumThreads;
        private static ManualResetEvent[] doneEvent;
        private int runningTime = 0;
        private int saveCounter = 0;
        private int threadInitialzed;
        /// <summary>
        /// Loop counter used inside the UI-thread delegate of GetCompanyURLs. It holds the keyword
        /// row currently being turned into a query string and is also the index of that query's
        /// slot in the query list.
        /// </summary>
        private int index2;
        /// <summary>
        /// Page text and address read by the thread1 and thread2 workers. They must be set before a
        /// worker starts and left alone until it ends, since the workers take no arguments of their
        /// own; ExtractFunctions clears the text after the email pass.
        /// </summary>
        private string DownLoadString = "";
        private string DownLoadURL = "";
        private List<string> URLsList = new List<string>();
        private List<string> EmailsList = new List<string>();
        private List<string> ignorelist = new List<string>();
        private List<CWebPageSource> pageSources = new List<CWebPageSource>();
        private BackgroundWorker thread1;
        private BackgroundWorker thread2;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Read position in the URL list being crawled. The same counter is passed by ref to every
        /// URLExecute call, for the search-engine list as well as for URLsList, and the crawl loops
        /// stop only when it reaches their limit or StopState is set.
        /// </summary>
        private int urlIndex = 0;
        /// <summary>
        /// False at each start and set true in GetCompanyURLs just before the search-engine result
        /// pages are requested.
        /// </summary>
        private bool searchEnginesCount = false;
        private bool chkRest = false;
        private string pattern = @"([a-zA-Z0-9_\-\.]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5})";
        private List<ExtractURL> urlExtractors = new List<ExtractURL>();
        private List<ExtractEmails> emailExtractors = new List<ExtractEmails>();
        private object objLock = new object();
        private int urlCtr = 0;
        private BackgroundWorker filter_thread;
        private List<string> teststring = new List<string>();
        private SaveFileDialog savedlg = new SaveFileDialog();
        private bool directClick = true;
        /// <summary>
        /// When true, MainForm_FormClosing lets the form close without the confirmation prompt.
        /// </summary>
        private bool reStart = false;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lblU;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel urlinQ_label;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel urlscan_label;
        private TableLayoutPanel mainTable;
        private SplitContainer splitContainer2;
        private TableLayoutPanel tableLayoutPanel9;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addURLToListToolStripMenuItem;
        private ToolStripMenuItem addToListStartExtractingToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel timeelapsed_label;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel total_emails;
        private System.Windows.Forms.Timer timer1;
        private BackgroundWorker thread0;
        private TableLayoutPanel tableLayoutPanel8;
        internal Label label7;
        private ListView emailsAdd_listView;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader1;
        private ToolStripSplitButton toolStripSplitButton1;
        private ToolStripMenuItem helpOnline;
        private ToolStripMenuItem helpActivate;
        private ToolStripMenuItem helpDeactivate;
        private ToolStripMenuItem helpCheckUpdate;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem4;
        private Panel panel15;
        private Label label14;
        private Label label16;
        private ToolStripStatusLabel email_label;
        private ImageList imageList2;
        internal ToolStrip toolStrip1;
        internal ToolStripButton tlbSearchEmails;
        private ToolStripSeparator toolStripSeparator3;
        internal ToolStripButton tlbSaveEmails;
        internal ToolStripSeparator toolStripSeparator4;
        internal ToolStripButton tlbFilterList;
        internal ToolStripButton tlbEmptyEmailList;
        internal ToolStripSeparator toolStripSeparator6;
        internal ToolStripButton tlbSettings;
        internal ToolStripSeparator toolStripSeparator7;
        internal ToolStripButton tlbHelp;
        internal ToolStripSeparator toolStripSeparator8;
        internal ToolStripButton tlbQuit;
        internal ToolStripButton tlbAbout;
        private TableLayoutPanel tableLayoutPanel11;
        private TableLayoutPanel tableLayoutPanel20;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        internal ToolStripSeparator toolStripSeparator11;
        internal ToolStripButton tlbCheckUpdate;
        internal ToolStripButton tlbActivate;
        private ListView lstURLsList;
        private ColumnHeader parsedurl;
        private ColumnHeader emailfound;
        private ColumnHeader sno;
        private SplitContainer splResult;
        private SplitContainer splitContainer1;
        private Panel panel3;
        private TableLayoutPanel TableLayoutPanel6;
        private TableLayoutPanel groupBox2;
        private NumericUpDown processCountURL;
        private Label label6;
        private CheckBox chkDuplicateEmailsURL;
        private NumericUpDown levelCountURL;
        private Label depthlabel;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel2;
        private Button urlAddURL_button;
        private TextBox URL_textBox;
        private RadioButton samewebpage_radioButton;
        private RadioButton wholewebsite_radioButton;
        private RadioButton wholeweb_radioButton;
        internal Panel panel16;
        internal Label Label15;
        private TableLayoutPanel tableLayoutPanel7;
        internal ToolStrip ToolStrip8;
        internal ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator2;
        internal ToolStripButton tlbSaveWords;
        internal ToolStripSeparator ToolStripSeparator18;
        internal ToolStripButton tlbRemoveSelWords;
        internal ToolStripSeparator ToolStripSeparator21;
        internal ToolStripButton tlbClearWords;
        internal Panel panel5;
        internal Label label1;
        private ListView urls_listBox;
        private ColumnHeader columnHeader2;
        private SplitContainer splitContainer4;
        private TableLayoutPanel tableLayoutPanel12;
        private TableLayoutPanel tableLayoutPanel13;
        private TableLayoutPanel tableLayoutPanel14;
        private NumericUpDown processCountSE;
        private Label label5;
        private CheckBox chkDuplicateEmailsSE;
        private TableLayoutPanel tableLayoutPanel15;
        private NumericUpDown levelCountSE;
        private Label label8;
        private TableLayoutPanel tableLayoutPanel17;
        internal Panel panel12;
        internal Label label11;
        private ListView lstKeyWords;
        private ColumnHeader columnHeader4;
        private Button btnAddKeywords;
        private TextBox txtKeyWords;
        internal Panel panel10;
        internal Label label9;
        private Panel panel8;
        private TableLayoutPanel tableLayoutPanel18;
        private Panel updateprocesspanel;
        private Label label13;
        private Label updateprocesslabel;
        private TableLayoutPanel tableLayoutPanel19;
        private Button btnUpdateSE;
        private CheckBox chkSelAll;
        internal Panel panel11;
        internal Label label12;
        private ListView lstSearchEngines;
        private ColumnHeader columnHeader3;
        internal ToolStrip miniToolStrip;
        private TabControl tabEmails;
        private TabPage urls;
        private TabPage keywords;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel7;
        private Panel searching_panel;
        private TableLayoutPanel tableLayoutPanel10;
        private Label label4;
        private Panel panel6;
        private Label label3;
        private Panel panel13;
        private Panel panel14;
        private Button btn_pause;
        private Button stop_button;
        private ToolStripSeparator toolStripSeparator9;
        internal Label label17;
        private ImageList imageList1;
        private Label Stop_Label;
        private TableLayoutPanel tableLayoutPanel16;
        internal MenuStrip menuMain;
        internal ToolStripMenuItem mnuFile;
        internal ToolStripMenuItem mnuAddFiles;
        internal ToolStripMenuItem mnuAddFolder;
        internal ToolStripSeparator ToolStripSeparator5;
        internal ToolStripMenuItem mnuImportWordsF;
        internal ToolStripSeparator toolStripSeparator13;
        internal ToolStripMenuItem mnuExit;
        internal ToolStripMenuItem mnuTools;
        internal ToolStripMenuItem mnuExtractURL;
        internal ToolStripSeparator toolStripSeparator14;
        internal ToolStripMenuItem mnuExtractSE;
        internal ToolStripMenuItem mnuSetting;
        internal ToolStripMenuItem mnuMenuHelp;
        internal ToolStripMenuItem mnuHelp;
        internal ToolStripMenuItem mnuActivate;
        internal ToolStripMenuItem mnuDeactivate;
        internal ToolStripMenuItem mnuCheckUpdate;
        internal ToolStripSeparator toolStripSeparator15;
        internal ToolStripMenuItem mnuAbout;
        internal ToolStripMenuItem tlbLanguage;
        internal ToolStripMenuItem tlbEn;
        internal ToolStripMenuItem tlbFr;
        internal ToolStripMenuItem tlbDe;
        internal ToolStripMenuItem tlbPt;
        internal ToolStripMenuItem tlbEs;
        internal ToolStripMenuItem tlbHi;
        private ToolStripMenuItem mnuStart;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel5;
        private Panel panel4;
        private ToolTip toolTip1;
        private Label label2;
        private Label label10;
        private Panel panel1;
        internal ListBox lstAlertSys;
        public ListBox lstAlertBox;
        private Button btnResume;
        private Label url_status;
        private TableLayoutPanel tableLayoutPanel4;
        private Button button1;
        private ToolStripMenuItem addURLWithoutValidationToolStripMenuItem;
        private IContainer components = null;

        public MainForm()
        {
            this.InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The list is rebuilt from scratch on every load, so nothing added earlier survives a
            // reload.
            this.restDomain = new List<string>();
            this.restDomain.Add("bing.");
            this.restDomain.Add("yahoo.");
            this.restDomain.Add("google.");
            this.restDomain.Add("avg.");
            this.restDomain.Add("sify.");
            this.restDomain.Add("search.");
            this.restDomain.Add("excite.");
            this.restDomain.Add("ask.");
            this.restDomain.Add("guruji.");
            this.restDomain.Add("lycos.");
            this.restDomain.Add("hispavista.");
            this.restDomain.Add("aonde.");
            this.restDomain.Add("aliceadsl.");
            this.restDomain.Add("yandex.");
            this.restDomain.Add("uol.");
            this.restDomain.Add("inicia.");
            this.restDomain.Add("starmedia.");
            this.restDomain.Add("mail.ru");
            this.restDomain.Add("rambler.ru");
            this.restDomain.Add("nigma.ru");
            this.restDomain.Add(".ru");
            this.restDomain.Add("web.de");
            this.restDomain.Add("virgilio.it");
            this.restDomain.Add("libero.it");
            this.restDomain.Add("zoek.nl");
            this.restDomain.Add("facebook.");
            this.restDomain.Add("microsoft.");
            this.restDomain.Add("live.");
            this.restDomain.Add("schema");
            this.restDomain.Add("wiki.");
            this.restDomain.Add("msn.");
            this.restDomain.Add("discoverbing.");
            this.restDomain.Add("gmail.");
            this.restDomain.Add("youtube.");
            this.restDomain.Add("wikipedia.");
            this.restDomain.Add("wikimap.");
            this.restDomain.Add("wikihow.");
            this.restDomain.Add("twitter.");
            this.restDomain.Add("adiquity.");
            this.restDomain.Add("life123.");
            this.restDomain.Add("w3c.org");
            this.restDomain.Add("w3.org");
            this.restDomain.Add("indiainfoline.");
            this.restDomain.Add("bingj.com");
            // Runs after the fragment list exists and resets the busy state, so the controls start
            // in their idle layout.
            this.SettingsOnLoad();

            this.tableLayoutPanel16.RightToLeft = RightToLeft.No;
            // Row 3 of mainTable is hidden at startup and given a height only while a keyword
            // search runs.
            this.mainTable.RowStyles[3].Height = 0F;
            string language = GlobalVariables.DefaultLanguage;
            // Picks the flag image for the saved language code. Any code not listed keeps the
            // image set by the designer.
            switch (language)
            {
                case "en":
                    this.tlbLanguage.Image = Properties.Resources.english;
                    break;

                case "es":
                    this.tlbLanguage.Image = Properties.Resources.spanish;
                    break;

                case "fr":
                    this.tlbLanguage.Image = Properties.Resources.french;
                    break;

                case "de":
                    this.tlbLanguage.Image = Properties.Resources.german;
                    break;

                case "pt":
                    this.tlbLanguage.Image = Properties.Resources.portugese;
                    break;

                case "hi":
                    this.tlbLanguage.Image = Properties.Resources.indian;
                    break;
            }
            // Exactly one of Activate and Deactivate is shown, depending on the registration
            // state.
            if (GlobalVariables.IsRegistered)
            {
                this.mnuDeactivate.Visible = true;
                this.mnuActivate.Visible = false;
            }
            else
            {
                this.mnuDeactivate.Visible = false;
                this.mnuActivate.Visible = true;
            }
        }

        private void SettingsOnLoad()
        {
            // IsBusy is forced to false before whenNotBusy, so the controls and the shared flag
            // agree at startup.
            GlobalVariables.IsBusy = false;
            this.whenNotBusy();
            if (GlobalVariables.IsRegistered)
            {
                this.helpActivate.Visible = false;
                this.tlbActivate.Visible = false;
                this.helpDeactivate.Visible = true;
            }
            // The search type starts as SameDomain, and the keyword search sets it to SameDomain
            // again when it starts.
            MainForm.VarSearchType = SearchType.SameDomain;
            GlobalListsClass.FillSearchEngines(ref this.lstSearchEngines);
            // Guard against an empty engine list, where Items[0] would throw.
            if (this.lstSearchEngines.Items.Count > 0)
            {
                this.lstSearchEngines.Items[0].Selected = true;
            }
            GlobalListsClass.SetBlockedData();
            GlobalListsClass.KeywordsInList();
            // Applies the column layout that matches the initial duplicate-email setting.
            this.ListUniqueOrDuplicate();
        }

        private void ListUniqueOrDuplicate()
        {
            // When duplicate emails are allowed, column 3 of the email list and the two counter
            // labels collapse to zero width. Otherwise they get 85 and 100 pixels. Any exception,
            // such as a list view with fewer than four columns, is ignored and leaves the layout
            // as far as it got.
            try
            {
                this.splResult.Panel2Collapsed = true;
                if (this.chkDuplicateEmailsURL.Checked)
                {
                    this.emailsAdd_listView.Columns[2].Text = "URL";
                    this.emailsAdd_listView.Columns[3].Width = 0;
                    this.email_label.Width = 0;
                    this.lblU.Width = 0;
                }
                else
                {
                    this.emailsAdd_listView.Columns[2].Text = "URL";
                    this.emailsAdd_listView.Columns[3].Width = 85;
                    this.email_label.Width = 100;
                    this.lblU.Width = 100;
                }
            }
            catch
            {
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unless a restart is under way, the user must confirm. Yes calls Environment.Exit(0),
            // which ends the whole process at once, worker threads included. No cancels the close.
            // The prompt texts come from rows of lstAlertBox by index, so the row order of that
            // list must stay fixed.
            if (!reStart)
            {
                Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[43].ToString(), lstAlertBox.Items[41].ToString() });
                if (System.Windows.Forms.MessageBox.Show(this.lstAlertBox.Items[2].ToString(), this.lstAlertBox.Items[3].ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                {
                    Environment.Exit(0);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = false;
            }
        }

        private void thread1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Reads URLs from the shared page text into URLsList. It runs on a BackgroundWorker
            // thread, so URLsList must not be changed elsewhere while it works.
            this.Extract_URLs(ref this.URLsList, this.DownLoadString, this.DownLoadURL);
        }

        private void thread2_DoWork(object sender, DoWorkEventArgs e)
        {
            // Reads email addresses from the shared page text and its address on a
            // BackgroundWorker thread.
            this.Extract_Emails(this.DownLoadString, this.DownLoadURL);
        }

        private string GetDomain(string url)
        {
            string address = "";
            try
            {
                address = Regex.Replace(url, "(https?://)|(www.)", "");
                if (address.IndexOf("/") >= 0)
                    address = address.Remove(address.IndexOf("/"));
                int firstValue = 0;
                int lastIndex = address.IndexOf(".");
                // A host with no dot (IndexOf is -1) or one that starts with a dot (IndexOf is 0)
                // skips the loop and is returned unchanged.
                while (lastIndex > 0)
                {
                    firstValue = address.IndexOf(".", lastIndex + 1);
                    if ((firstValue - (lastIndex + 1)) <= 3)
                    {
                        break;
                    }
                    address = address.Substring(lastIndex + 1);
                    lastIndex = address.IndexOf(".");
                }
            }
            catch
            {
                address = "";
            }
            return address;
        }

        private void ExtractFunctions()
        {
            // The email pass runs only when an '@' appears after the first character of the page.
            // The worker is started and messages are pumped with DoEvents until it ends, so the
            // caller waits for the result while the window still repaints. RunWorkerAsync throws
            // if thread2 is still busy from an earlier call.
            if (this.DownLoadString.IndexOf('@') > 0)
            {
                this.thread2.RunWorkerAsync();
                while (this.thread2.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            // The page text is always cleared, whether or not the email pass ran.
            this.DownLoadString = "";
        }

        private void StartSearch()
        {
            // A running job keeps its lists, counters and autosave file.
            if (GlobalVariables.IsBusy)
            {
                this.WaitProcessBusy();
                return;
            }
            try
            {
                // The autosave name is the settings folder, "\autoSave", the current time as 14
                // digits (year down to seconds, colons removed) and ".csv". It changes only for a
                // registered copy with autosave on. Otherwise FileName keeps its previous value,
                // and any error here is ignored.
                if (GlobalVariables.IsRegistered && SettingForm.autoSave)
                {
                    MainForm.FileName = SettingForm.location + "\\autoSave" + DateTime.Now.ToString("yyyyMMddHH:mm:ss").Replace(":", "") + ".csv";
                }
            }
            catch
            {

            }
            // Queues, level list and counters are reset before the input is checked, so a start
            // refused for missing input still leaves them at zero.
            this.URLsList.Clear();
            MainForm.UrlsListwithdiggLevel.Clear();
            this.urlinQ_label.Text = "0";
            this.urlscan_label.Text = "0";
            this.email_label.Text = "0";
            this.total_emails.Text = "0";
            this.url_status.Text = "";

            GlobalVariables.StopState = false;
            this.lstURLsList.Items.Clear();
            this.btn_pause.BringToFront();
            this.btnResume.SendToBack();
            this.btn_pause.Visible = true;
            this.btnResume.Visible = false;            
            this.searchEnginesCount = false;
            this.NumThreads = 0;
            this.numBusy = 0;
            urlCtr = 0;            
            // Same width rules as ListUniqueOrDuplicate, applied again because the checkbox may
            // have changed since load.
            if (this.chkDuplicateEmailsURL.Checked)
            {
                this.emailsAdd_listView.Columns[3].Width = 0;
                this.email_label.Width = 0;
                this.lblU.Width = 0;
            }
            else
            {
                this.emailsAdd_listView.Columns[3].Width = 85;
                this.email_label.Width = 100;
                this.lblU.Width = 100;
            }
            
            if (!GlobalVariables.IsBusy)
            {
                DialogResult result = DialogResult.None;
                // When email rows already exist, the user chooses. Yes clears the rows, EmailsList
                // and TempEmailList. No keeps all three, so new results are added to the earlier
                // ones. With no rows, the two lists are cleared without asking.
                if (this.emailsAdd_listView.Items.Count > 0)
                {
                    Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[43].ToString(), lstAlertBox.Items[41].ToString() });    
                    result = System.Windows.Forms.MessageBox.Show(this.lstAlertBox.Items[9].ToString(), lstAlertBox.Items[5].ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else
                {
                    this.EmailsList.Clear();
                    GlobalListsClass.TempEmailList.Clear();
                }
                if (result == DialogResult.Yes)
                {
                    this.emailsAdd_listView.Items.Clear();
                    this.EmailsList.Clear();
                    GlobalListsClass.TempEmailList.Clear();
                    this.email_label.Text = "0";
                    this.total_emails.Text = "0";
                    this.url_status.Text = "";
                }
                // The new autosave file takes the rows that this search adds.
                this.saveCounter = this.emailsAdd_listView.Items.Count;

                this.URLsList.Clear();
                this.urlinQ_label.Text = "0";
                this.urlscan_label.Text = "0";

                // The tab's Name, not its caption, selects the search, so renaming the tab pages
                // in the designer breaks this branch.
                if (tabEmails.SelectedTab.Name== "keywords")
                {
                    this.NumThreads = (int)this.processCountSE.Value;
                    this.numBusy = (int)this.processCountSE.Value;

                    // A keyword search needs at least one checked engine, and either a keyword in
                    // the list or text in the box. Each missing item shows its own message and no
                    // thread is started.
                    if (lstSearchEngines.CheckedItems.Count == 0)
                    {
                        Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[42].ToString() }); 
                        System.Windows.Forms.MessageBox.Show(this.lstAlertBox.Items[20].ToString(), this.lstAlertBox.Items[27].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (this.lstKeyWords.Items.Count == 0 && this.txtKeyWords.Text == "")
                    {
                        Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[46].ToString() }); 
                        System.Windows.Forms.MessageBox.Show(this.lstAlertBox.Items[12].ToString(), this.lstAlertBox.Items[16].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // Keywords are added to the list before the worker starts, because the
                        // worker reads them from the list.
                        this.addKeysToList();
                        // The start time and the timer are set only when a worker really starts,
                        // so the elapsed time measures the crawl alone.
                        this.startTime = DateTime.Now;
                        this.timer1.Enabled = true;
                        MainForm.VarSearchType = SearchType.SameDomain;
                        this.MainThread = new Thread(new ThreadStart(this.KeywordSearchMethod));
                        this.MainThread.Start();
                    }
                }
                else if (tabEmails.SelectedTab.Name == "urls")
                {
                    this.NumThreads = (int)this.processCountURL.Value;
                    this.numBusy = (int)this.processCountURL.Value;

                    // A URL search needs at least one URL in the list, and the first one is shown
                    // as the current status before the worker starts.
                    if (this.urls_listBox.Items.Count == 0)
                    {
                        Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[42].ToString() });
                        System.Windows.Forms.MessageBox.Show(this.lstAlertBox.Items[14].ToString(), this.lstAlertBox.Items[15].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    else
                    {
                        this.startTime = DateTime.Now;
                        this.timer1.Enabled = true;
                        this.url_status.Text = this.urls_listBox.Items[0].Text;
                        this.MainThread = new Thread(new ThreadStart(this.URLSearchMethod));
                        this.MainThread.Start();
                    }
                                       
                }                  
            }
            else
            {
                this.WaitProcessBusy();
            }
        }
        #region  Other Functions

        #region Keywords


        /// <summary>
        /// Returns each word with its last leng characters removed. For example, ["red","shoes"]
        /// with leng 2 gives ["r","sho"]. leng must not exceed the length of any word, or Substring
        /// throws ArgumentOutOfRangeException. A word whose length equals leng becomes "".
        /// </summary>
        private List<string> getkeywordlist(List<string> KeywordList, int leng) 
        {
            List<string> KeysWordList = new List<string>();
            foreach (string str in KeywordList)
            {
                string data = str.Substring(0, str.Length - leng);
                KeysWordList.Add(data);
            }
            return KeysWordList;
        }

        /// <summary>
        /// Runs on MainThread. It marks the job busy, shows the search panel through Invoke, and
        /// crawls the search-engine results and the pages found from them. It then restores the
        /// idle layout and may start an automatic extraction. Each crawl loop reads StopState, so
        /// Stop ends the job at the next check.
        /// </summary>
        private void KeywordSearchMethod()
        {
            MethodInvoker invoker = null;
            MethodInvoker invoker2 = null;
            main_domain = "";
            GlobalVariables.IsBusy = true;
            this.whenBusy();
            this.URLsList.Clear();
            // Controls belong to the UI thread, so the layout switch goes through Invoke. Row 1
            // hides, rows 2 and 3 open to 45 and 35 pixels for the search panel, and row 4
            // collapses.
            this.searching_panel.Invoke(new MethodInvoker(
                                            delegate
                                                {
                                                    this.mainTable.RowStyles[1].Height = 0;
                                                    this.mainTable.RowStyles[2].Height = 45;
                                                    mainTable.RowStyles[3].Height = 35;
                                                    this.tabEmails.Enabled = true;
                                                    this.tlbSearchEmails.Enabled = false;
                                                    this.searching_panel.Enabled = true;
                                                    this.stop_button.Visible = true;
                                                    Stop_Label.Text = "";
                                                    this.tlbActivate.Enabled = false;
                                                    this.searching_panel.Dock = DockStyle.Fill;
                                                    this.searching_panel.Visible = true;
                                                    this.mainTable.RowStyles[4].Height = 0;
                                                }));

            #region ONLY KEYWORDS

            int k1 = 0;
            int maxCount1 = 0;
            this.DownLoadString = "";

            // Fills URLsList with the pages found through the search engines, ordered by how
            // closely they match the keywords.
            this.GetCompanyURLs();

            // Each pass takes the list count at its start as its limit. URLs added during a pass
            // are crawled in the next one: one pass before the level loop, DiggLevel passes inside
            // it, and a last pass for what the final level added.
            maxCount1 = this.URLsList.Count;
            while ((this.urlIndex < maxCount1) && !GlobalVariables.StopState)
            {
                this.URLExecute(ref this.urlIndex, this.URLsList, maxCount1);
            }
            this.CompanyUrls.Clear();
            for (k1 = 0; (k1 < GlobalListsClass.DiggLevel) && !GlobalVariables.StopState; ++k1)
            {
                if (GlobalVariables.StopState)
                {
                    break;
                }
                maxCount1 = this.URLsList.Count;
                while ((this.urlIndex < maxCount1) && !GlobalVariables.StopState)
                {
                    this.URLExecute(ref this.urlIndex, this.URLsList, maxCount1);
                }
            }
            maxCount1 = this.URLsList.Count;
            while ((this.urlIndex < maxCount1) && !GlobalVariables.StopState)
            {
                this.URLExecute(ref this.urlIndex, this.URLsList, maxCount1);
            }

            #endregion
            // Busy state is cleared before the UI is restored, so a new search may start as soon
            // as the controls are enabled again.
            this.DownLoadString = null;
            GlobalVariables.IsBusy = false;
            this.whenNotBusy();


            try
            {
                // Exceptions from Invoke, such as when the window has already closed, are ignored
                // so the worker thread still ends quietly.
                this.searching_panel.Invoke(invoker = delegate
                {
                    this.tabEmails.Enabled = true;
                    this.searching_panel.Enabled = false;
                    this.stop_button.Visible = false;
                    this.Stop_Label.Text = "";
                    this.url_status.Text = "";
                    this.searching_panel.Visible = false;
                    this.searching_panel.Enabled = false;
                    this.tlbSearchEmails.Enabled = true;
                    this.tlbActivate.Enabled = true;
                    lstAlertSys.Items.Add("Search Is Finished!");
                    this.Text = "Advance Web Emails Extractor - Status :- working";
                    GlobalVariables.StopState = false;
                });
            }
            catch
            {
            }

            try
            {
                // For a registered copy with automatic processing on, the checked radio button
                // chooses the follow-up extraction. With neither button checked, nothing more
                // runs.
                this.searching_panel.Invoke(invoker2 = delegate
                {
                    if (GlobalVariables.IsRegistered && SettingForm.autoDispose)
                    {
                        if (radioButton2.Checked)
                        {
                            ExtractEmailsOnly(true);
                        }
                        else if (radioButton3.Checked)
                        {
                            ExtractSkypeInfoInFiles();
                        }
                    }

                });
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Builds query strings on the UI thread, expands them into search-engine URLs from
        /// registry templates and crawls those once. It then replaces URLsList with the same URLs
        /// reordered so that those containing a full keyword come first.
        /// </summary>
        private void GetCompanyURLs()
        {
            List<string> query = new List<string>();
            string Query = "";
            int maxCount;
            RegistryKey currentUser;
            RegistryKey Keyurl;
            int k;
            // The text box and keyword list are read inside Invoke because this method runs on the
            // worker thread. The local query list is filled inside the delegate and read after
            // Invoke returns.
            this.txtKeyWords.Invoke(new MethodInvoker(delegate
                {
                    char[] tempKeyWords;
                    int a;

                    tempKeyWords = new char[this.txtKeyWords.Text.Length];

                    tempKeyWords = this.txtKeyWords.Text.ToCharArray(0, this.txtKeyWords.Text.Length);

                    // Text box spaces become '+'. For example, "red shoes" becomes "red+shoes".
                    // This string is always query[0].
                    for (a = 0; a < this.txtKeyWords.Text.Length; a++)
                    {
                        if (tempKeyWords[a] == ' ')
                        {
                            tempKeyWords[a] = '+';
                        }
                    }

                    if (this.SearchEngineUrls != null)
                    {
                        this.SearchEngineUrls.Clear();
                    }
                    query.Add(new string(tempKeyWords));
                    // Each keyword row is built one character at a time into its own query slot.
                    // Non-space characters are appended and each space adds a '+'. Trim removes
                    // only whitespace, so the '+' signs stay.
                    for (this.index2 = 0; this.index2 < this.lstKeyWords.Items.Count; this.index2++)
                    {
                        int n = 0;
                        char[] source;

                        source = new char[this.lstKeyWords.Items[this.index2].Text.Length];

                        source = this.lstKeyWords.Items[this.index2].Text.ToCharArray(0, this.lstKeyWords.Items[this.index2].Text.Length);

                        for (int x = 0; x < this.lstKeyWords.Items[this.index2].Text.Length; x++)
                        {
                            if (source[x] != ' ')
                            {
                                if (n == 0)
                                {
                                    // A row whose index has no slot yet gets a new empty slot, and
                                    // its first character goes into it.
                                    if (query.Count <= index2)
                                    {
                                        query.Add("");
                                        Query = query[index2];
                                        Query = Query + source[x].ToString();
                                    }
                                    else
                                    {
                                        Query = "";
                                        Query = Query + source[x].ToString();
                                    }
                                    query[this.index2] = Query;
                                }
                                else
                                {
                                    Query = query[index2];
                                    Query = Query + source[x].ToString();
                                    query[this.index2] = Query;
                                }
                                n++;
                            }
                            else
                            {
                                Query = query[index2];
                                Query = Query + "+";
                                query[this.index2] = Query;
                            }

                            query[this.index2] = query[this.index2].Trim();
                            query[this.index2] = query[this.index2].TrimStart();
                            query[this.index2] = query[this.index2].TrimEnd();
                        }
                        
                    }

                }));
            this.SearchEngineUrls = new List<string>();
            this.CompanyUrls = new List<string>();
            try
            {
                currentUser = Registry.CurrentUser;
                // Each engine subkey holds s0, a URL prefix, and s1 to s5, suffixes. Every query
                // gives five URLs of the form s0 + query + suffix, and a missing value reads as
                // "". For example, 2 engines and 3 queries give 30 URLs. An engine without a
                // subkey is skipped, and any registry error ends the loop with the URLs built so
                // far.
                currentUser = currentUser.OpenSubKey(@"software\sengines");
                if (currentUser != null)
                {
                    foreach (string itm in SearchEngines)
                    {
                        string engine = itm;
                        if (GlobalVariables.StopState)
                        {
                            break;
                        }
                        Keyurl = currentUser.OpenSubKey(engine);
                        if (Keyurl != null)
                        {
                            foreach (string keyword in query)
                            {
                                this.SearchEngineUrls.Add(Keyurl.GetValue("s0", "").ToString() + keyword + Keyurl.GetValue("s1", "").ToString());
                                this.SearchEngineUrls.Add(Keyurl.GetValue("s0", "").ToString() + keyword + Keyurl.GetValue("s2", "").ToString());
                                this.SearchEngineUrls.Add(Keyurl.GetValue("s0", "").ToString() + keyword + Keyurl.GetValue("s3", "").ToString());
                                this.SearchEngineUrls.Add(Keyurl.GetValue("s0", "").ToString() + keyword + Keyurl.GetValue("s4", "").ToString());
                                this.SearchEngineUrls.Add(Keyurl.GetValue("s0", "").ToString() + keyword + Keyurl.GetValue("s5", "").ToString());
                            }
                            Keyurl.Close();
                        }
                    }
                    currentUser.Close();
                }
            }
            catch
            {
            }
            maxCount = this.SearchEngineUrls.Count;
            this.searchEnginesCount = true;
            // Crawls the search-engine result pages once, with the limit taken from the list count
            // at this point.
            this.URLExecute(ref this.urlIndex, this.SearchEngineUrls, maxCount);
            // The words come from Query, the last query string the keyword rows built, split at
            // '+'. When the list has no keywords, Query stays "" and the only word is "".
            string[] words = Query.Split(new char[] { '+' });
            // KeyWordsList is the same list object as URLsList, so each RemoveAt below also
            // shrinks URLsList until it is replaced at the end.
            List<string> KeyWordsList = this.URLsList;
            List<string> limitList = new List<string>();
            foreach (string str in words)
            {
                string word = str;
                if (GlobalVariables.StopState)
                {
                    break;
                }
                limitList.Add(word);
            }
            List<string> KeyWordString = new List<string>();
            List<string> ResultList = new List<string>();
            int lengths = 0;
            // Each pass cuts one more character off every word and moves the URLs containing any
            // cut word into ResultList, in their original order. Once a word shrinks to "",
            // Contains matches every URL left, so the loop always ends with all URLs moved. For
            // example, words ["red","shoes"] and URLs ["/a/shoes","/b/shop","/c/x"] give
            // "/a/shoes" at leng 0, "/b/shop" ("sho") at leng 2 and "/c/x" ("") at leng 3.
            while (KeyWordsList.Count > 0 && limitList.Count > 0)
            {
                KeyWordString.Clear();
                KeyWordString = this.getkeywordlist(limitList, lengths);
                lengths++;
                try
                {
                    for (k = 0; k < KeyWordsList.Count; k++)
                    {
                        foreach (string GetString in KeyWordString)
                        {
                            if (KeyWordsList[k].Contains(GetString))
                            {
                                ResultList.Add(KeyWordsList[k]);
                                // After a removal, k is stepped back so the URL that moved into
                                // this position is checked too.
                                KeyWordsList.RemoveAt(k);
                                k--;
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            // If Stop cut the word list short and left it empty, the loop never ran and URLsList
            // becomes an empty list.
            this.URLsList = ResultList;
        }

        #endregion
    }
}
