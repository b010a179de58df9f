using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Website_Emails_Extractor
{
    public partial class MainForm : Form
    {
        #region Class ExtractURL

        /// <summary>
        /// Collects links from PageDownload and appends each new one to both mainUrlList and the
        /// caller's list, stored at digglevel - 1. Each regex pass deletes its matches from
        /// PageDownload, so a later pass never picks up the same text again.
        /// </summary>
        class ExtractURL
        {
            internal String PageDownload = null;
            internal String GlobalURL = null;
            internal int DiggLevel = 0;

            /// <summary>
            /// The running MainForm, used only for IsURLValid; chkRest is this worker's own flag.
            /// </summary>
            internal MainForm frm;
            bool chkRest = false;
            internal List<String> Domain = new List<String>();
            public void Extract_URLs(ref List<KeyValuePair<int, string>> ListBox, int digglevel)
            {
                try
                {
                    MatchCollection match = Regex.Matches(PageDownload, @"(https?://|www\.)([\w-]+\.)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*)", RegexOptions.IgnoreCase);
                    PageDownload = Regex.Replace(PageDownload, @"(https?://|www\.)([\w-]+\.)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*)", "", RegexOptions.IgnoreCase);
                    string tStr = "";
                    if (VarSearchType == SearchType.WholeWeb) {
                        foreach (Match match1 in match) {
                            tStr = match1.Value;
                            chkRest = false;
                            // IsURLValid takes the string by ref, so the checks after it run on
                            // whatever value it leaves.
                            if (frm.IsURLValid(ref tStr) && tStr.IndexOf("posting") < 0) {
                                if (!mainUrlList.Contains(tStr)) {
                                    // Domain entries are plain substrings, and any URL that
                                    // contains one is skipped.
                                    foreach (string str in Domain) {
                                        if (tStr.Contains(str)) {
                                            chkRest = true;
                                            break;
                                        }
                                    }
                                    if (chkRest == false) {
                                        mainUrlList.Add(tStr);
                                        ListBox.Add(new KeyValuePair<int, string>(digglevel - 1, tStr));
                                    }
                                }
                            }
                        }
                    } else if (VarSearchType == SearchType.SameDomain) {
                        foreach (Match match1 in match) {
                            tStr = match1.Value;
                            chkRest = false;
                            if (frm.IsURLValid(ref tStr))
                                if (tStr.ToLower().IndexOf(main_domain.ToLower() + ".") > 0)
                                    if (!mainUrlList.Contains(tStr) && tStr.IndexOf("posting") < 0)
                                        if (!mainUrlList.Contains(tStr)) {
                                            foreach (string str in Domain) {
                                                if (tStr.Contains(str)) {
                                                    chkRest = true;
                                                    break;
                                                }
                                            }
                                            if (chkRest == false) {
                                                ListBox.Add(new KeyValuePair<int, string>(digglevel - 1, tStr));
                                                mainUrlList.Add(tStr);
                                            }
                                        }
                        }
                    }
                    chkRest = false;
                    match = null;
                    match = Regex.Matches(PageDownload, @"(href\=" + '"' + @")([_\w\-\.\/]+)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*)", RegexOptions.IgnoreCase);
                    PageDownload = Regex.Replace(PageDownload, @"(href\=" + '"' + @")([_\w\-\.\/]+)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*)", "", RegexOptions.IgnoreCase);
                    List<string> C = new List<string>();
                    foreach (Match match1 in match) {
                        tStr = match1.Value;
                        if (!C.Contains(tStr)) C.Add(tStr);
                        // An href containing "index" is also put at the front so it is resolved
                        // first. It can then appear twice in C, and the mainUrlList check drops
                        // the second copy.
                        if (tStr.IndexOf("index") > 0) C.Insert(0, tStr);
                    }
                    match = null;
                    match = Regex.Matches(PageDownload, @"(href\=')([_\w\-\.\/]+)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*)", RegexOptions.IgnoreCase);
                    PageDownload = Regex.Replace(PageDownload, @"(href\=')([_\w\-\.\/]+)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*)", "", RegexOptions.IgnoreCase);
                    foreach (Match match1 in match) {
                        tStr = match1.Value;
                        if (!C.Contains(tStr)) C.Add(tStr);
                    }
                    match = null;
                    // Catches bare page names such as "contact.html" that have no href; they
                    // resolve like relative paths.
                    match = Regex.Matches(PageDownload, @"[_a-zA-Z0-9]+\.(jsp|aspx?|html?)");
                    foreach (Match match1 in match) {
                        tStr = match1.Value;
                        if (!C.Contains(tStr)) C.Add(tStr);
                    }
                    match = null;

                    String temp = "";
                    String temp2 = "";
                    foreach (string tempp in C) {
                        chkRest = false;
                        // Checked per link, so a stop request ends the loop partway through a
                        // page.
                        if (GlobalVariables.StopState) break;
                        temp2 = "";

                        // get the temporary string
                        temp = Regex.Replace(tempp, "href\\=" + '"', "", RegexOptions.IgnoreCase);
                        temp = Regex.Replace(temp, "href\\='", "", RegexOptions.IgnoreCase);


                        temp2 = GlobalURL;

                        //remove last string after last / (ex.. domain.com/index.html)
                        if (temp2.EndsWith("/")) temp2 = temp2.Remove(temp2.LastIndexOf("/"));
                        else if (temp2.StartsWith("https://")) {
                            // Searching from index 9 (8 for http) skips the slashes of "://", so
                            // the host is never cut.
                            if ((temp2.IndexOf("/", 9) > 0) && (temp2.Substring(temp2.LastIndexOf("/")).IndexOf(".") > 0)) temp2 = temp2.Remove(temp2.LastIndexOf("/"));
                        }
                        else if (temp2.StartsWith("http://")) {
                            if ((temp2.IndexOf("/", 8) > 0) && (temp2.Substring(temp2.LastIndexOf("/")).IndexOf(".") > 0)) temp2 = temp2.Remove(temp2.LastIndexOf("/"));
                        }
                        else if ((temp2.IndexOf("/") > 0) && (temp2.Substring(temp2.LastIndexOf("/")).IndexOf(".") > 0)) temp2 = temp2.Remove(temp2.LastIndexOf("/"));

                        // Each "../" counts one level to climb and "./" stays in the base's folder.
                        // A leading "/" cuts the base back to the host. Any other leading "." is
                        // dropped one character at a time.
                        if (temp.StartsWith(".") || temp.StartsWith("/")) {
                            int ttn = 0;
                            while (temp.StartsWith(".") || temp.StartsWith("/")) {
                                if (temp.StartsWith("../")) {
                                    ttn++;
                                    temp = temp.Remove(0, 3);
                                }
                                else if (temp.StartsWith("./")) temp = temp.Remove(0, 2);
                                else if (temp.StartsWith("/")) {
                                    if (temp2.StartsWith("https://")) { if (temp2.IndexOf("/", 9) > 0) temp2 = temp2.Remove(temp2.IndexOf("/", 9)); }
                                    else if (temp2.StartsWith("http://")) { if (temp2.IndexOf("/", 8) > 0) temp2 = temp2.Remove(temp2.IndexOf("/", 8)); }
                                    else if (temp2.IndexOf("/", 0) > 0) temp2 = temp2.Remove(temp2.IndexOf("/", 0));
                                    temp = temp.Substring(1);
                                }
                                else temp = temp.Substring(1);
                            }
                            while (ttn > 0) {
                                if (temp2.StartsWith("https://")) { if (temp2.IndexOf("/", 9) > 0) temp2 = temp2.Remove(temp2.LastIndexOf("/")); }
                                else if (temp2.StartsWith("http://")) { if (temp2.IndexOf("/", 8) > 0) temp2 = temp2.Remove(temp2.LastIndexOf("/")); }
                                else if (temp2.IndexOf("/", 0) > 0) temp2 = temp2.Remove(temp2.LastIndexOf("/"));
                                ttn--;
                            }
                        }
                        temp2 = temp2 + "/" + temp;
                        // mailto links and URLs containing "posting" are never queued.
                        if (frm.IsURLValid(ref temp2) && temp2.IndexOf("mailto") < 0 && temp2.IndexOf("posting") < 0) {
                            if (!mainUrlList.Contains(temp2)) {
                                foreach (string str in Domain) {
                                    if (temp2.Contains(str)) {
                                        chkRest = true;
                                        break;
                                    }
                                }
                                if (chkRest == false) {
                                    mainUrlList.Add(temp2);
                                    ListBox.Add(new KeyValuePair<int, string>(digglevel - 1, temp2));
                                }
                            }
                        }
                    }
                    C = null;
                }
                catch { }
            }
        }

        #endregion

        #region Class ExtractEmails

        /// <summary>
        /// Finds addresses matching frm.pattern in Download and lower-cases them. Only those that
        /// pass the block and must lists are kept. listviewitem is rebuilt on every call and can
        /// hold repeats from one page. TempEmailList keeps only the first page each address was
        /// seen on.
        /// </summary>
        class ExtractEmails
        {
            internal String Download = null;
            internal String url = null;
            internal MainForm frm;

            internal List<String> listviewitem = new List<string>();

            public void Extract_Emails()
            {
                int i = frm.emailsAdd_listView.Items.Count;
                MatchCollection match;
                String tStr = "";
                listviewitem.Clear();
                try {
                    if (Download.Length > 0) {
                        match = Regex.Matches(Download, frm.pattern);
                        foreach (Match match1 in match) {
                            tStr = match1.Value.ToLower();
                            if (frm.IsEmailValid(tStr, GlobalListsClass.BlockEmail_List, GlobalListsClass.MustEmail_List)) {
                                listviewitem.Add(tStr);

                                if (!GlobalListsClass.TempEmailList.ContainsKey(tStr)) GlobalListsClass.TempEmailList.Add(tStr, url);
                            }
                        }
                    }
                }
                catch {
                }
                // Releases the page text. A null Download throws on Length, the catch swallows it
                // and listviewitem stays empty.
                Download = null;
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Static, so every ExtractURL shares mainUrlList as the single record of URLs already
        /// queued.
        /// </summary>
        public static List<KeyValuePair<int, string>> UrlsListwithdiggLevel = new List<KeyValuePair<int, string>>();
        public static List<string> mainUrlList = new List<string>();
        public static string main_domain = "";
        public static SearchType VarSearchType = SearchType.SameDomain;

        static public string FileName = "";

        #endregion

        #region Search State

        private void ShowKeywordSearching() {
            // Row 3 at height 41 shows the search status row; height 0 hides it.
            mainTable.RowStyles[3].Height = 41;
            splResult.Panel2Collapsed = false;
            lstSearchEngines.Enabled = false;
            searching_panel.Visible = true;
            stop_button.Visible = true;
            tlbSearchEmails.Enabled = false;
        }

        private void HideKeywordSearching() {
            mainTable.RowStyles[3].Height = 0;
            splResult.Panel2Collapsed = true;
            Stop_Label.Visible = false;
            searching_panel.Visible = false;
            stop_button.Visible = false;
            tlbSearchEmails.Enabled = true;
            lstSearchEngines.Enabled = true;
            // Clears the URL queue and resets its on-screen count to match.
            URLsList.Clear();
            urlinQ_label.Text = "0";
        }

        private void StopTimerAndCloseOnExit() {
            // The timer is stopped before closing so it cannot fire again during Close.
            timer1.Enabled = false;
            timer1.Stop();
            // check if the exit button is pressed.
            if (GlobalVariables.ExitState) Close();
        }

        private void ShowURLSearching() {
            mainTable.RowStyles[3].Height = 41;
            splResult.Panel2Collapsed = false;

            emailsAdd_listView.BringToFront();
            searching_panel.Visible = true;

            groupBox2.Enabled = false;
            stop_button.Visible = true;

            tlbSearchEmails.Enabled = false;
        }

        private void AddListedURLs() {
            // Appends to URLsList without clearing it first.
            foreach (ListViewItem itm in urls_listBox.Items) URLsList.Add(itm.Text);
        }

        private void HideURLSearching() {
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
        }

        private void CloseOnExit() {
            // check if the exit button is pressed.
            if (GlobalVariables.ExitState) Close();
        }

        /// <summary>
        /// Pumps messages while paused, so the UI stays live but the caller blocks. Other event
        /// handlers can run inside this loop.
        /// </summary>
        private static void WaitWhilePaused() {
            while (GlobalVariables.PauseState)
                Application.DoEvents();
        }

        /// <summary>
        /// Forces the list to repaint and processes pending messages before work continues.
        /// </summary>
        private void RefreshEmailsList() {
            emailsAdd_listView.Refresh();
            Application.DoEvents();
        }

        #endregion

        #region Search Regular Expression Type

        public enum SearchType
        {
            SameWebpage,
            SameDomain,
            WholeWeb
        }

        #endregion
    }
}
