/*
 * Crawls the start URLs listed in urls_listBox and collects the email addresses found on the pages
 * it reaches. URLSearchMethod either treats all start URLs as one batch (SameWebpage) or, for each
 * start URL, runs rounds up to GlobalListsClass.DiggLevel deep. Each batch goes through
 * URLExecute, which builds one page source and one URL and email extractor per slot, queues DoWork
 * on the thread pool and waits on doneEvent. Extract_URLs turns page text into queued links that
 * pass IsURLValid and the restDomain check, and Extract_Emails turns page text into rows of
 * emailsAdd_listView and entries of TempEmailList. GlobalVariables.IsBusy, set through
 * whenBusy/whenNotBusy, keeps the UI handlers from running while a search or list edit is in
 * progress. callForStop restores the UI and ends MainThread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Website_Emails_Extractor
{
    public partial class MainForm : Form
    {
        #region method
        /// <summary>
        /// Drives a whole search. Every control change goes through Invoke, and the method always
        /// finishes through callForStop, either at its end or early when a stop is seen during a
        /// deep crawl.
        /// </summary>
        void URLSearchMethod()
        {
            //Searching
            GlobalVariables.IsBusy = true;
            whenBusy();
            // mainUrlList is cleared only here, so during one search it remembers every
            // same-domain URL already queued, across batches and across start URLs.
            URLsList.Clear();
            mainUrlList.Clear();
            // Shows the progress area: it opens row 3 of mainTable and the second split panel, and
            // it locks the settings and the search button until callForStop reverses these same
            // settings.
            searching_panel.Invoke(new MethodInvoker(delegate()
            {
                mainTable.RowStyles[3].Height = 41F;
                splResult.Panel2Collapsed = false;
                emailsAdd_listView.BringToFront();
                searching_panel.Visible = true;
                groupBox2.Enabled = false;
                stop_button.Visible = true;
                tlbSearchEmails.Enabled = false;
            }));
            int index = 0;
            int diggLevel = 0;
            DownLoadString = "";
            main_domain = "";
            int count = 0;
            // SameWebpage uses no depth rounds. All listed URLs form a single batch. URLExecute
            // sets index to the batch size, so the loop normally runs once. It runs again only
            // when searchEnginesCount resets index to 0.
            if (VarSearchType == SearchType.SameWebpage)
            {
                urls_listBox.Invoke(new MethodInvoker(delegate()
                {
                    foreach (ListViewItem item in urls_listBox.Items)
                    {
                        URLsList.Add(item.Text);
                    }
                }));

                count = URLsList.Count;
                statusStrip1.Invoke(new MethodInvoker(delegate()
               {
                   urlinQ_label.Text = count.ToString();
               }));

                for (index = 0; index < count; )
                {
                    URLExecute(ref index, URLsList, count);
                    if (GlobalVariables.StopState)
                    {
                        break;
                    }
                }
            }
            else
            {
                // Count and text are read through Invoke because the list view belongs to the UI
                // thread. Each start URL is then crawled on its own, with URLsList starting from
                // just that URL.
                int totalUrlCount = 0;
                string startURL = "";
                urls_listBox.Invoke(new MethodInvoker(delegate()
                {
                    totalUrlCount = urls_listBox.Items.Count;
                }));
                for (int Urlcount = 0; Urlcount < totalUrlCount; Urlcount++)
                {
                    URLsList.Clear();
                    urls_listBox.Invoke(new MethodInvoker(delegate()
                    {
                        startURL = urls_listBox.Items[Urlcount].Text;
                    }));
                    URLsList.Add(startURL);
                    count = URLsList.Count;
                    index = 0;
                    #region Add 22-10-09
                    // main_domain is kept for Extract_URLs, which in SameDomain mode accepts only
                    // links containing main_domain followed by a dot.
                    main_domain = "";
                    //Extract        "xyz.com"
                    main_domain = Regex.Match(startURL, @"(https?://)([\w\-\.]+)").Value;
                    //Clear         "xyz.com"
                    main_domain = Regex.Replace(main_domain, @"https?://", "");
                    int LastIndexOfHostName;
                    while (true)
                    {
                        LastIndexOfHostName = main_domain.LastIndexOf(".");

                        if (LastIndexOfHostName > 0)
                        {
                            if (main_domain.Length - (LastIndexOfHostName + 1) > 3)
                            {
                                main_domain = main_domain.Substring(LastIndexOfHostName + 1);
                                break;
                            }
                            else
                            {
                                main_domain = main_domain.Substring(0, LastIndexOfHostName);
                            }
                        }
                        else
                        {
                            break;
                        }

                    }
                    #endregion
                    // One pass of this loop is one depth level. The 200000 checks cap the queue
                    // size before and during each level.
                    for (diggLevel = 0; diggLevel < GlobalListsClass.DiggLevel; diggLevel++)
                    {
                        if (URLsList.Count >= 200000)
                        {
                            break;
                        }
                        // count is taken again at the start of every level. index carries over
                        // from the previous level because URLExecute moves it past each finished
                        // batch.
                        count = URLsList.Count;
                        for (; index < count; )
                        {
                            if (URLsList.Count >= 200000)
                            {
                                break;
                            }
                            if (URLsList.Count == 0)
                            {
                                break;
                            }
                            // A stop seen here ends the whole search at once. callForStop runs and
                            // the method returns, so the remaining start URLs and the trailing
                            // pass below are skipped.
                            URLExecute(ref index, URLsList, count);
                            if (GlobalVariables.StopState)
                            {
                                callForStop();
                                return;
                            }
                        }
                        // URLExecute empties URLsList after each batch, so an empty list here ends
                        // the depth rounds for this start URL.
                        if (URLsList.Count == 0)
                        {
                            break;
                        }
                    }
                    // Runs whatever sits between index and the current count after the depth limit
                    // is reached. This pass has no stop check.
                    count = URLsList.Count;
                    for (; index < count; )
                    {
                        URLExecute(ref index, URLsList, count);
                    }
                }
            }

            callForStop();
        }
        /// <summary>
        /// Undoes the state set when a search starts. Because MainThread.Abort is the last step,
        /// the UI reset, the timer stop and the optional close all finish first.
        /// </summary>
        void callForStop()
        {
            //Stop Searching
            DownLoadString = null;
            // IsBusy is released before the UI is re-enabled, so the handlers that check it accept
            // input again once the controls come back.
            GlobalVariables.IsBusy = false;
            whenNotBusy();
            searching_panel.Invoke(new MethodInvoker(delegate()
            {
                mainTable.RowStyles[3].Height = 0;
                splResult.Panel2Collapsed = true;
                Stop_Label.Visible = false;
                lstSearchEngines.Enabled = true;
                panel8.Enabled = true;
                emailsAdd_listView.SendToBack();
                searching_panel.Visible = false;
                searching_panel.SendToBack();
                groupBox2.Enabled = true;
                stop_button.Visible = false;
                tlbSearchEmails.Enabled = true;
            }));

            timer1.Enabled = false;
            timer1.Stop();

            // Close runs on the UI thread through Invoke. It runs only when ExitState was set, so
            // a close request made during a search takes effect once the search stops.
            this.Invoke(new MethodInvoker(delegate()
           {
               if (GlobalVariables.ExitState)
                   Close();
           }));
            MainThread.Abort();
        }
        /// <summary>
        /// Collects candidate links from one downloaded page into UrlQueue, resolving relative ones
        /// against GlobalURL. Any exception silently ends the page, and links added before it stay
        /// in UrlQueue.
        /// </summary>
        void Extract_URLs(ref List<string> UrlQueue, string PageDownload, string GlobalURL)
        {
            try
            {
                //To match  specific URL matching string
                MatchCollection matchList = Regex.Matches(PageDownload, @"((https?://|www\.)([\w-]+\.)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*))", RegexOptions.IgnoreCase);

                //To clear whole ancher tag element
                PageDownload = Regex.Replace(PageDownload, @"((https?://|www\.)([\w-]+\.)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*))", "", RegexOptions.IgnoreCase);

                string URL_string = "";
                // WholeWeb accepts any absolute link that passes IsURLValid, has no "posting", is
                // not already queued and contains no restDomain entry. IsURLValid can trim a
                // trailing slash before the duplicate check, because it takes the string by ref.
                if (VarSearchType == SearchType.WholeWeb)
                {
                    foreach (Match match in matchList)
                    {
                        URL_string = match.Value;
                        // chkRest is a form field. It is reset before each candidate so that a
                        // restDomain hit on one link cannot block the next one.
                        chkRest = false;
                        if (IsURLValid(ref URL_string) && URL_string.IndexOf("posting") < 0)
                        {
                            if (!UrlQueue.Contains(URL_string))
                            {
                                foreach (string itemStr in restDomain)
                                {
                                    if (URL_string.Contains(itemStr))
                                    {
                                        chkRest = true;
                                        break;
                                    }
                                }
                                if (!chkRest)
                                    UrlQueue.Add(URL_string);
                            }
                        }
                    }
                }
                else if (VarSearchType == SearchType.SameDomain)
                {
                    // Only that domain relative
                    foreach (Match match in matchList)
                    {
                        URL_string = match.Value;
                        chkRest = false;
                        if (IsURLValid(ref URL_string) && URL_string.ToLower().IndexOf(main_domain.ToLower() + ".") > 0)
                            if (!UrlQueue.Contains(URL_string) && URL_string.IndexOf("posting") < 0)
                                if (!mainUrlList.Contains(URL_string))
                                {
                                    foreach (string itemStr in restDomain)
                                    {
                                        if (URL_string.Contains(itemStr))
                                        {
                                            chkRest = true;
                                            break;
                                        }
                                    }
                                    if (!chkRest)
                                    {
                                        UrlQueue.Add(URL_string);
                                        mainUrlList.Add(URL_string);
                                    }
                                }
                    }
                }
                // In SameWebpage mode neither branch above queues anything, so only the href and
                // file-name candidates below can be queued.
                chkRest = false;
                matchList = null;
                // To retrive <a> all <href> value to list.
                matchList = Regex.Matches(PageDownload, @"(href\="")([_\w\-\.\/]+)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*)", RegexOptions.IgnoreCase);
                PageDownload = Regex.Replace(PageDownload, @"(href\="")([_\w\-\.\/]+)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*)", "", RegexOptions.IgnoreCase);
                List<string> AddUrlList = new List<string>();
                foreach (Match match in matchList)
                {
                    URL_string = match.Value;
                    if (!AddUrlList.Contains(URL_string))
                        AddUrlList.Add(URL_string);
                    // Links containing "index" past their first character are also placed at the
                    // front. This can list them twice, which the UrlQueue.Contains check below
                    // absorbs.
                    if (URL_string.IndexOf("index") > 0)
                        AddUrlList.Insert(0, URL_string);
                }
                matchList = null;
                // Single-quoted href values are handled the same way. They go only to the end of
                // AddUrlList, with no front placement.
                matchList = Regex.Matches(PageDownload, @"(href\=')([_\w\-\.\/]+)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*)", RegexOptions.IgnoreCase);
                PageDownload = Regex.Replace(PageDownload, @"(href\=')([_\w\-\.\/]+)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*)", "", RegexOptions.IgnoreCase);
                foreach (Match match in matchList)
                {
                    URL_string = match.Value;
                    if (!AddUrlList.Contains(URL_string))
                        AddUrlList.Add(URL_string);
                }
                matchList = null;
                // Catches bare page names such as "contact.aspx" or "about.html" in the text left
                // over. This pattern is case-sensitive, unlike the others.
                matchList = Regex.Matches(PageDownload, @"[_a-zA-Z0-9]+\.(jsp|aspx?|html?)");
                foreach (Match match in matchList)
                {
                    URL_string = match.Value;
                    if (!AddUrlList.Contains(URL_string))
                        AddUrlList.Add(URL_string);
                }
                matchList = null;
                string URL = "";
                string GlobalURL_Copy = "";
                // Each candidate is resolved against the page address. A stop ends the loop, and
                // candidates after it are dropped.
                foreach (string itemStr in AddUrlList)
                {
                    chkRest = false;
                    if (GlobalVariables.StopState)
                    {
                        break;
                    }
                    GlobalURL_Copy = "";
                    URL = Regex.Replace(itemStr, @"href\=""", "", RegexOptions.IgnoreCase);
                    URL = Regex.Replace(URL, @"href\='", "", RegexOptions.IgnoreCase);

                    GlobalURL_Copy = GlobalURL;
                    //      (delete "/")
                    if (GlobalURL_Copy.EndsWith("/"))
                        GlobalURL_Copy = GlobalURL_Copy.Remove(GlobalURL_Copy.LastIndexOf("/"));
                    //       slash check
                    else if (GlobalURL_Copy.StartsWith("https://"))
                    {
                        if (GlobalURL_Copy.IndexOf("/", 9) > 0)
                            if (GlobalURL_Copy.Substring(GlobalURL_Copy.LastIndexOf("/")).IndexOf(".") > 0)
                                GlobalURL_Copy = GlobalURL_Copy.Remove(GlobalURL_Copy.LastIndexOf("/"));
                    }
                    else if (GlobalURL_Copy.StartsWith("http://"))
                    {
                        if (GlobalURL_Copy.IndexOf("/", 8) > 0)
                            if (GlobalURL_Copy.Substring(GlobalURL_Copy.LastIndexOf("/")).IndexOf(".") > 0)
                                GlobalURL_Copy = GlobalURL_Copy.Remove(GlobalURL_Copy.LastIndexOf("/"));
                    }
                    else if (GlobalURL_Copy.IndexOf("/") > 0)
                    {
                        if (GlobalURL_Copy.Substring(GlobalURL_Copy.LastIndexOf("/")).IndexOf(".") > 0)
                            GlobalURL_Copy = GlobalURL_Copy.Remove(GlobalURL_Copy.LastIndexOf("/"));
                    }

                    // Handles relative paths. Each "../" adds a parent level to i. "./" is
                    // dropped. A leading "/" cuts the base back to scheme and host. Any other
                    // leading dot is dropped one character at a time.
                    if (URL.StartsWith(".") || URL.StartsWith("/"))
                    {
                        //      ./index.aspx
                        //        ../index.aspx
                        //       /index.aspx
                        //       //index.aspx
                        int i = 0;
                        while (URL.StartsWith(".") || URL.StartsWith("/"))
                        {
                            if (URL.StartsWith("../"))
                            {
                                i++;
                                URL = URL.Remove(0, 3);
                            }
                            else if (URL.StartsWith("./"))
                                URL = URL.Remove(0, 2);
                            else if (URL.StartsWith("/"))
                            {
                                if (GlobalURL_Copy.StartsWith("https://"))
                                {
                                    if (GlobalURL_Copy.IndexOf("/", 9) > 0)
                                        GlobalURL_Copy = GlobalURL_Copy.Remove(GlobalURL_Copy.IndexOf("/", 9));
                                }
                                else if (GlobalURL_Copy.StartsWith("http://"))
                                {
                                    if (GlobalURL_Copy.IndexOf("/", 8) > 0)
                                        GlobalURL_Copy = GlobalURL_Copy.Remove(GlobalURL_Copy.IndexOf("/", 8));
                                }
                                else if (GlobalURL_Copy.IndexOf("/", 0) > 0)
                                    GlobalURL_Copy = GlobalURL_Copy.Remove(GlobalURL_Copy.IndexOf("/"));
                                URL = URL.Substring(1);
                            }
                            else
                                URL = URL.Substring(1);
                        }
                        while (i > 0)
                        {
                            if (GlobalURL_Copy.StartsWith("https://"))
                            {
                                if (GlobalURL_Copy.IndexOf("/", 9) > 0)
                                    GlobalURL_Copy = GlobalURL_Copy.Remove(GlobalURL_Copy.LastIndexOf("/"));
                            }
                            else if (GlobalURL_Copy.StartsWith("http://"))
                            {
                                if (GlobalURL_Copy.IndexOf("/", 8) > 0)
                                    GlobalURL_Copy = GlobalURL_Copy.Remove(GlobalURL_Copy.LastIndexOf("/"));
                            }
                            else if (GlobalURL_Copy.IndexOf("/", 0) > 0)
                                GlobalURL_Copy = GlobalURL_Copy.Remove(GlobalURL_Copy.LastIndexOf("/"));
                            i--;
                        }
                    }
                    // Bare names and cleaned paths are appended with a slash. Unlike the
                    // absolute-link branches, this path also rejects "mailto" links and does not
                    // check mainUrlList.
                    GlobalURL_Copy = GlobalURL_Copy + "/" + URL;
                    if (IsURLValid(ref GlobalURL_Copy) && GlobalURL_Copy.IndexOf("mailto") < 0 && GlobalURL_Copy.IndexOf("posting") < 0)
                        if (!UrlQueue.Contains(GlobalURL_Copy))
                        {
                            foreach (string restStr in restDomain)
                            {
                                if (GlobalURL_Copy.Contains(restStr))
                                {
                                    chkRest = true;
                                    break;
                                }
                            }
                            if (!chkRest)
                            {
                                UrlQueue.Add(GlobalURL_Copy);
                            }
                        }
                }
                AddUrlList = null;
            }
            catch
            { }
        }
        /// <summary>
        /// Reads addresses from one page's text using the form-level pattern. i starts at the
        /// current row count and is shared with every Invoke delegate below. Because Invoke waits
        /// for the delegate, each ++i is seen by the next match.
        /// </summary>
        void Extract_Emails(string Download, string url)
        {
            int i = emailsAdd_listView.Items.Count;
            string temp_s = "";
            try
            {
                if (Download.Length > 0)
                {
                    MatchCollection matchList = Regex.Matches(Download, pattern);
                    foreach (Match match in matchList)
                    {
                        // Addresses are lowercased before filtering, so the block and must lists,
                        // the list view keys and TempEmailList all compare lowercase text.
                        temp_s = match.Value.ToLower();

                        if (IsEmailValid(temp_s, GlobalListsClass.BlockEmail_List, GlobalListsClass.MustEmail_List))
                        {
                            // EmailsList gets every accepted match, repeats included, so
                            // total_emails counts occurrences rather than distinct addresses.
                            EmailsList.Add(temp_s);
                            emailsAdd_listView.Invoke(new MethodInvoker(delegate()
                            {
                                // The list view key is the address. Rows hold the running number
                                // as item text, then the address, source URL and count in SubItems
                                // 1 to 3.
                                if (!emailsAdd_listView.Items.ContainsKey(temp_s))
                                {
                                    emailsAdd_listView.Items.Add(temp_s, (i + 1).ToString(), 0);
                                    emailsAdd_listView.Items[i].SubItems.Add(temp_s);
                                    emailsAdd_listView.Items[i].SubItems.Add(url);
                                    emailsAdd_listView.Items[i].SubItems.Add("1");
                                    emailsAdd_listView.EnsureVisible(i);
                                    email_label.Text = (++i).ToString();
                                    emailsAdd_listView.EnsureVisible(i - 1);
                                }
                                else
                                {
                                    // With chkDuplicateEmailsURL unchecked, a repeat only bumps
                                    // the count in SubItems[3]. For example, "3" becomes "4". When
                                    // it is checked, a repeat adds another row under the same key
                                    // with its own URL.
                                    if (!chkDuplicateEmailsURL.Checked)
                                    {
                                        int duplicateCount = Convert.ToInt32(emailsAdd_listView.Items[temp_s].SubItems[3].Text) + 1;
                                        emailsAdd_listView.Items[temp_s].SubItems[3].Text = duplicateCount.ToString();
                                    }
                                    else
                                    {
                                        emailsAdd_listView.Items.Add(temp_s, (i + 1).ToString(), 0);
                                        emailsAdd_listView.Items[i].SubItems.Add(temp_s);
                                        emailsAdd_listView.Items[i].SubItems.Add(url);
                                        emailsAdd_listView.Items[i].SubItems.Add("1");
                                        emailsAdd_listView.EnsureVisible(i);
                                        email_label.Text = (++i).ToString();
                                        emailsAdd_listView.EnsureVisible(i - 1);
                                    }
                                }
                                total_emails.Text = EmailsList.Count.ToString();
                            }));
                        }
                        // This runs for every match, even ones the block or must lists rejected.
                        // It keeps the first URL per address, which lets FilterEmailsMethod
                        // re-filter later with other lists.
                        if (!GlobalListsClass.TempEmailList.ContainsKey(temp_s))
                            GlobalListsClass.TempEmailList.Add(temp_s, url);
                    }
                }
            }
            catch
            { }
            Download = null;
        }
        /// <summary>
        /// Rebuilds the list from TempEmailList using the Temp_ filters. Rebuilt rows carry number,
        /// address, source URL and a count that starts again at 1. IsBusy is released here only
        /// when an exception occurs.
        /// </summary>
        void FilterEmailsMethod()
        {
            try
            {
                string url = "";
                int temp = 0;
                // A new EmailsList replaces the old one, so total counts rebuild from the filtered
                // set.
                EmailsList = new List<string>();
                emailsAdd_listView.Invoke(new MethodInvoker(delegate()
                 {
                     emailsAdd_listView.Items.Clear();
                 }));
                temp = GlobalListsClass.TempEmailList.Count;
                int i = 0;
                // With no filters set, every stored address is shown. The else branch is the exact
                // complement of this test, so one of the two always runs.
                if (GlobalListsClass.Temp_MustEmails.Count == 0 && GlobalListsClass.Temp_MustNotEmails.Count == 0)
                {
                    foreach (string email in GlobalListsClass.TempEmailList.Keys)
                    {
                        url = GlobalListsClass.TempEmailList[email];
                        // Invoke waits for the delegate to finish, so url and i are read before
                        // the next pass changes them.
                        emailsAdd_listView.Invoke(new MethodInvoker(delegate()
                        {
                            EmailsList.Add(email);
                            emailsAdd_listView.Items.Add(email, (i + 1).ToString(), 0);
                            emailsAdd_listView.Items[i].SubItems.Add(email);
                            emailsAdd_listView.Items[i].SubItems.Add(url);
                            emailsAdd_listView.Items[i].SubItems.Add("1");
                            i++;
                        }));
                    }
                }
                else if (GlobalListsClass.Temp_MustEmails.Count > 0 || GlobalListsClass.Temp_MustNotEmails.Count > 0)
                {
                    foreach (string email in GlobalListsClass.TempEmailList.Keys)
                    {
                        url = GlobalListsClass.TempEmailList[email];
                        // Temp_MustNotEmails acts as the block list and Temp_MustEmails as the
                        // must list, with the same substring rules as IsEmailValid.
                        if (IsEmailValid(email, GlobalListsClass.Temp_MustNotEmails, GlobalListsClass.Temp_MustEmails))
                        {
                            emailsAdd_listView.Invoke(new MethodInvoker(delegate()
                            {
                                EmailsList.Add(email);
                                emailsAdd_listView.Items.Add(email, (i + 1).ToString(), 0);
                                emailsAdd_listView.Items[i].SubItems.Add(email);
                                emailsAdd_listView.Items[i].SubItems.Add(url);
                                emailsAdd_listView.Items[i].SubItems.Add("1");
                                i++;
                            }));
                        }
                    }
                }

            }
            catch
            {
                GlobalVariables.IsBusy = false;
                whenNotBusy();
            }
        }
        #endregion
        #region click
        #region likeinmenuStrip
        /// <summary>
        /// BackgroundWorker entry point. It runs the filter off the UI thread, which is why
        /// FilterEmailsMethod changes the list view only through Invoke.
        /// </summary>
        void filter_thread_DoWork(object sender, DoWorkEventArgs e)
        {
            FilterEmailsMethod();
        }
        private void buy_button_Click(object sender, EventArgs e)
        {
            BUY();
        }
        /// <summary>
        /// Shows the registration form. The menu and toolbar items switch to their deactivate state
        /// only if GlobalVariables.IsRegistered is true once the form returns.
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
        /// <summary>
        /// Asks for confirmation only when lstTarget has rows. A Yes wipes the target and also the
        /// shared email and URL collections and the four counters, so the next search starts from
        /// zero. The finally block releases IsBusy on No and on exceptions too.
        /// </summary>
        private void ClearList(string msg, string title, ListView lstTarget)
        {
            if (!GlobalVariables.IsBusy)
            {
                try
                {
                    GlobalVariables.IsBusy = true;
                    whenBusy();
                    if (lstTarget.Items.Count > 0 && MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        lstTarget.Items.Clear();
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
                WaitProcessBusy();
        }
        /// <summary>
        /// Message texts come from lstAlertBox items by position. Here Nobugz.PatchMsgBox gets one
        /// string just before an OK box. In StopProcess it gets two strings before a Yes/No box.
        /// </summary>
        void WaitProcessBusy()
        {
            Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[42].ToString() });
            MessageBox.Show(lstAlertBox.Items[4].ToString(), lstAlertBox.Items[25].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void stop_button_Click(object sender, EventArgs e)
        {
            StopProcess();
        }
        private void StopSearch_button_Click(object sender, EventArgs e)
        {
            StopProcess();
        }
        /// <summary>
        /// Asks for confirmation only when no stop is pending. A second request just shows a
        /// notice.
        /// </summary>
        private void StopProcess()
        {
            Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[43].ToString(), lstAlertBox.Items[41].ToString() });
            if (!GlobalVariables.StopState && MessageBox.Show(lstAlertBox.Items[30].ToString(), lstAlertBox.Items[29].ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The pause flag is cleared along with setting StopState.
                if (GlobalVariables.PauseState)
                {
                    GlobalVariables.PauseState = false;
                }
                GlobalVariables.StopState = true;
                try
                {
                    // Setting every doneEvent releases WaitHandle.WaitAll in URLExecute.
                    // URLSearchMethod then sees StopState and ends. Exceptions from this loop are
                    // ignored, so the label and timer are still updated.
                    for (int index = 0; index < threadInitialzed; index++)
                    {
                        doneEvent[index].Set();
                    }
                }
                catch { }
                Stop_Label.Visible = true;
                timer1.Enabled = false;
                timer1.Stop();
            }
            else if (GlobalVariables.StopState)
            {
                Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[42].ToString() });
                MessageBox.Show(lstAlertBox.Items[23].ToString(), lstAlertBox.Items[25].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
        #region URL_Setting
        /// <summary>
        /// The search type changes only while nothing is busy, so a running search keeps the mode
        /// it started with.
        /// </summary>
        private void samewebpage_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy && samewebpage_radioButton.Checked)
                VarSearchType = SearchType.SameWebpage;
        }
        private void wholeweb_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy && wholeweb_radioButton.Checked)
                VarSearchType = SearchType.WholeWeb;
        }
        private void wholewebsite_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy && wholewebsite_radioButton.Checked)
                VarSearchType = SearchType.SameDomain;
        }
        /// <summary>
        /// Both busy helpers reach the controls through urlAddURL_button.Invoke, so they can be
        /// called from worker threads. whenNotBusy also ignores any exception raised by the Invoke.
        /// </summary>
        void whenBusy()
        {
            urlAddURL_button.Invoke(new MethodInvoker(delegate()
            {
                btnUpdateSE.Enabled = false;
                chkSelAll.Enabled = false;
                chkDuplicateEmailsSE.Enabled = false;
                processCountSE.Enabled = false;
                levelCountSE.Enabled = false;
            }));
        }
        void whenNotBusy()
        {
            try
            {
                urlAddURL_button.Invoke(new MethodInvoker(delegate()
                {
                    btnUpdateSE.Enabled = true;
                    chkSelAll.Enabled = true;
                    chkDuplicateEmailsSE.Enabled = true;
                    processCountSE.Enabled = true;
                    levelCountSE.Enabled = true;
                }));
            }
            catch { }
        }
        private void URL_textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The text is saved first so it can be put back when no URL could be added.
            string temp = URL_textBox.Text;
            // Add Url.
            if (e.KeyCode == Keys.Enter)
                if (!GlobalVariables.IsBusy)
                {
                    try
                    {
                        GlobalVariables.IsBusy = true;
                        whenBusy();
                        int count = 0;
                        AddURL(URL_textBox.Text, ref count);
                        // SuppressKeyPress keeps the Enter key from reaching the text box.
                        e.SuppressKeyPress = true;
                        //If without valid url.
                        if (count == 0)
                        {
                            Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[42].ToString() });
                            MessageBox.Show(lstAlertBox.Items[21].ToString(), lstAlertBox.Items[36].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            URL_textBox.Text = temp;
                        }
                        else
                        {
                            URL_textBox.Text = "http://";
                        }
                        URL_textBox.SelectionStart = URL_textBox.Text.Length;
                    }
                    finally
                    {
                        GlobalVariables.IsBusy = false;
                        whenNotBusy();
                    }
                }
                else
                    WaitProcessBusy();
        }
        /// <summary>
        /// count rises once for each URL actually added. The caller relies on 0 meaning nothing was
        /// valid or new.
        /// </summary>
        private void AddURL(string Texturl, ref int count)
        {
            string url = "";
            // Removing ", " keeps the comma off the first match, because the pattern allows commas
            // inside a URL. For example, "a.com, b.org" becomes "a.com b.org", which gives two
            // matches.
            if (Texturl.IndexOf(", ") >= 0)
                Texturl = Texturl.Replace(", ", " ");

            MatchCollection matchList = Regex.Matches(Texturl, @"((https?://|www\.)?([\w-]+\.)+[\w-]+([\w\-\.\/\?\%\&\=\+\;\#\,\!\?]*))", RegexOptions.IgnoreCase);

            foreach (Match match in matchList)
            {
                url = match.Value;
                if (!url.StartsWith("http://") && !url.StartsWith("https://"))
                {
                    url = "http://" + url;
                }
                if (IsURLValid(ref url) && !urls_listBox.Items.ContainsKey(url))
                {
                    urls_listBox.Items.Add(url, url, 0);
                    count++;
                }
            }
        }
        /// <summary>
        /// Checks, in order: no BlockURL_List entry present; at least one MustURL_List entry
        /// present when that list is not empty; and an allowed extension on the last path segment.
        /// The only change it makes through ref is removing one trailing slash.
        /// </summary>
        bool IsURLValid(ref string pURL)
        {
            int i;
            foreach (string BlockURLStr in GlobalListsClass.BlockURL_List)
                if (pURL.IndexOf(BlockURLStr) >= 0)
                    return false;

            // i counts the must entries checked. It reaches the list count only when none matched,
            // which is how "none found" is detected.
            i = 0;
            foreach (string MustURLStr in GlobalListsClass.MustURL_List)
            {
                if (pURL.IndexOf(MustURLStr) >= 0)
                {
                    break;
                }
                i++;
            }
            if (GlobalListsClass.MustURL_List.Count > 0 && i == GlobalListsClass.MustURL_List.Count)
                return false;

            try
            {
                // A URL ending in "/" is accepted right after the slash is removed, without an
                // extension check.
                if (pURL.EndsWith("/"))
                {
                    //Delete "/"
                    pURL = pURL.Remove(pURL.LastIndexOf("/"), 1);
                    return true;
                }

                string Temp2 = Regex.Replace(pURL, @"https?://", "", RegexOptions.IgnoreCase);
                i = 0;
                // After the scheme is removed, a slash past position 0 means there is a path.
                // Hosts alone, like "site.com", are accepted.
                if (Temp2.IndexOf("/") > 0)
                {
                    Temp2 = Temp2.Substring(Temp2.LastIndexOf("/") + 1);
                    if (Temp2.IndexOf(".") < 0)
                        return true;

                    // The last segment must contain one of the extensions after its first
                    // character. For example, "page.php" passes with ".php" in the list and fails
                    // if the list holds only ".html". A segment without a dot always passes.
                    foreach (string ExtensionStr in GlobalListsClass.Extension_List)
                    {
                        if (Temp2.IndexOf(ExtensionStr) > 0)
                            break;
                        i++;
                    }
                    if (GlobalListsClass.Extension_List.Count > 0 && i == GlobalListsClass.Extension_List.Count)
                    {
                        return false;
                    }
                    return true;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        private void URLslistBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete && urls_listBox.SelectedItems.Count > 0)
                    DeleteURLs();
            }
            catch
            { }
        }
        void DeleteURLs()
        {
            if (!GlobalVariables.IsBusy)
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
            else
                WaitProcessBusy();
        }
        #endregion
        bool IsEmailValid(string email, List<string> BlockEmail_List, List<string> MustEmail_List)
        {
            int i;
            foreach (string BlockEmailStr in BlockEmail_List)
                if (email.IndexOf(BlockEmailStr) >= 0)
                    return false;
            i = 0;
            foreach (string MustEmailStr in MustEmail_List)
            {
                if (email.IndexOf(MustEmailStr) >= 0)
                {
                    break;
                }
                i++;
            }
            if (MustEmail_List.Count > 0 && i == MustEmail_List.Count)
                return false;

            return true;
        }
        #endregion
        /// <summary>
        /// Runs one batch of URLs on the thread pool and blocks until every slot's doneEvent is
        /// set. It returns with index moved past the batch and URLsList emptied.
        /// </summary>
        void URLExecute(ref int index, List<string> Urlslist, int totalUrlsCount)
        {
            #region NumOfThread
            index2 = index;
            // With fewer URLs than NumThreads, one URL gives one slot and otherwise two fewer than
            // the count. Larger batches use processCountURL. The result is then capped at the URLs
            // left. For example, 100 URLs with index 95 and processCountURL 10 gives 5. Only
            // numBusy keeps this value, because threadInitialzed is set again below.
            if (totalUrlsCount < NumThreads)
            {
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
            }
            else
            {
                threadInitialzed = (int)processCountURL.Value;
                numBusy = threadInitialzed;
            }
            if (totalUrlsCount - index < threadInitialzed)
            {
                threadInitialzed = totalUrlsCount - index;
                numBusy = threadInitialzed;
            }

            // The stop flag is reset at the start of every batch, so a stop only takes effect if
            // it arrives while a batch is running.
            GlobalVariables.StopState = false;
            pageSources.Clear();
            emailExtractors.Clear();
            urlExtractors.Clear();
            // Copies the given list into URLsList only when their counts differ. Both callers pass
            // URLsList itself, so then the counts always match.
            if (!(Urlslist.Count == URLsList.Count))
            {
                foreach (string itemStr in Urlslist)
                {
                    URLsList.Add(itemStr);
                }
            }

            #region AddLater
            // Every queued URL is paired with the configured depth, GlobalListsClass.DiggLevel.
            // The pairing stops early if a stop arrives.
            UrlsListwithdiggLevel.Clear();
            foreach (string itemStr in URLsList)
            {
                if (GlobalVariables.StopState)
                {
                    break;
                }
                UrlsListwithdiggLevel.Add(new KeyValuePair<int, string>(GlobalListsClass.DiggLevel, itemStr));
            }
            #endregion
            #endregion
            // In SameWebpage mode the slot count is the first digit of the URL count when that
            // count has at most three digits. For example, 47 URLs give 4 slots, 150 give 1 and 5
            // give 5. Larger lists, and the other modes, use NumThreads.
            if (VarSearchType == SearchType.SameWebpage)
            {
                string localNumCount = Urlslist.Count.ToString();
                if (localNumCount.Length <= 3)
                {
                    threadInitialzed = Convert.ToInt32(localNumCount.Substring(0, 1));
                }
                else
                {
                    threadInitialzed = NumThreads;
                }
            }
            else
            {
                threadInitialzed = NumThreads;
            }
            // doneEvent is recreated for every batch. StopProcess and stopAllThread set the
            // entries of the current array.
            doneEvent = new ManualResetEvent[threadInitialzed];

            // Thread
            for (int threadCount = 0; threadCount < threadInitialzed; threadCount++)
            {
                // Each slot gets its own page source and extractors, all indexed by the slot
                // number passed to DoWork. Every URL extractor gets its own copy of the restDomain
                // entries.
                pageSources.Add(new CWebPageSource());
                urlExtractors.Add(new ExtractURL { frm = this });
                emailExtractors.Add(new ExtractEmails { frm = this });
                foreach (string itemStr in restDomain)
                {
                    urlExtractors[threadCount].Domain.Add(itemStr);
                }
                doneEvent[threadCount] = new ManualResetEvent(false);
                ThreadPool.QueueUserWorkItem(new WaitCallback(DoWork), threadCount);
            }
            try
            {
                // Wait for write
                WaitHandle.WaitAll(doneEvent);
            }
            catch
            {
                callForStop();
            }
            // The batch has run every queued URL, so index moves past them. URLsList is emptied
            // after every batch. index is reset to 0 only when searchEnginesCount is set, and the
            // flag is cleared here.
            index = totalUrlsCount;
            URLsList.Clear();
            if (searchEnginesCount)
            {
                index = 0;
                searchEnginesCount = false;
            }
        }

        /// <summary>
        /// Sets each slot's event in turn and shows progress as a lstAlertBox prefix followed by
        /// "i/total". Invoke waits for the delegate, so each label shows the current i. It finishes
        /// with callForStop.
        /// </summary>
        void stopAllThread(int threadCount)
        {

            for (int i = 0; i < threadCount; i++)
            {
                Stop_Label.Invoke(new MethodInvoker(delegate()
                {
                    Stop_Label.Text = lstAlertBox.Items[0].ToString() + i + "/" + threadCount;
                }));
                doneEvent[i].Set();
            }
            callForStop();
        }
        /// <summary>
        /// Appends the address column of rows added since the last save. objLock keeps two saves
        /// from writing the same rows at once. FileMode.Append creates the file when it does not
        /// exist.
        /// </summary>
        void autoSaveFile()
        {
            lock (objLock)
            {
                try
                {
                    FileStream aFile = null;
                    StreamWriter sw = null;
                    aFile = new FileStream(FileName, FileMode.Append, FileAccess.Write);
                    sw = new StreamWriter(aFile);
                    int temp;
                    // temp is read inside the Invoke delegate, which runs before the loop moves
                    // on, so each row's own address is written.
                    for (temp = saveCounter; temp < emailsAdd_listView.Items.Count; temp++)
                    {
                        string tempStr = "";
                        emailsAdd_listView.Invoke(new MethodInvoker(delegate()
                        {
                            tempStr = emailsAdd_listView.Items[temp].SubItems[1].Text;
                        }));
                        sw.WriteLine(tempStr);
                    }
                    sw.Close();
                    aFile.Close();
                    // Moving saveCounter to the row count makes the next save start at the first
                    // unsaved row. runningTime is reset here. On any exception neither value
                    // changes, so those rows are tried again on the next save.
                    saveCounter = temp;
                    runningTime = 0;
                }
                catch { }
            }
        }
    }
}
