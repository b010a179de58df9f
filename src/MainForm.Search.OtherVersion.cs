/*
 * Crawls the addresses listed in the form, spreading each batch over thread-pool workers, then
 * restores the controls and can save the found addresses to a CSV file. URLSearchMethod feeds
 * batches to URLExecute. URLExecute sizes the worker count, builds one page source, URL extractor,
 * email extractor and ManualResetEvent per worker, queues DoWork and waits on all the events.
 * Extract_URLs and Extract_Emails turn page text into queued links and list rows, filtered by
 * IsURLValid and IsEmailValid against the global block and must-include lists.
 * GlobalVariables.IsBusy and StopState, URLsList and the form controls are shared across threads,
 * and controls are reached through Invoke. callForStop closes every run and ends by aborting
 * MainThread.
 */
#define Release

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Text.RegularExpressions;
using System.Threading;
using System.IO;

namespace Website_Emails_Extractor
{
    public partial class MainForm : Form
    {
        #region Variable and Functions

        #region URLSearchMethod
        /// <summary>
        /// Drives one whole run. It only touches controls through Invoke, so it can run off the UI
        /// thread. SameWebpage runs all listed addresses as one batch. The other modes crawl each
        /// listed address on its own, for up to GlobalListsClass.DiggLevel passes. Every path,
        /// including a stop, reaches callForStop at the end.
        /// </summary>
        private void URLSearchMethod()
        {
            // IsBusy is set before whenBusy, so the radio-button handlers, ClearList and
            // DeleteURLs refuse changes while the run lasts.
            GlobalVariables.IsBusy = true;

            whenBusy();

            // Both lists are emptied so a previous run's queue, and the mainUrlList seen-set used
            // by SameDomain filtering, don't carry over.
            URLsList.Clear();
            mainUrlList.Clear();
            searching_panel.Invoke(new MethodInvoker(() => searching_panel.Visible = true));

            int index = 0;

            int num_Urls_processed = 0;

            DownLoadString = "";

            main_domain = "";

            int count = 0;

            if (VarSearchType == SearchType.SameWebpage)
            {
                // ListView items are read inside Invoke because they belong to the UI thread.
                urls_listBox.Invoke(new MethodInvoker(() => { foreach (ListViewItem item in urls_listBox.Items) URLsList.Add(item.Text); })); 
                // URLsList now holds every listed address, and the loop below runs them.
                count = URLsList.Count;
                
                // The progress bar maximum is the number of listed addresses; callForStop later
                // reports the bar's value as the scanned count.
                statusStrip1.Invoke(new MethodInvoker(() =>toolStripProgressBar1.Maximum = count));

                index = 0;

                // URLExecute moves index to count, or back to 0 once when searchEnginesCount is
                // set. With count 5, index goes 0 to 5 and the loop ends after one call.
                while (index < count)
                {
                    URLExecute(ref index
                                    , URLsList
                               , count
                                    );

                    // StopState is checked only between calls, so a stop takes effect when the
                    // current batch has returned.
                    if (GlobalVariables.StopState)
                        break;
                }

            }
            else
            {//Same domain and whole web

                int i = 0;

                int tUrl = 0; 
                string tItem = "";

                #region Extraction phase for same domain and whole web
                //take the number of urls in the Url's listView
                urls_listBox.Invoke(new MethodInvoker(()=>tUrl =urls_listBox.Items.Count));

                // The delegate is built once and reused. It captures the variables i and tItem
                // themselves, not copies, so each Invoke reads the item at the current i into
                // tItem.
                MethodInvoker mi = null;
             
                for (i = 0; i < tUrl; i++)
                {
                    URLsList.Clear(); //1. first clear the list.
                    urls_listBox.Invoke(mi ?? (mi = new MethodInvoker(() => tItem = urls_listBox.Items[i].Text))); //2. read the i-th url of the listView
                    URLsList.Add(tItem); //3. add the i-th url as the only item to process
                    index = 0;

                    count = URLsList.Count;

                    num_Urls_processed = 0;

                    main_domain = "";

                    main_domain = System.Text.RegularExpressions.Regex.Match(tItem, @"(https?://)([\w\-\.]+)").Value;
                    main_domain = System.Text.RegularExpressions.Regex.Replace(main_domain, @"https?://", "");

                    for (int j = main_domain.LastIndexOf(".") ; j > 0; j = main_domain.LastIndexOf("."))
                    {
                        // The left side is the number of characters after the last dot.
                        if ((main_domain.Length - (j + 1)) <= 3)
                            main_domain = main_domain.Substring(0, j);
                        else
                        {
                            main_domain = main_domain.Substring(j + 1);
                            break;
                        }
                    }

                    // Each pass runs whatever is in URLsList at the time. 200000 entries is a hard
                    // cap on the queue.
                    for (; num_Urls_processed < GlobalListsClass.DiggLevel; num_Urls_processed++)
                    {
                        if (URLsList.Count >= 200000)
                            break;
                        // count is a snapshot taken before the batch runs, and URLExecute receives
                        // it as the batch size.
                        count = URLsList.Count;

                        while (index < count)
                        {

                            // An empty or capped queue ends the batch loop instead of calling
                            // URLExecute.
                            if (URLsList.Count < 200000 && URLsList.Count != 0)
                                URLExecute(ref index
                                                , URLsList
                                          , count
                                               );

                            else
                                break;

                            // The goto skips any remaining listed addresses and passes, and goes
                            // straight to callForStop.
                            if (GlobalVariables.StopState)
                                goto EXIT_LOOP_BIGDATA;
                        }

                        // URLExecute clears URLsList before it returns, so the passes end here
                        // unless the list has been refilled.
                        if (URLsList.Count == 0)
                            break;

                    }
          
                    // This last drain calls URLExecute only while index is below the current list
                    // size.
                    count = URLsList.Count;

                    while (index < count)
                        URLExecute(ref index
                                    , URLsList
                                     , count
                                      );   
         
                }
                #endregion

            }
        
            // Reached both when all addresses finish and from the stop goto.
            EXIT_LOOP_BIGDATA: //goto here when the process is stopped
            
            callForStop();

        }
        #endregion

        #region callStop
        /// <summary>
        /// Ends a run. It clears DownLoadString, releases the busy state, hides the searching panel
        /// and stops timer1. It then refreshes the counters and auto-saves on the UI thread, and
        /// aborts MainThread last. It is called from URLSearchMethod, from URLExecute when waiting
        /// fails, and from stopAllThread.
        /// </summary>
        private void callForStop()
        {
            //The whole process is completed
            DownLoadString = null;

            // IsBusy is cleared before the controls are re-enabled, so a handler fired by
            // re-enabling already sees the form as idle.
            GlobalVariables.IsBusy = false;
            whenNotBusy();
            
            searching_panel.Invoke(new MethodInvoker(() => searching_panel.Visible = false)); 
    
            timer1.Enabled = false;
            timer1.Stop();            

            // The block runs on the UI thread. The inner statusStrip1.Invoke is then already on
            // the owning thread, and Control.Invoke runs its delegate directly.
            this.Invoke(new MethodInvoker(() =>
            {
                //update the number scanned
                urlscan_label.Text = (statusStrip1.Invoke(new Func<int>
                                              (() => toolStripProgressBar1.Value)))
                                              .ToString();

                //update the number of email contacts found
                email_label.Text = (emailsAdd_listView.Items.Count).ToString();

                #region Auto Save Result
                // Auto-save writes Reports\ResultN.csv, where N is URLsCount + 1. With URLsCount 0
                // the file is Result1.csv, and the next saved run writes Result2.csv. Nothing is
                // saved when the email list is empty.
                if (GlobalVariables.AutoSave)
                {
                    if (emailsAdd_listView.Items.Count > 0)
                    {
                        try
                        {
                            // If the Reports folder can't be checked or created under appData, the
                            // catch creates it under safeDirectoryPath instead.
                            if (!Directory.Exists(GlobalClass.appData + "\\Reports"))
                                Directory.CreateDirectory(GlobalClass.appData + "\\Reports");
                        }
                        catch
                        {
                            if (!Directory.Exists(GlobalClass.safeDirectoryPath + "\\Reports"))
                                Directory.CreateDirectory(GlobalClass.safeDirectoryPath + "\\Reports");
                        }
                    }
                    string tmpFileName = "";
                    try
                    {
                        // First attempt under appData; a throw from building the path or saving
                        // switches to safeDirectoryPath.
                        tmpFileName = GlobalClass.appData + "\\Reports\\Result" + (URLsCount + 1) + ".csv";
                        if (emailsAdd_listView.Items.Count > 0)
                            EmailExtractor.FileOp.SaveInCSV(tmpFileName, emailsAdd_listView);
                    }
                    catch
                    {
                        tmpFileName = GlobalClass.safeDirectoryPath + "\\Reports\\Result" + (URLsCount + 1) + ".csv";
                        if (emailsAdd_listView.Items.Count > 0)
                            EmailExtractor.FileOp.SaveInCSV(tmpFileName, emailsAdd_listView);
                    }
                    // If no file exists at the chosen path afterwards, the save is repeated under
                    // safeDirectoryPath.
                    if (!File.Exists(tmpFileName))
                    {
                        tmpFileName = GlobalClass.safeDirectoryPath + "\\Reports\\Result" + (URLsCount + 1) + ".csv";
                        if (emailsAdd_listView.Items.Count > 0)
                            EmailExtractor.FileOp.SaveInCSV(tmpFileName, emailsAdd_listView);
                    }
                    // The counter advances whenever AutoSave is on, even when nothing was written.
                    URLsCount++;
                }
                #endregion
            }));

            // Aborting MainThread is the final step, after the UI update and save have completed
            // inside the synchronous Invoke.
            MainThread.Abort();
          
        }
        #endregion

        #region Extract_URLs
     
        /// <summary>
        /// Adds candidate links from page text to UrlQueue in three stages. First, absolute
        /// http/https/www URLs are taken, but only in WholeWeb and SameDomain mode. Next come
        /// relative href values in double and single quotes. Last come bare
        /// .jsp/.asp/.aspx/.htm/.html names, which are resolved against GlobalURL in every mode.
        /// Every candidate must pass IsURLValid, contain no "posting" and no restDomain entry, and
        /// not be queued already. Any exception is swallowed, keeping what was added so far.
        /// </summary>
        private void Extract_URLs(ref List<string> UrlQueue, string PageDownload, string GlobalURL)
        {
            try
            {
                MatchCollection mc;

                string ss;

                Match m;

                mc = Regex.Matches(PageDownload, @"(https?://|www\.)([\w-]+\.)+[_\w-]+([_\w\-\./\%\&\=\+\?\!\#\;\,]*)", RegexOptions.IgnoreCase);


                // The same matches are cut from the text so the href and file-name scans below
                // can't pick up pieces of them again.
                PageDownload = Regex.Replace(PageDownload, @"(https?://|www\.)([\w-]+\.)+[_\w-]+([_\w\-\./\%\&\=\+\?\!\#\;\,]*)", "", RegexOptions.IgnoreCase);

                ss = "";

                if (VarSearchType == SearchType.WholeWeb)
                    foreach (Match match in mc)
                    {
                        ss = match.Value;

                        // chkRest is a field, so it is reset for each candidate before the
                        // restDomain check.
                        chkRest = false;

                        // IsURLValid runs first because it can strip a trailing slash through ref.
                        // The "posting" and duplicate checks then see the normalized form.
                        if (IsURLValid(ref ss) 
                            && ss.IndexOf("posting")<0 
                                && !UrlQueue.Contains(ss))
                        {
                            // A candidate containing any restDomain entry as a substring is
                            // rejected.
                            foreach (string restd in restDomain)
                            {
                                string tmpStr = restd;

                                if (ss.Contains(tmpStr))
                                {
                                    chkRest = true;
                                    break;
                                }
                            }

                            if (!chkRest)
                                UrlQueue.Add(ss);
                        }
                    }

                else if (VarSearchType == SearchType.SameDomain)
                    foreach (Match match in mc)
                    {
                        ss = match.Value;

                        chkRest = false;

                        if (IsURLValid(ref ss)
                            && ss.ToLower().IndexOf(main_domain.ToLower() + ".") > 0)
                            if (!UrlQueue.Contains(ss) 
                                && ss.IndexOf("posting") < 0
                                    && !mainUrlList.Contains(ss))
                            {
                                foreach (string restd in restDomain)
                                {
                                    string tmpStr = restd;

                                    if (ss.Contains(tmpStr))
                                    {
                                        chkRest = true;
                                        break;
                                    }
                                }

                                if (!chkRest)
                                {
                                    UrlQueue.Add(ss);
                                    mainUrlList.Add(ss);
                                }
                            }
                    }

                chkRest = false;

                mc = null;
       
                // The match keeps the href=" prefix; it is stripped later in the resolution loop.
                mc = Regex.Matches(PageDownload, "(href\\=" + '"' + ")([_\\w\\-\\./]+)+[_\\w-]+([_\\w\\-\\./\\%\\&\\=\\+\\?\\!\\#\\;\\,]*)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            
                // Removing these matches keeps the bare file-name scan at the end from finding the
                // same names a second time.
                PageDownload = Regex.Replace(PageDownload, "(href\\=" + '"' + ")([_\\w\\-\\./]+)+[_\\w-]+([_\\w\\-\\./\\%\\&\\=\\+\\?\\!\\#\\;\\,]*)", "", RegexOptions.IgnoreCase);


                List<string> tmpList = new List<string>();

                       
                // tmpList holds unique raw matches in page order. Matches containing "index" after
                // their first character are also put at the front, so they are resolved first.
                // Repeats are caught by the UrlQueue.Contains check later.
                foreach (Match match in mc)
                {
                    ss = match.Value;

                    if (!tmpList.Contains(ss))
                       tmpList.Add(ss);

                    if (ss.IndexOf("index") > 0)
                        tmpList.Insert(0, ss);
                }

                mc = null;

                mc = Regex.Matches(PageDownload, "(href\\=')([_\\w\\-\\./]+)+[_\\w-]+([_\\w\\-\\./\\%\\&\\=\\+\\?\\!\\#\\;\\,]*)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);


                PageDownload = Regex.Replace(PageDownload, "(href\\=')([_\\w\\-\\./]+)+[_\\w-]+([_\\w\\-\\./\\%\\&\\=\\+\\?\\!\\#\\;\\,]*)", "", RegexOptions.IgnoreCase);


                foreach (Match match in mc)
                {
                    ss = match.Value;

                    if (!tmpList.Contains(ss))
                        tmpList.Add(ss);

                }

                mc = null;


                // Finds bare page names such as "contact.html" left in the text after the URL and
                // href matches have been removed.
                mc = Regex.Matches(PageDownload, @"[_a-zA-Z0-9]+\.(jsp|aspx?|html?)");

                foreach (Match match in mc)
                {
                    ss = match.Value;

                    if (!tmpList.Contains(ss))
                        tmpList.Add(ss);
                }

                mc = null;

                string tempstr = "", tmpLink = "", mTmpStr="";

                // Resolves each raw link into an absolute URL. The loop stops early when a stop is
                // requested.
                foreach (string s in tmpList)
                {
                    mTmpStr = s;

                    chkRest = false;

                    if (GlobalVariables.StopState)
                        break;

                    tmpLink = "";

                    tempstr = Regex.Replace(mTmpStr, "href\\=" + '"', "", RegexOptions.IgnoreCase);
                    tempstr = Regex.Replace(tempstr, "href\\='", "", RegexOptions.IgnoreCase);

                    tmpLink = GlobalURL;

                    if (tmpLink.EndsWith("/"))
                        tmpLink = tmpLink.Remove(tmpLink.LastIndexOf("/"));
                    
                    else if (tmpLink.StartsWith("https://"))
                    {
                        if ((tmpLink.IndexOf("/", 9) > 0) && (tmpLink.Substring(tmpLink.LastIndexOf("/")).IndexOf(".") > 0))
                            tmpLink = tmpLink.Remove(tmpLink.LastIndexOf("/"));
                    }

                    else if (tmpLink.StartsWith("http://"))
                    {
                        if ((tmpLink.IndexOf("/", 8) > 0) && (tmpLink.Substring(tmpLink.LastIndexOf("/")).IndexOf(".") > 0))
                            tmpLink = tmpLink.Remove(tmpLink.LastIndexOf("/"));
                    }

                    else if ((tmpLink.IndexOf("/") > 0) && (tmpLink.Substring(tmpLink.LastIndexOf("/")).IndexOf(".") > 0))
                        tmpLink = tmpLink.Remove(tmpLink.LastIndexOf("/"));

                    if (tempstr.StartsWith(".") || tempstr.StartsWith("/"))
                    {
                        int dot = 0;

                        while (tempstr.StartsWith(".") || tempstr.StartsWith("/"))
                        {
                            if (tempstr.StartsWith("../"))
                            {
                                dot += 1;

                                tempstr = tempstr.Remove(0, 3);

                                continue;
                            }

                            else if (tempstr.StartsWith("./"))
                            {
                                tempstr = tempstr.Remove(0, 2);

                                continue;
                            }

                            else if (tempstr.StartsWith("/"))
                            {
                                //only local host

                                if (tmpLink.StartsWith("https://"))
                                {
                                    if (tmpLink.IndexOf("/", 9) > 0)
                                        tmpLink = tmpLink.Remove(tmpLink.IndexOf("/", 9));
                                }

                                else if (tmpLink.StartsWith("http://"))
                                {
                                    if (tmpLink.IndexOf("/", 8) > 0)
                                        tmpLink = tmpLink.Remove(tmpLink.IndexOf("/", 8));
                                }

                                else if (tmpLink.IndexOf("/", 0) > 0)
                                    tmpLink = tmpLink.Remove(tmpLink.IndexOf("/"));

                                tempstr = tempstr.Substring(1);

                                continue;
                            }

                            // Other leading dots are dropped one character at a time.
                            tempstr = tempstr.Substring(1);
                        }

                        while (dot > 0)
                        {
                            if (tmpLink.StartsWith("https://"))
                            {
                                if (tmpLink.IndexOf("/", 9) > 0)
                                    tmpLink = tmpLink.Remove(tmpLink.LastIndexOf("/"));
                            }

                            else if (tmpLink.StartsWith("http://"))
                            {
                                if (tmpLink.IndexOf("/", 8) > 0)
                                    tmpLink = tmpLink.Remove(tmpLink.LastIndexOf("/"));
                            }

                            else if (tmpLink.IndexOf("/", 0) > 0)
                                tmpLink = tmpLink.Remove(tmpLink.LastIndexOf("/"));

                            dot--;
                        }
                    }

                    tmpLink = tmpLink + "/" + tempstr;

                    // This path also rejects "mailto" links, which the absolute-URL stage does not
                    // test for.
                    if (IsURLValid(ref tmpLink) 
                        && tmpLink.IndexOf("mailto") < 0
                            && tmpLink.IndexOf("posting")<0)
                        if (!UrlQueue.Contains(tmpLink))
                        {
                            
                            foreach (string restd in restDomain)
                            {
                                string tmpStr = restd;

                                if (tmpLink.Contains(tmpStr))
                                {
                                    chkRest = true;
                                    break;
                                }
                            }
                            
                            if(!chkRest)
                              UrlQueue.Add(tmpLink);
                        }
                }

                tmpList = null;
            }
            catch { }
        }
        #endregion

        #region Extract_Emails
        /// <summary>
        /// Runs the pattern field over the page text and lowercases each match. Matches that pass
        /// BlockEmail_List and MustEmail_List go into EmailsList and get a list row of address and
        /// page URL. Every match, filtered or not, is kept in TempEmailList.
        /// </summary>
        private void Extract_Emails(string Download, string url)
        {
            MatchCollection m;

            MethodInvoker tmpMI = null;

            // i is fixed at the row count when the method starts. Every row from this page is
            // inserted at that position, so with i = 3 and matches a then b, b ends at 3 and a at
            // 4.
            int i = emailsAdd_listView.Items.Count;

            string temp_s = "";

            try
            {
                if (Download.Length > 0)
                {
                    m = Regex.Matches(Download, pattern);

                    foreach (Match mc in m)
                    {

                        temp_s = mc.Value.ToLower();

                        if (IsEmailValid(temp_s
                                            , GlobalListsClass.BlockEmail_List
                                               , GlobalListsClass.MustEmail_List))
                        {
                            EmailsList.Add(temp_s);
                            // The cached delegate captures the variable temp_s, and Invoke is
                            // synchronous, so each call shows the current match.
                            emailsAdd_listView.Invoke(tmpMI ?? (tmpMI = new MethodInvoker(() =>
                            {
                                ListViewItem lvi = new ListViewItem();
                                lvi.Text = temp_s;
                                lvi.SubItems.Add(url);
                                emailsAdd_listView.Items.Insert(i, lvi);
                            })));
                        }

                        // TempEmailList keeps the first URL seen for each address. It includes
                        // addresses the filter rejected, so FilterEmailsMethod can later rebuild
                        // the list under other rules.
                        if (!GlobalListsClass.TempEmailList.ContainsKey(temp_s))
                            GlobalListsClass.TempEmailList.Add(temp_s, url);
                    }
                }
            }

            catch { }

            Download = null;

        }
        #endregion

        #region FilterEmailsMethod

        /// <summary>
        /// Rebuilds emailsAdd_listView from TempEmailList. With both Temp_MustEmails and
        /// Temp_MustNotEmails empty, every stored address is shown. Otherwise IsEmailValid applies
        /// Temp_MustNotEmails as the block list and Temp_MustEmails as the must list. EmailsList is
        /// replaced by an empty list and is not refilled here.
        /// </summary>
        private void FilterEmailsMethod()
        {
            MethodInvoker clearMethodInvoker=null;
            try
            {

                string url = "";

                int i = 0;

                EmailsList = new List<string>();

                emailsAdd_listView.Invoke(clearMethodInvoker ?? (clearMethodInvoker = new MethodInvoker(() =>
                emailsAdd_listView.Items.Clear())));

                int c = GlobalListsClass.TempEmailList.Count;


                // i stays 0, so each row is inserted at the top and the list shows the reverse of
                // the dictionary's enumeration order.
                i = 0;

                // The else-if condition is the exact complement, so exactly one branch runs.
                if (GlobalListsClass.Temp_MustEmails.Count == 0 && GlobalListsClass.Temp_MustNotEmails.Count == 0)
                {
                    foreach (string str in GlobalListsClass.TempEmailList.Keys)
                    {
                        string email = str;

                        url = GlobalListsClass.TempEmailList[str];


                        // email is a fresh local for each loop pass. url is shared, but Invoke is
                        // synchronous, so the row gets the current value.
                        emailsAdd_listView.Invoke(new MethodInvoker(() =>
                        {
                            ListViewItem lvi = new ListViewItem();
                            lvi.Text = email;
                            lvi.SubItems.Add(url);
                            emailsAdd_listView.Items.Insert(i, lvi);

                        }));

                    }
                }

                else if (GlobalListsClass.Temp_MustEmails.Count > 0 || GlobalListsClass.Temp_MustNotEmails.Count > 0)
                {
                    foreach (string str in GlobalListsClass.TempEmailList.Keys)
                    {
                        MethodInvoker mi = null;

                        string email = str;

                        url = GlobalListsClass.TempEmailList[email];

                        if (IsEmailValid(email, GlobalListsClass.Temp_MustNotEmails, GlobalListsClass.Temp_MustEmails))
                        {
                            emailsAdd_listView.Invoke(mi ?? (mi = new MethodInvoker(() =>
                            {
                                ListViewItem lvi = new ListViewItem();
                                lvi.Text = email;
                                lvi.SubItems.Add(url);
                                emailsAdd_listView.Items.Insert(i, lvi);
                            })));

                        }


                    }
                }
            }
       
            catch
            {
                // The busy state is reset only when an exception escapes; the normal path leaves
                // IsBusy untouched.
                GlobalVariables.IsBusy = false;

                whenNotBusy();
            }
        }
        #endregion

        #region filter_thread_DoWork
        /* Get all emails in storage */
        private void filter_thread_DoWork(object sender, DoWorkEventArgs e)
        {
            // As a BackgroundWorker DoWork handler this runs on a worker thread, which is why
            // FilterEmailsMethod touches the list view only through Invoke.
            FilterEmailsMethod();
        }
        #endregion

        #region buy_button_Click
        private void buy_button_Click(object sender, EventArgs e)
        {
            BUY();
        }
        #endregion

        #region BUY
        /// <summary>
        /// Shows the registration form. Only if GlobalVariables.IsRegistered is true afterwards are
        /// the activate items hidden and the deactivate items shown.
        /// </summary>
        private void BUY()
        {

            GlobalClass.ShowRegistrationForm();

            if (GlobalVariables.IsRegistered)
            {
                mnuActivate.Visible = false;
                mnuDeactivate.Visible = true;

                helpActivate.Visible = false;
                tlbActivate.Visible = false;
                helpDeactivate.Visible = true;
            }

        }
        #endregion

        #region ClearList
        /// <summary>
        /// Works only while idle. It asks for confirmation only when lstTarget has items, and on
        /// Yes clears that list and the shared result stores and zeroes the counters. finally
        /// releases the busy state even if the dialog or clearing throws.
        /// </summary>
        private void ClearList(string msg, string title, ListView lstTarget)
        {
            if (!GlobalVariables.IsBusy)
            {
                try
                {
                    GlobalVariables.IsBusy = true;

                    whenBusy();

                    if (lstTarget.Items.Count > 0 && MessageBox.Show(msg, title, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        lstTarget.Items.Clear();
                        // The stores are emptied along with the visible list, so
                        // FilterEmailsMethod has nothing left to rebuild afterwards.
                        EmailsList.Clear();
                        GlobalListsClass.TempEmailList.Clear();
                        URLsList.Clear();
                        UrlsListwithdiggLevel.Clear();
                        urlinQ_label.Text = "0";
                        urlscan_label.Text = "0";
                        email_label.Text = "0";
                        total_emails.Text = "0";

                    }
                }

                finally
                {
                    GlobalVariables.IsBusy = false;

                    whenNotBusy();
                }
            }

            else
            {
                WaitProcessBusy();
            }
        }
        #endregion

        #region WaitProcessBusy
        /// <summary>
        /// Message texts come from fixed indexes in lstAlertBox, so that list must hold every index
        /// used; 43 is the highest in this code.
        /// </summary>
        private void WaitProcessBusy()
        {
            // The number of strings passed to PatchMsgBox matches the buttons of the box shown
            // next: one for OK here, two for YesNo in StopProcess.
            Nobugz.PatchMsgBox(new String[] { lstAlertBox.Items[42].ToString() });

            MessageBox.Show(lstAlertBox.Items[4].ToString(), lstAlertBox.Items[25].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion



        #region stop_button_Click
        /// <summary>
        /// Both stop buttons share StopProcess, so the confirmation and the event release are the
        /// same for each.
        /// </summary>
        private void stop_button_Click(object sender, EventArgs e)
        {
            StopProcess();
        }
        #endregion


        #region StopSearch_button_Click
        private void StopSearch_button_Click(object sender, EventArgs e)
        {
            StopProcess();
        }
        #endregion


        #region StopProcess
        /// <summary>
        /// If no stop is pending and the user answers Yes, it clears pause and sets StopState. It
        /// then sets every doneEvent so the WaitAll in URLExecute returns, shows Stop_Label and
        /// stops timer1. If a stop is already pending, it only shows a notice. Answering No changes
        /// nothing.
        /// </summary>
        private void StopProcess()
        {

            Nobugz.PatchMsgBox(new String[] 
            { 
                lstAlertBox.Items[43].ToString(), 
                lstAlertBox.Items[41].ToString() 
            });

            if (!GlobalVariables.StopState && MessageBox.Show(lstAlertBox.Items[30].ToString(),
                    lstAlertBox.Items[29].ToString(), MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
            {

                // Pause is cleared so a paused run can reach its stop checks.
                if (GlobalVariables.PauseState)
                    GlobalVariables.PauseState = false;
                GlobalVariables.StopState = true;

                try
                {
                    // threadInitialzed matches the length given to doneEvent in URLExecute. The
                    // try ignores failures such as doneEvent not yet existing before the first
                    // run.
                    for (int i = 0; i < threadInitialzed; i++)
                    {
                        doneEvent[i].Set();
                    }
                }

                catch { }

                Stop_Label.Visible = true;
                timer1.Enabled = false;
                timer1.Stop();          
            }

            else if (GlobalVariables.StopState)
            {
                Nobugz.PatchMsgBox(new String[]
                { lstAlertBox.Items[42].ToString() });
          
                MessageBox.Show(lstAlertBox.Items[23].ToString(), lstAlertBox.Items[25].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
        #endregion

        #region samewebpage_radioButton_CheckedChanged
        /// <summary>
        /// CheckedChanged fires for both the old and the new button, so the Checked test keeps only
        /// the newly chosen one. While busy, the radio button changes but VarSearchType keeps its
        /// value.
        /// </summary>
        private void samewebpage_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy && samewebpage_radioButton.Checked)
            {
                VarSearchType = SearchType.SameWebpage;
            }
        }
        #endregion


        #region wholeweb_radioButton_CheckedChanged
        /// <summary>
        /// Same pattern as the other radio handlers; WholeWeb lets Extract_URLs queue absolute
        /// links to any host.
        /// </summary>
        private void wholeweb_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy && wholeweb_radioButton.Checked)
            {
                VarSearchType = SearchType.WholeWeb;
            }
        }
        #endregion

        #region wholewebsite_radioButton_CheckedChanged
        /// <summary>
        /// The button named for a whole website selects SameDomain, which limits absolute links to
        /// main_domain.
        /// </summary>
        private void wholewebsite_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy && wholewebsite_radioButton.Checked)
            {
                VarSearchType = SearchType.SameDomain;
            }
        }
        #endregion

        #region whenBusy

        /// <summary>
        /// Disables the settings controls through btnUpdateSE.Invoke, so it can be called from the
        /// search thread as well as from UI handlers.
        /// </summary>
        private void whenBusy()
        {
            btnUpdateSE.Invoke ( new MethodInvoker (

                ()=>{
            
                btnUpdateSE.Enabled = false;

                chkSelAll.Enabled = false;

                chkDuplicateEmailsSE.Enabled = false;

                processCountSE.Enabled = false;

                levelCountSE.Enabled = false;
            }));


        }

        /// <summary>
        /// Mirror of whenBusy; it re-enables the same five controls.
        /// </summary>
        private void whenNotBusy()
        {
            btnUpdateSE.Invoke ( new MethodInvoker (

            () => {

                btnUpdateSE.Enabled = true;

                chkSelAll.Enabled = true;

                chkDuplicateEmailsSE.Enabled = true;

                processCountSE.Enabled = true;

                levelCountSE.Enabled = true;
            }));


        }
        #endregion

        #region URL_textBox_KeyDown
        /// <summary>
        /// Only Enter does anything. The text is read before AddURL so it can be put back when
        /// nothing was accepted. SuppressKeyPress keeps the Enter from reaching the text box.
        /// </summary>
        private void URL_textBox_KeyDown(object sender, KeyEventArgs e)
        {
            string url = URL_textBox.Text;

            if (e.KeyCode == Keys.Enter)
                if (!GlobalVariables.IsBusy)
                {
                    try
                    {
                        GlobalVariables.IsBusy = true;

                        whenBusy();

                        int cnt = 0;

                        AddURL(URL_textBox.Text, ref cnt);

                        e.SuppressKeyPress = true;

                        if (cnt == 0)
                        {
                            Nobugz.PatchMsgBox(new String[] 
                            { 
                                lstAlertBox.Items[42].ToString() 
                            });

                            MessageBox.Show(lstAlertBox.Items[21].ToString(), lstAlertBox.Items[36].ToString(), 
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            URL_textBox.Text = url;

                        }
                        else
                            URL_textBox.Text = "http://";

                        URL_textBox.SelectionStart = URL_textBox.Text.Length;
                    }

                    finally
                    {
                        GlobalVariables.IsBusy = false;

                        whenNotBusy();
                        
                    }

                }

                else
                {
                    WaitProcessBusy();
                }

        }
        #endregion

        #region AddURL
        private void AddURL(string Texturl, ref int count)
        {
            //Add the only URLs which meets the regular Expression and the filtration rules
            string ss = "";

            //if the URl what user entered more that one URLs 
            if (Texturl.IndexOf(", ") >= 0)
                Texturl = Texturl.Replace(", ", " "); //replace to space

            MatchCollection mc = Regex.Matches(Texturl, @"(https?://|www\.)?([\w-]+\.)+[\w-]+([\w\-\./\?\%\&\=\+\;\#\,\!\?]*)", RegexOptions.IgnoreCase);

            foreach (Match match in mc)
            {
                ss = match.Value;

                if (!ss.StartsWith("http://") && !ss.StartsWith("https://"))
                    ss = "http://" + ss;

                // Items are added with the URL as both key and text, so ContainsKey skips
                // addresses already listed. count rises once for each address added.
                if (IsURLValid(ref ss))
                    if (!urls_listBox.Items.ContainsKey(ss))
                    {
                        //add the valid urls into a temporary urls listView. It is not the final listView
                        urls_listBox.Items.Add(ss, ss, 0);

                        count = count + 1;
                    }
            }
        }
        #endregion

        #region IsURLValid

        /// <summary>
        /// Applies the URL rules in order. Any BlockURL_List substring rejects. A non-empty
        /// MustURL_List with no entry present rejects. A trailing slash is removed through ref and
        /// accepted with no further check. Otherwise the last path segment is checked against
        /// Extension_List. Any exception rejects.
        /// </summary>
        private bool IsURLValid(ref string pURL)
        {
            string eleURL;

            foreach (string s in GlobalListsClass.BlockURL_List)
            {

                eleURL = s;

                if (pURL.IndexOf(eleURL) >= 0)

                    return (false);
            }

            // matched counts entries tested before the first hit, so reaching Count means no entry
            // matched.
            int matched = 0;

            foreach (string s in GlobalListsClass.MustURL_List)
            {
                eleURL = s;

                if (pURL.IndexOf(eleURL) >= 0)

                    break;

                matched++;
            }

            if (GlobalListsClass.MustURL_List.Count > 0 && matched == GlobalListsClass.MustURL_List.Count)

                return (false);

            try
            {
                if (pURL.EndsWith("/"))
                {
                    pURL = pURL.Remove(pURL.LastIndexOf("/"), 1);

                    return (true);
                }

                string tmpStr = Regex.Replace(pURL, @"https?://", "", RegexOptions.IgnoreCase);

                matched = 0;

                // Only a slash after the host starts the segment check; an address without a path
                // is accepted.
                if (tmpStr.IndexOf("/") > 0)
                {

                    tmpStr = tmpStr.Substring(tmpStr.LastIndexOf("/") + 1);

                    if (tmpStr.IndexOf(".") < 0)
                        return (true);


                    foreach (string s in GlobalListsClass.Extension_List)
                    {

                        eleURL = s;

                        // IndexOf must be above 0, so an entry found at the very start of the
                        // segment doesn't count as a match.
                        if (tmpStr.IndexOf(eleURL) > 0)

                            break;

                        matched++;
                    }

                    if (GlobalListsClass.Extension_List.Count > 0 && matched == GlobalListsClass.Extension_List.Count)
                    {

                        return (false);
                    }

                    return (true);
                }

                return (true);
            }

            catch
            {
                return (false);
            }

        }
        #endregion

        #region URLslistBox_KeyDown
        private void URLslistBox_KeyDown(object sender, KeyEventArgs e)
        {
            //When press the delete button at selected URLs, they will delete.
            try
            {
                // Deletion happens only with Delete pressed and at least one selected item, and
                // any error from it is ignored.
                if (e.KeyCode == Keys.Delete && urls_listBox.SelectedItems.Count > 0)
                    DeleteURLs();
            }
            catch { }
        }
        #endregion

        #region DeleteURLs
        /// <summary>
        /// Removes the selected rows while idle. When busy, the user gets the wait message instead.
        /// </summary>
        private void DeleteURLs()
        {
            if (!GlobalVariables.IsBusy)
            {
                try
                {
                    GlobalVariables.IsBusy = true;

                    whenBusy();

                    foreach (ListViewItem item in urls_listBox.SelectedItems)
                        item.Remove();
                }

                finally
                {
                    GlobalVariables.IsBusy = false;

                    whenNotBusy();
                }
            }

            else
            {
                WaitProcessBusy();
            }
        }
        #endregion

        #region IsEmailValid
        /// <summary>
        /// Any entry of BlockEmail_List found in the address rejects it. A non-empty MustEmail_List
        /// then requires at least one entry to be present. Empty lists accept everything. The
        /// comparisons are case-sensitive.
        /// </summary>
        private bool IsEmailValid(string email, List<string> BlockEmail_List, List<string> MustEmail_List)
        {
            #region Filter email
            string eleEmail;

            foreach (string str in BlockEmail_List)
            {
                //check for including the blocked-words
                eleEmail = str;

                if (email.IndexOf(eleEmail) >= 0)

                    return (false);
            }

            int matched = 0;

            foreach (string s in MustEmail_List)
            {
                //check for MUST-INCLUDE words
                eleEmail = s;

                if (email.IndexOf(eleEmail) >= 0)

                    break;

                matched++;
            }

            if (MustEmail_List.Count > 0 && matched == MustEmail_List.Count)

                return (false);

            return true;
            #endregion
        }
        #endregion

        #region URLExecute
        /// <summary>
        /// Runs one batch and blocks until it ends. It first sizes threadInitialzed and numBusy. It
        /// then rebuilds the per-worker objects, resets the worker count, and queues DoWork once
        /// per slot. After the wait it clears URLsList and moves the caller's index.
        /// </summary>
        private void URLExecute(ref int index,  List<String> Urlslist,
                    int totalUrlsCount)
        {
            // The start position is copied into the field index2 before any worker is queued.
            index2 = index;

            #region Initialize

           
            // A single URL gives 1. Fewer URLs than NumThreads gives count minus 2, so 6 URLs
            // gives 4. Otherwise the processCountURL setting is used. The next check caps the
            // value at the URLs remaining: 6 total from index 4 leaves 2.
            if (totalUrlsCount < NumThreads)
                if (totalUrlsCount == 1)
                {
                    threadInitialzed = totalUrlsCount;
                    numBusy = threadInitialzed;
                }
                else
                {
                    threadInitialzed = totalUrlsCount - 2;
                    numBusy = threadInitialzed;
                }
            else
            {
                threadInitialzed = (int)processCountURL.Value;
                // numBusy keeps the value from this first sizing; the number actually started is
                // set again below.
                numBusy = threadInitialzed;
            }

            if ((totalUrlsCount - index) < threadInitialzed)
            {
                threadInitialzed = totalUrlsCount - index;
                numBusy = threadInitialzed;
            }

            // StopState is cleared at the start of every batch.
            GlobalVariables.StopState = false;
            
            pageSources.Clear();
            emailExtractors.Clear();
            urlExtractors.Clear();

            // Copies only when the two lists differ in size. URLSearchMethod always passes
            // URLsList itself, so nothing is copied on those calls.
            if (Urlslist.Count != URLsList.Count)
            {
                foreach (string durl in Urlslist)
                {
                    string s = durl;

                    URLsList.Add(s);
                }
            }

            // UrlsListwithdiggLevel pairs each queued URL with GlobalListsClass.DiggLevel.
            UrlsListwithdiggLevel.Clear();

            foreach (string url in URLsList)
            {
                if (GlobalVariables.StopState)
                    break;

                UrlsListwithdiggLevel.Add(new KeyValuePair<int, string>(GlobalListsClass.DiggLevel, url));
            }

            if (VarSearchType == SearchType.SameWebpage)
            {
                // In SameWebpage mode the worker count is the first digit of the URL count while
                // that count has at most three digits. 5 gives 5, 42 gives 4, 250 gives 2, and
                // 1200 gives NumThreads.
                string tmpStr = Urlslist.Count.ToString();
                if (tmpStr.Length <= 3)
                    threadInitialzed = System.Convert.ToInt32(tmpStr.Substring(0, 1));

                else
                    threadInitialzed = NumThreads;

            }

            else
                threadInitialzed = NumThreads;

            // One unsignaled event per worker; doneEvent's length is what StopProcess relies on
            // through threadInitialzed.
            doneEvent = new ManualResetEvent[threadInitialzed];

            for (int i = 0; i < threadInitialzed; i++)
            {
                pageSources.Add(new CWebPageSource());

                urlExtractors.Add(new ExtractURL());

                emailExtractors.Add(new ExtractEmails());
                
                // Each URL extractor gets its own copy of the restDomain entries in its Domain
                // list.
                foreach (string s in restDomain)
                {

                    string tmpStr = s;
                
                    urlExtractors[i].Domain.Add(tmpStr);

                }

                doneEvent[i] = new ManualResetEvent(false);

                // The slot number i is passed by value as the work-item state, so each DoWork call
                // gets its own index into the per-worker lists.
                ThreadPool.QueueUserWorkItem(DoWork, i);

            }

            try
            {
                // WaitAll returns once every event is set; StopProcess and stopAllThread set them
                // all. Any exception from the wait ends the run through callForStop.
                ManualResetEvent.WaitAll(doneEvent);
            }

            catch
            {
                callForStop();
            }

            // The queue is emptied after every batch. This is why URLSearchMethod sees an empty
            // list after each pass.
            URLsList.Clear();

            // Every queued URL has been run, so the caller's index moves past them. A set
            // searchEnginesCount flag restarts it at 0, and the flag is reset after one use.
            index = totalUrlsCount;
            // searchEnginesCount makes one batch report index 0, which makes the caller's while
            // loop run again. The flag is then cleared.
            if (searchEnginesCount)
            {
                index = 0;
                searchEnginesCount = false;
            }
            #endregion

        }
        #endregion

        #region stopAllThread
        /// <summary>
        /// Shows Stop_Label and sets the first threadCount events, releasing URLExecute's wait,
        /// then ends the run through callForStop. threadCount must not exceed the length of
        /// doneEvent.
        /// </summary>
        private void stopAllThread(int threadCount)
        {

            MethodInvoker mi = null;

            for (int st = 0; st < threadCount; )
            {
                Stop_Label.Invoke(mi ?? (mi = new MethodInvoker(() => Stop_Label.Visible = true)));

                doneEvent[st].Set();

                st++;
            }

            callForStop();
        }
        #endregion

        #endregion

    }
}
