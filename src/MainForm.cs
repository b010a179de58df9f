/*
 * Runs an email-extraction crawl from a Windows Forms window. On load it fills `restDomain` with
 * host fragments, applies settings and loads the search-engine list. `StartSearch` resets counters
 * and the UI, checks the selected tab and starts `MainThread` on either `KeywordSearchMethod` or
 * `URLSearchMethod`. The keyword path builds query URLs from registry templates in
 * `GetCompanyURLs`, then crawls `URLsList` level by level through `URLExecute`, which moves the
 * shared `urlIndex` forward by ref. Background workers read the page text and address from the
 * `DownLoadString` and `DownLoadURL` fields, and `GlobalVariables.StopState` and `IsBusy`
 * coordinate stopping and re-entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Management;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Win32;
using Website_Emails_Extractor.Properties;
using Website_Emails_Extractor;

namespace Website_Emails_Extractor
{
	public partial class MainForm : Form
	{
		int runningTime = 0;
		int saveCounter = 0 ;
		/// <summary>
		/// Page text shared with the `thread1` and `thread2` workers, which read it as a field
		/// rather than as an argument, so it must be set before a worker starts and left alone
		/// until the worker finishes.
		/// </summary>
		string DownLoadString = "";
		string DownLoadURL = "";
		/// <summary>
		/// Crawl queue for the keyword search: `KeywordSearchMethod` walks it with `urlIndex`, and
		/// `GetCompanyURLs` replaces it with a new list object.
		/// </summary>
		private List<string> URLsList = new List<string>();
		private List<string> EmailsList = new List<string>();
		private List<string> ignorelist = new List<string>();
		private List<CWebPageSource> pageSources = new List<CWebPageSource>();
		/// <summary>
		/// Position in the list being crawled; `URLExecute` receives it by ref and is the only
		/// shown code that moves it.
		/// </summary>
		private int urlIndex = 0;
		bool searchEnginesCount = false;
		bool chkRest = false;
		private string pattern = "([a-zA-Z0-9_\\-\\.]+)@([a-zA-Z0-9_\\-\\.]+)\\.([a-zA-Z]{2,5})";
		const string FullURLPattern = @"(https?://|www\.)([\w-]+\.)+[\w-]+([\w\-\.\/\?\%\&\=\+\;\#\,\!\?]*)";
		Thread MainThread;
		private List<ExtractURL> urlExtractors = new List<ExtractURL>();
		private List<ExtractEmails> emailExtractors = new List<ExtractEmails>();
		List<string> boxList = new List<string>();
		List<string> CompanyUrls;
		List<string> SearchEngines;
		List<string> SearchEngineUrls;
		object objLock = new object();
		int urlCtr = 0;
		List<string> teststring = new List<string>();
		SaveFileDialog savedlg = new SaveFileDialog();
		bool directClick = true;
		TimeSpan timeElapsed;
		DateTime startTime;
		int numBusy;
		int NumThreads;
		/// <summary>
		/// Host fragments filled in `MainForm_Load`; entries are substrings such as "bing." or
		/// ".ru" rather than full host names.
		/// </summary>
		List<String> restDomain;
		bool reStart = false;
		string source = "";

		static ManualResetEvent[] doneEvent;
		int threadInitialzed = 0;

		int index2 = 0;
		BackgroundWorker thread1;

		BackgroundWorker thread2;

		OpenFileDialog openFileDialog1;
		BackgroundWorker filter_thread;
		StatusStrip statusStrip1;
		ToolStripStatusLabel lblU;
		ToolStripStatusLabel toolStripStatusLabel2;
		ToolStripStatusLabel urlinQ_label;
		ToolStripStatusLabel toolStripStatusLabel3;
		ToolStripStatusLabel urlscan_label;
		TableLayoutPanel mainTable;
		SplitContainer splitContainer2;
		TableLayoutPanel tableLayoutPanel9;
		ContextMenuStrip contextMenuStrip1;
		ToolStripMenuItem addURLToListToolStripMenuItem;
		ToolStripMenuItem addToListStartExtractingToolStripMenuItem;
		ToolStripStatusLabel toolStripStatusLabel4;
		ToolStripStatusLabel timeelapsed_label;
		ToolStripStatusLabel toolStripStatusLabel6;
		ToolStripStatusLabel total_emails;
		ToolStripStatusLabel email_label;
		System.Windows.Forms.Timer timer1;
		BackgroundWorker thread0;
		TableLayoutPanel tableLayoutPanel8;
		internal Label label7;
		ListView emailsAdd_listView;
		ColumnHeader columnHeader15;
		ColumnHeader columnHeader16;
		ColumnHeader columnHeader17;
		ColumnHeader columnHeader1;
		ToolStripSplitButton toolStripSplitButton1;
		ToolStripMenuItem helpOnline;
		ToolStripMenuItem helpActivate;
		ToolStripMenuItem helpDeactivate;
		ToolStripMenuItem helpCheckUpdate;
		ToolStripSeparator toolStripSeparator1;
		ToolStripMenuItem toolStripMenuItem4;
		Panel panel15;
		Label label14;
		Label label16;
		ImageList imageList2;
		internal ToolStrip toolStrip1;
		internal ToolStripButton tlbSearchEmails;
		ToolStripSeparator toolStripSeparator3;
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
		TableLayoutPanel tableLayoutPanel11;
		TableLayoutPanel tableLayoutPanel20;
		RadioButton radioButton2;
		RadioButton radioButton3;
		internal ToolStripSeparator toolStripSeparator11;
		internal ToolStripButton tlbCheckUpdate;
		internal ToolStripButton tlbActivate;
		ListView lstURLsList;
		ColumnHeader parsedurl;
		ColumnHeader emailfound;
		ColumnHeader sno;
		SplitContainer splResult;
		SplitContainer splitContainer1;
		Panel panel3;
		TableLayoutPanel TableLayoutPanel6;
		TableLayoutPanel groupBox2;
		NumericUpDown processCountURL;
		Label label6;
		CheckBox chkDuplicateEmailsURL;
		NumericUpDown levelCountURL;
		Label depthlabel;
		TableLayoutPanel tableLayoutPanel3;
		Panel panel2;
		Button urlAddURL_button;
		TextBox URL_textBox;
		RadioButton samewebpage_radioButton;
		RadioButton wholewebsite_radioButton;
		RadioButton wholeweb_radioButton;
		internal Panel panel16;
		internal Label Label15;
		TableLayoutPanel tableLayoutPanel7;
		internal ToolStrip ToolStrip8;
		internal ToolStripButton toolStripButton1;
		ToolStripSeparator toolStripSeparator2;
		internal ToolStripButton tlbSaveWords;
		internal ToolStripSeparator ToolStripSeparator18;
		internal ToolStripButton tlbRemoveSelWords;
		internal ToolStripSeparator ToolStripSeparator21;
		internal ToolStripButton tlbClearWords;
		internal Panel panel5;
		internal Label label1;
		ListView urls_listBox;
		ColumnHeader columnHeader2;
		SplitContainer splitContainer4;
		TableLayoutPanel tableLayoutPanel12;
		TableLayoutPanel tableLayoutPanel13;
		TableLayoutPanel tableLayoutPanel14;
		NumericUpDown processCountSE;
		Label label5;
		CheckBox chkDuplicateEmailsSE;
		TableLayoutPanel tableLayoutPanel15;
		NumericUpDown levelCountSE;
		Label label8;
		TableLayoutPanel tableLayoutPanel17;
		internal Panel panel12;
		internal Label label11;
		ListView lstKeyWords;
		ColumnHeader columnHeader4;
		Button btnAddKeywords;
		TextBox txtKeyWords;
		internal Panel panel10;
		internal Label label9;
		Panel panel8;
		TableLayoutPanel tableLayoutPanel18;
		Panel updateprocesspanel;
		Label label13;
		Label updateprocesslabel;
		TableLayoutPanel tableLayoutPanel19;
		Button btnUpdateSE;
		CheckBox chkSelAll;
		internal Panel panel11;
		internal Label label12;
		ListView lstSearchEngines;
		ColumnHeader columnHeader3;
		internal ToolStrip miniToolStrip;
		TabControl tabEmails;
		TabPage urls;
		TabPage keywords;
		TableLayoutPanel tableLayoutPanel2;
		Panel panel7;
		Panel searching_panel;
		TableLayoutPanel tableLayoutPanel10;
		Label label4;
		Panel panel6;
		Label label3;
		Panel panel13;
		Panel panel14;
		Button btn_pause;
		Button stop_button;
		ToolStripSeparator toolStripSeparator9;
		internal Label label17;
		ImageList imageList1;
		Label Stop_Label;
		TableLayoutPanel tableLayoutPanel16;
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
		private ToolStripMenuItem userDashboardToolStripMenuItem;
		private IContainer components = null;
		

		public MainForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Builds `restDomain`, runs `SettingsOnLoad`, hides the searching row and sets the
		/// language image and activation menu items from global state.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			this.restDomain = new List<string>();
			restDomain.Add("bing.");
			restDomain.Add("yahoo.");
			restDomain.Add("google.");
			restDomain.Add("avg.");
			restDomain.Add("sify.");
			restDomain.Add("search.");
			restDomain.Add("excite.");
			restDomain.Add("ask.");
			restDomain.Add("guruji.");
			restDomain.Add("lycos.");
			restDomain.Add("hispavista.");
			restDomain.Add("aonde.");
			restDomain.Add("aliceadsl.");
			restDomain.Add("yandex.");
			restDomain.Add("uol.");
			restDomain.Add("inicia.");
			restDomain.Add("starmedia.");
			restDomain.Add("mail.ru");
			restDomain.Add("rambler.ru");
			restDomain.Add("nigma.ru");
			restDomain.Add(".ru");
			restDomain.Add("web.de");
			restDomain.Add("virgilio.it");
			restDomain.Add("libero.it");
			restDomain.Add("zoek.nl");
			restDomain.Add("facebook.");
			restDomain.Add("microsoft.");
			restDomain.Add("live.");
			restDomain.Add("schema");
			restDomain.Add("wiki.");
			restDomain.Add("msn.");
			restDomain.Add("discoverbing.");
			restDomain.Add("gmail.");
			restDomain.Add("youtube.");
			restDomain.Add("wikipedia.");
			restDomain.Add("wikimap.");
			restDomain.Add("wikihow.");
			restDomain.Add("twitter.");
			restDomain.Add("adiquity.");
			restDomain.Add("life123.");
			restDomain.Add("w3c.org");
			restDomain.Add("w3.org");
			restDomain.Add("indiainfoline.");
			restDomain.Add("bingj.com");
			SettingsOnLoad();
			tableLayoutPanel16.RightToLeft = RightToLeft.No;
			// Row 3 holds the searching panel; it stays at height 0 until `KeywordSearchMethod`
			// opens it to 41 while a search runs.
			mainTable.RowStyles[3].Height = 0f;


			// A language code not listed here leaves the menu image as it was.
			switch (GlobalVariables.DefaultLanguage)
			{
				case "en":
					tlbLanguage.Image = Resources.english;
					break;
				case "es":
					tlbLanguage.Image = Resources.spanish;
					break;
				case "fr":
					tlbLanguage.Image = Resources.french;
					break;
				case "de":
					tlbLanguage.Image = Resources.german;
					break;
				case "pt":
					tlbLanguage.Image = Resources.portugese;
					break;
				case "hi":
					tlbLanguage.Image = Resources.indian;
					break;
			}

			// Exactly one of Activate and Deactivate is visible, depending on registration.
			if (GlobalVariables.IsRegistered)
			{
				mnuDeactivate.Visible = true;
				mnuActivate.Visible = false;
			}
			else
			{
				mnuDeactivate.Visible = false;
				mnuActivate.Visible = true;
			}

		}

		/// <summary>
		/// Clears the busy flag and restores the idle UI before anything else, then selects the
		/// first search engine only when the list has at least one.
		/// </summary>
		private void SettingsOnLoad()
		{
			GlobalVariables.IsBusy = false;
			whenNotBusy();
			if ((GlobalVariables.IsRegistered ) )
			{ 
				helpActivate.Visible = false;
				tlbActivate.Visible = false;
				helpDeactivate.Visible = true;
			}

			VarSearchType = SearchType.SameDomain;
			GlobalListsClass.FillSearchEngines(ref this.lstSearchEngines);
			if (lstSearchEngines.Items.Count > 0)
			{
				lstSearchEngines.Items[0].Selected = true;
			}
	     	GlobalListsClass.SetBlockedData();
			GlobalListsClass.KeywordsInList();

			ListUniqueOrDuplicate();

		}

		/// <summary>
		/// Hides column 3 and both count labels (width 0) when duplicate emails are kept, and shows
		/// them at 85 and 100 pixels otherwise.
		/// </summary>
		private void ListUniqueOrDuplicate()
		{
			// Column 3 requires at least four columns; any exception skips the remaining lines of
			// the block without notice.
			try
            {
                splResult.Panel2Collapsed = true;
				if (chkDuplicateEmailsURL.Checked)
				{
					emailsAdd_listView.Columns[2].Text = "URL";
					emailsAdd_listView.Columns[3].Width = 0;
					this.email_label.Width = 0;
					this.lblU.Width = 0;
				}
				else
				{
					emailsAdd_listView.Columns[2].Text = "URL";
					emailsAdd_listView.Columns[3].Width = 85;
					this.email_label.Width = 100;
					this.lblU.Width = 100;
				}

			}
			catch { }
		}

		/// <summary>
		/// Messages come from `lstAlertBox` items by index, so the order of that list's items must
		/// not change.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// While `reStart` is set the window closes without asking.
			if (!reStart)
			{
				Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[43].ToString(), lstAlertBox.Items[41].ToString() });
				if (MessageBox.Show(lstAlertBox.Items[2].ToString(), lstAlertBox.Items[3].ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
				{
					// `Environment.Exit` ends the whole process at once, worker threads included,
					// instead of letting the close go on.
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

		/// <summary>
		/// Runs on a background thread and takes its input from the shared download fields.
		/// </summary>
		private void thread1_DoWork(object sender, DoWorkEventArgs e)
		{
			Extract_URLs(ref URLsList, this.DownLoadString, DownLoadURL);
		}

		private void thread2_DoWork(object sender, DoWorkEventArgs e)
		{
			Extract_Emails(this.DownLoadString,DownLoadURL);
		}

		private string GetDomain(string url)
		{
			string result = "";
			try
			{
				result = Regex.Replace(url, @"(https?://)|(www.)", "");
				if (result.IndexOf("/") >= 0)
					result = result.Remove(result.IndexOf("/"));
				int p = 0;
				int q = 0;

				while (true)
				{
					// A dot at index 0 or no dot at all ends the loop.
					q = result.IndexOf(".");
					if (q > 0)
					{
						p = result.IndexOf(".", q + 1);

						if ((p - (q + 1)) > 3)
							result = result.Substring(q + 1);
						else
						{
							break;
						}
					}
					else
					{
						break;
					}
				}
			}
			catch
			{
				result = "";
			}
			return result;
		}

		private void ExtractFunctions()
		{
			
			// Only text with an '@' after its first character is scanned for emails.
			if (this.DownLoadString.IndexOf('@') > 0)
			{
				// `DoEvents` keeps the window painting while this call waits for the worker, so
				// the next page's text can't overwrite `DownLoadString` before the worker has read
				// it.
				this.thread2.RunWorkerAsync();
				while(this.thread2.IsBusy) Application.DoEvents();
			}

			// Cleared after every page, so a later call without new text does nothing.
			this.DownLoadString = "";
		}

		private void StartSearch()
		{
			// A running job keeps its lists, counters and autosave file.
			if (GlobalVariables.IsBusy)
			{
				WaitProcessBusy();
				return;
			}
			
			// The autosave name is set only for registered users with autosave on; if reading the
			// settings throws, the catch leaves `FileName` as it was.
			try
			{
				if (GlobalVariables.IsRegistered)
				{
					if (SettingForm.autoSave)
					{
                        // Date and 24-hour time, so 2026-12-14 14:05:09 gives
                        // "autoSave20261214140509.csv".
                        FileName = SettingForm.location + @"\autoSave" + DateTime.Now.ToString("yyyyMMddHH:mm:ss").Replace(":", "") + ".csv";
					}
				}
			}
		catch{}
			
		    // Resets the queue, counters and status labels for a new job.
		    URLsList.Clear();
			UrlsListwithdiggLevel.Clear();
			urlinQ_label.Text = "0";
			urlscan_label.Text = "0";
			email_label.Text = "0";
			total_emails.Text = "0";
			url_status.Text = "";
			GlobalVariables.StopState = false;
			lstURLsList.Items.Clear();


			btn_pause.BringToFront();
			btnResume.SendToBack();
			btn_pause.Visible = true;
			btnResume.Visible = false;
			
			// Thread counts start at zero and are set below only for the tab that is selected.
			searchEnginesCount = false;
			NumThreads = 0;
			numBusy = 0;
			urlCtr = 0;
			// Same column and label widths as in `ListUniqueOrDuplicate`, applied again because
			// the checkbox may have changed since load.
			if (chkDuplicateEmailsURL.Checked)
			{
				emailsAdd_listView.Columns[3].Width = 0;
				this.email_label.Width = 0;
				this.lblU.Width = 0;
			}
			else
			{
				emailsAdd_listView.Columns[3].Width = 85;
				this.email_label.Width = 100;
				this.lblU.Width = 100;
			}
			if (!GlobalVariables.IsBusy)
			{
				// `res` stays None when the email list is already empty, so existing rows are
				// cleared only if the user answers Yes.
				DialogResult res = DialogResult.None;
				if (emailsAdd_listView.Items.Count > 0)
				{
					Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[43].ToString(), lstAlertBox.Items[41].ToString() });
					res = MessageBox.Show(lstAlertBox.Items[9].ToString(), lstAlertBox.Items[5].ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				}
				else
				{
					this.EmailsList.Clear();
					GlobalListsClass.TempEmailList.Clear();
				}

				if (res == DialogResult.Yes)
				{
					emailsAdd_listView.Items.Clear();
					EmailsList.Clear();
					GlobalListsClass.TempEmailList.Clear();
					this.email_label.Text = "0";
					this.total_emails.Text = "0";
					url_status.Text = "";
				}
				// The new autosave file takes the rows that this search adds.
				saveCounter = emailsAdd_listView.Items.Count;

                URLsList.Clear();
				urlinQ_label.Text = "0";
				urlscan_label.Text = "0";

				// The mode is chosen by the tab's Name. Thread counts are set before validation,
				// so a failed check still leaves them changed.
				if (tabEmails.SelectedTab.Name == "keywords")
				{
					NumThreads = (int)processCountSE.Value;
					numBusy = (int)processCountSE.Value;

					if (lstSearchEngines.CheckedItems.Count == 0)
					{
						Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[42].ToString() });
						MessageBox.Show(lstAlertBox.Items[20].ToString(), lstAlertBox.Items[27].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else if (lstKeyWords.Items.Count == 0 && txtKeyWords.Text == "")
					{
						Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[46].ToString() });
						MessageBox.Show(lstAlertBox.Items[12].ToString(), lstAlertBox.Items[16].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						// Keywords are added to the list before the thread starts, because
						// `GetCompanyURLs` reads them from `lstKeyWords`.
						addKeysToList();
						startTime = DateTime.Now;
						this.timer1.Enabled = true;
						VarSearchType = SearchType.SameDomain;
						// The search runs off the UI thread, so every control change inside it
						// goes through `Invoke`.
						MainThread = new Thread(new ThreadStart(KeywordSearchMethod));
						MainThread.Start();
					}
				}
				else if (tabEmails.SelectedTab.Name == "urls")
				{
					NumThreads = (int)processCountURL.Value;
					numBusy = (int)processCountURL.Value;

					if (urls_listBox.Items.Count == 0)
					{
						Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[42].ToString() });
						MessageBox.Show(lstAlertBox.Items[14].ToString(), lstAlertBox.Items[15].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						startTime = DateTime.Now;
						this.timer1.Enabled = true;
						// The status label shows the first queued URL, so this branch needs a
						// non-empty list, which the check above ensures.
						url_status.Text = urls_listBox.Items[0].Text;
						MainThread = new Thread(new ThreadStart(URLSearchMethod));
						MainThread.Start();
					}
				}
            }
			else
				WaitProcessBusy();
		}

		/// <summary>
		/// Cuts `leng` characters from the end of each keyword, so "shoes" with `leng` 2 gives
		/// "sho". A `leng` equal to a keyword's length gives "", and a larger one makes `Substring`
		/// throw.
		/// </summary>
		private List<string> getkeywordlist(List<string> KeywordList, int leng)
		{
			List<string> keywordslist = new List<string>();
			foreach (string keyword in KeywordList)
			{
				string newkeyword = keyword.Substring(0, keyword.Length - leng);
				keywordslist.Add(newkeyword);
			}
			return keywordslist;
		}

		/// <summary>
		/// Runs on `MainThread`. It marks the form busy, shows the searching panel, fetches the
		/// search-engine result pages and then crawls `URLsList` for `GlobalListsClass.DiggLevel`
		/// levels plus one final pass, before restoring the idle UI.
		/// </summary>
		private void KeywordSearchMethod()
		{
			main_domain = "";
			GlobalVariables.IsBusy = true;
			whenBusy();
			URLsList.Clear();
			this.searching_panel.Invoke((MethodInvoker)delegate
			{
				this.mainTable.RowStyles[3].Height = 41f;
				this.splResult.Panel2Collapsed = false;
				this.lstSearchEngines.Enabled = false;
				this.searching_panel.Visible = true;
				this.stop_button.Visible = true;
				this.tlbSearchEmails.Enabled = false;
			});

			int level = 0;
			int urlCount = 0;
			DownLoadString = "";
			GetCompanyURLs();
			urlCount = URLsList.Count;

			// A stop requested before the crawl starts skips all crawling and goes straight to
			// cleanup.
			if (GlobalVariables.StopState)
			{

			}
            else
            {
				bool stopped = false;
				// This loop only ends through URLExecute moving urlIndex forward via ref, or
				// through a stop request. Nothing else here changes urlIndex.
				while (urlIndex < urlCount)
				{

					// A stop seen before the call leaves `stopped` false. The level loop and the
					// final pass both check `StopState` first, so nothing more is fetched.
					if (GlobalVariables.StopState)
					{
						break;
					}
					URLExecute(ref urlIndex, URLsList, urlCount);
					if (GlobalVariables.StopState)
					{
						stopped = true;
						break;
					}
				}
				if (!stopped)
				{
					level = 0;
					this.CompanyUrls.Clear();
					for (; level < GlobalListsClass.DiggLevel; level++)
					{
						if (GlobalVariables.StopState)
						{
							break;
						}
						// Re-read at every level so URLs appended during the previous level are
						// crawled next. urlIndex carries on from where the previous level stopped.
						urlCount = this.URLsList.Count;
						while (urlIndex < urlCount)
						{
							if (GlobalVariables.StopState)
							{
								stopped = true;
								break;
							}
							URLExecute(ref urlIndex, URLsList, urlCount);
						}
						if (stopped)
						{
							break;
						}
					}
					// Final pass over URLs appended during the last level.
					if (!stopped)
					{
						urlCount = this.URLsList.Count;
						while (urlIndex < urlCount)
						{
							if (GlobalVariables.StopState)
							{
								break;
							}
							URLExecute(ref urlIndex, URLsList, urlCount);
						}
					}
				}
			}
			// Drops the last page's text once crawling ends.
			DownLoadString = null;

			// The busy flag is cleared before the UI is reset, so the form is free for a new
			// search even if the `Invoke` below fails.
			GlobalVariables.IsBusy = false; whenNotBusy();
			// `Invoke` throws once the form's handle is gone, for example after the window closes
			// mid-search; the catch lets the thread end quietly.
			try
			{
				this.searching_panel.Invoke((MethodInvoker)delegate
				{
					this.mainTable.RowStyles[3].Height = 0f;
					this.splResult.Panel2Collapsed = true;
					this.Stop_Label.Visible = false;
					this.searching_panel.Visible = false;
					this.stop_button.Visible = false;
					this.tlbSearchEmails.Enabled = true;
					this.lstSearchEngines.Enabled = true;
					URLsList.Clear();
					urlinQ_label.Text = "0";
				});
			}
			catch
			{
			}
			try
			{
				this.searching_panel.Invoke((MethodInvoker)delegate
				{
					timer1.Enabled = false;
					timer1.Stop();
					// Closing is done here, on the UI thread, after the timer is stopped.
					if (GlobalVariables.ExitState) this.Close();
				});

			}
			catch{}


		}

		/// <summary>
		/// Reads the checked engines and the keywords on the UI thread, builds five query URLs per
		/// engine and keyword, fetches them through `URLExecute`, and then reorders the gathered
		/// URLs by how much of the keyword they contain.
		/// </summary>
		private void GetCompanyURLs()
		{
			List<string> keyWordsQuery = new List<string>();
			string Query = "";
			
			this.urlAddURL_button.Invoke((MethodInvoker)delegate
			{
				SearchEngines = new List<string>();
				foreach (ListViewItem item in this.lstSearchEngines.CheckedItems)
				{

					if (GlobalVariables.StopState)
					{
						break;
					}
					SearchEngines.Add(item.Name);
				}

				foreach (ListViewItem item in this.lstKeyWords.Items)
				{
					if (GlobalVariables.StopState)
					{
						break;
					}
					// "shoes & bags" becomes "shoes+&+bags" and then "shoes+and+bags". `Query` is
					// overwritten on each item, so after the loop it holds only the last keyword.
					Query = item.Name.Trim().Replace(" ","+");
					Query = Query.Replace("&", "and");
					keyWordsQuery.Add(Query);
				}

			});
			SearchEngineUrls = new List<string>();
			CompanyUrls = new List<string>();
			int count;

			try
			{
				// Each checked engine name is a subkey of HKCU\software\sengines. A URL is value
				// s0 plus the keyword plus one of s1 to s5, so 2 engines with 3 keywords give 30
				// URLs. A missing value reads as "".
				RegistryKey key = Registry.CurrentUser;
				key = key.OpenSubKey(@"software\sengines");
				if (key != null)
				{


					foreach (string item in SearchEngines)
					{
						if (GlobalVariables.StopState)
						{
							break;
						}
						RegistryKey Searchkey = key.OpenSubKey(item);
						if (Searchkey != null)
						{
							foreach (string keyword in keyWordsQuery)
							{
								SearchEngineUrls.Add(Searchkey.GetValue("s0", "").ToString()
								+ keyword + Searchkey.GetValue("s1", "").ToString());

								SearchEngineUrls.Add(Searchkey.GetValue("s0", "").ToString()
								+ keyword + Searchkey.GetValue("s2", "").ToString());

								SearchEngineUrls.Add(Searchkey.GetValue("s0", "").ToString()
								+ keyword + Searchkey.GetValue("s3", "").ToString());

								SearchEngineUrls.Add(Searchkey.GetValue("s0", "").ToString()
								+ keyword + Searchkey.GetValue("s4", "").ToString());

								SearchEngineUrls.Add(Searchkey.GetValue("s0", "").ToString()
								+ keyword + Searchkey.GetValue("s5", "").ToString());
							}
							Searchkey.Close();
						}
					}

					key.Close();
				}
			}
			catch
			{
			}

			count = SearchEngineUrls.Count;
			searchEnginesCount = true;
			URLExecute(ref urlIndex, SearchEngineUrls, count);

			// Terms come only from the last keyword's '+'-separated words. An empty `Query` still
			// yields one "" term.
			string[] keyWordSplit = Query.Split('+');
			// Same list object as `URLsList`, so the removals below empty the old queue.
			List<string> CompanyUrlnames = URLsList;
			List<string> searchTerms = new List<string>();

			foreach (string keyword in keyWordSplit)
			{
				if (GlobalVariables.StopState)
				{
					break;
				}
				searchTerms.Add(keyword);
			}
			List<string> keywordslist = new List<string>();
			List<string> validlinks = new List<string>();
			int keyLength = 0;
			// Each round shortens every term by one more character and moves the URLs containing
			// any shortened term, so URLs matching whole words come first. When the shortest term
			// reaches "", which every string contains, all remaining URLs move and the loop ends.
			// A stop before any term is added skips the loop and leaves an empty result.
			while (CompanyUrlnames.Count > 0 && searchTerms.Count > 0)
			{
				keywordslist.Clear();
				keywordslist = getkeywordlist(searchTerms, keyLength);
				keyLength++;
				try
				{
					for (int i = 0; i < CompanyUrlnames.Count; i++)
					{
						foreach (string keyword in keywordslist)
						{
							if (CompanyUrlnames[i].Contains(keyword))
							{
								validlinks.Add(CompanyUrlnames[i]);
								CompanyUrlnames.RemoveAt(i);
								// The index steps back because `RemoveAt` shifts the next item
								// into slot `i`.
								i--;
								break;
							}
						}
					}
				}
				catch { }
			}

			// Replaces the queue with the reordered list, which `KeywordSearchMethod` then counts
			// and crawls.
			URLsList = validlinks;

		}
	}
}
