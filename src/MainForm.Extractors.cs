/*
 * Finds links and email addresses in downloaded page text, and holds the static crawl state that
 * both workers share. ExtractURL pulls absolute URLs, quoted href values and bare page names out
 * of PageDownload. It resolves relative links against GlobalURL and appends each new one to the
 * caller's queue one dig level lower, recording it in mainUrlList so it is not queued again. Its
 * filtering reads VarSearchType and main_domain, so these must be set before Extract_URLs runs.
 * ExtractEmails matches Download against the form's pattern, keeps the addresses the form accepts,
 * and records each address's first page. The remaining helpers switch the search UI on and off and
 * pump the message loop during pauses.
 */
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
        /// PageDownload, GlobalURL, frm and Domain must all be set before Extract_URLs is called,
        /// since the method dereferences each of them.
        /// </summary>
        class ExtractURL
        {
            /// <summary>
            /// Consumed as the method runs: after each pattern's matches are read they are cut out
            /// of this text, so a later pattern cannot pick up the same link again.
            /// </summary>
            internal String PageDownload = null;
            internal String GlobalURL = null;
            internal int DiggLevel = 0;

            /// <summary>
            /// The running MainForm, used only for IsURLValid; chkRest is this worker's own flag.
            /// </summary>
            internal MainForm frm;
            bool chkRest = false;
            /// <summary>
            /// Exclusion substrings: a candidate URL containing any of them is neither queued nor
            /// added to mainUrlList.
            /// </summary>
            internal List<String> Domain = new List<String>();
            /// <summary>
            /// Every queued entry gets digglevel - 1, so a page found at level 3 queues its links
            /// at level 2. Any exception ends the method silently, and the entries added before it
            /// remain in the queue.
            /// </summary>
            public void Extract_URLs(ref List<KeyValuePair<int, string>> UrlQueue, int digglevel)
            {
                try
                {
                    MatchCollection matchList = Regex.Matches(PageDownload, @"(https?://|www\.)([\w-]+\.)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*)", RegexOptions.IgnoreCase);
                    PageDownload = Regex.Replace(PageDownload, @"(https?://|www\.)([\w-]+\.)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*)", "", RegexOptions.IgnoreCase);
                    string tStr = "";
                    // SameWebpage matches neither branch, so in that mode absolute URLs are
                    // dropped and only the href and page-name passes below can queue links.
                    if (VarSearchType == SearchType.WholeWeb) {
                        foreach (Match match in matchList) {
                            tStr = match.Value;
                            chkRest = false;
                            // tStr is passed by ref, so the value checked for "posting", stored
                            // and queued is whatever IsURLValid leaves in it.
                            if (frm.IsURLValid(ref tStr) && tStr.IndexOf("posting") < 0) {
                                if (!mainUrlList.Contains(tStr)) {
                                    foreach (string str in Domain) {
                                        if (tStr.Contains(str)) {
                                            chkRest = true;
                                            break;
                                        }
                                    }
                                    if (chkRest == false) {
                                        mainUrlList.Add(tStr);
                                        UrlQueue.Add(new KeyValuePair<int, string>(digglevel - 1, tStr));
                                    }
                                }
                            }
                        }
                    } else if (VarSearchType == SearchType.SameDomain) {
                        foreach (Match match in matchList) {
                            tStr = match.Value;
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
                                                UrlQueue.Add(new KeyValuePair<int, string>(digglevel - 1, tStr));
                                                mainUrlList.Add(tStr);
                                            }
                                        }
                        }
                    }
                    chkRest = false;
                    matchList = null;
                    // Double-quoted href values, including relative ones that start with "/" or
                    // ".". The match keeps its href=" prefix, which is stripped in the resolve
                    // loop below.
                    matchList = Regex.Matches(PageDownload, @"(href\=" + '"' + @")([_\w\-\.\/]+)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*)", RegexOptions.IgnoreCase);
                    PageDownload = Regex.Replace(PageDownload, @"(href\=" + '"' + @")([_\w\-\.\/]+)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*)", "", RegexOptions.IgnoreCase);
                    List<string> links = new List<string>();
                    foreach (Match match in matchList) {
                        tStr = match.Value;
                        if (!links.Contains(tStr)) links.Add(tStr);
                        // An href containing "index" is also put at the front so it is resolved
                        // first. It can then appear twice in links, and the mainUrlList check drops
                        // the second copy.
                        if (tStr.IndexOf("index") > 0) links.Insert(0, tStr);
                    }
                    matchList = null;
                    // Single-quoted href values, handled like the double-quoted ones but without
                    // the "index" reordering.
                    matchList = Regex.Matches(PageDownload, @"(href\=')([_\w\-\.\/]+)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*)", RegexOptions.IgnoreCase);
                    PageDownload = Regex.Replace(PageDownload, @"(href\=')([_\w\-\.\/]+)+[_\w-]+([_\w\-\.\/\%\&\=\+\?\!\#\;\,]*)", "", RegexOptions.IgnoreCase);
                    foreach (Match match in matchList) {
                        tStr = match.Value;
                        if (!links.Contains(tStr)) links.Add(tStr);
                    }
                    matchList = null;
                    // Bare page names such as "contact.html" anywhere in the remaining text. This
                    // pattern has no IgnoreCase, so "PAGE.HTML" is not matched.
                    matchList = Regex.Matches(PageDownload, @"[_a-zA-Z0-9]+\.(jsp|aspx?|html?)");
                    foreach (Match match in matchList) {
                        tStr = match.Value;
                        if (!links.Contains(tStr)) links.Add(tStr);
                    }
                    matchList = null;

                    String link = "";
                    String baseURL = "";
                    // Each link starts from a fresh copy of GlobalURL. Setting StopState abandons
                    // the rest of the list.
                    foreach (string itemStr in links) {
                        chkRest = false;
                        if (GlobalVariables.StopState) break;
                        baseURL = "";

                        // get the temporary string
                        link = Regex.Replace(itemStr, "href\\=" + '"', "", RegexOptions.IgnoreCase);
                        link = Regex.Replace(link, "href\\='", "", RegexOptions.IgnoreCase);


                        baseURL = GlobalURL;

                        //remove last string after last / (ex.. domain.com/index.html)
                        if (baseURL.EndsWith("/")) baseURL = baseURL.Remove(baseURL.LastIndexOf("/"));
                        else if (baseURL.StartsWith("https://")) {
                            if ((baseURL.IndexOf("/", 9) > 0) && (baseURL.Substring(baseURL.LastIndexOf("/")).IndexOf(".") > 0)) baseURL = baseURL.Remove(baseURL.LastIndexOf("/"));
                        }
                        else if (baseURL.StartsWith("http://")) {
                            if ((baseURL.IndexOf("/", 8) > 0) && (baseURL.Substring(baseURL.LastIndexOf("/")).IndexOf(".") > 0)) baseURL = baseURL.Remove(baseURL.LastIndexOf("/"));
                        }
                        else if ((baseURL.IndexOf("/") > 0) && (baseURL.Substring(baseURL.LastIndexOf("/")).IndexOf(".") > 0)) baseURL = baseURL.Remove(baseURL.LastIndexOf("/"));

                        // Each "../" counts one level to climb and "./" stays in the base's folder.
                        // A leading "/" cuts the base back to the host. Any other leading "." is
                        // dropped one character at a time.
                        if (link.StartsWith(".") || link.StartsWith("/")) {
                            // Counts the "../" prefixes first; the climb is applied only after
                            // every leading "." and "/" has been consumed.
                            int levelsUp = 0;
                            while (link.StartsWith(".") || link.StartsWith("/")) {
                                if (link.StartsWith("../")) {
                                    levelsUp++;
                                    link = link.Remove(0, 3);
                                }
                                else if (link.StartsWith("./")) link = link.Remove(0, 2);
                                else if (link.StartsWith("/")) {
                                    if (baseURL.StartsWith("https://")) { if (baseURL.IndexOf("/", 9) > 0) baseURL = baseURL.Remove(baseURL.IndexOf("/", 9)); }
                                    else if (baseURL.StartsWith("http://")) { if (baseURL.IndexOf("/", 8) > 0) baseURL = baseURL.Remove(baseURL.IndexOf("/", 8)); }
                                    else if (baseURL.IndexOf("/", 0) > 0) baseURL = baseURL.Remove(baseURL.IndexOf("/", 0));
                                    link = link.Substring(1);
                                }
                                else link = link.Substring(1);
                            }
                            while (levelsUp > 0) {
                                if (baseURL.StartsWith("https://")) { if (baseURL.IndexOf("/", 9) > 0) baseURL = baseURL.Remove(baseURL.LastIndexOf("/")); }
                                else if (baseURL.StartsWith("http://")) { if (baseURL.IndexOf("/", 8) > 0) baseURL = baseURL.Remove(baseURL.LastIndexOf("/")); }
                                else if (baseURL.IndexOf("/", 0) > 0) baseURL = baseURL.Remove(baseURL.LastIndexOf("/"));
                                levelsUp--;
                            }
                        }
                        baseURL = baseURL + "/" + link;
                        // Resolved links also reject "mailto" and "posting"; IsURLValid may
                        // rewrite baseURL before those checks and before storing.
                        if (frm.IsURLValid(ref baseURL) && baseURL.IndexOf("mailto") < 0 && baseURL.IndexOf("posting") < 0) {
                            if (!mainUrlList.Contains(baseURL)) {
                                foreach (string str in Domain) {
                                    if (baseURL.Contains(str)) {
                                        chkRest = true;
                                        break;
                                    }
                                }
                                if (chkRest == false) {
                                    mainUrlList.Add(baseURL);
                                    UrlQueue.Add(new KeyValuePair<int, string>(digglevel - 1, baseURL));
                                }
                            }
                        }
                    }
                    links = null;
                }
                catch { }
            }
        }

        #endregion

        #region Class ExtractEmails

        /// <summary>
        /// Download, url and frm must be set before Extract_Emails is called; the method uses
        /// frm.pattern and frm.IsEmailValid.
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
                MatchCollection matchList;
                String tStr = "";
                // Cleared on each call, so afterwards it holds only this page's accepted
                // addresses, lower-cased, with repeats kept.
                listviewitem.Clear();
                try {
                    // Empty text yields no addresses. A null Download throws here, and the empty
                    // catch swallows it.
                    if (Download.Length > 0) {
                        matchList = Regex.Matches(Download, frm.pattern);
                        foreach (Match match in matchList) {
                            tStr = match.Value.ToLower();
                            if (frm.IsEmailValid(tStr, GlobalListsClass.BlockEmail_List, GlobalListsClass.MustEmail_List)) {
                                listviewitem.Add(tStr);

                                // Only the first page an address is seen on is recorded; later
                                // sightings leave the stored URL unchanged.
                                if (!GlobalListsClass.TempEmailList.ContainsKey(tStr)) GlobalListsClass.TempEmailList.Add(tStr, url);
                            }
                        }
                    }
                }
                catch {
                }
                // The page text is dropped after every call, so Download must be assigned again
                // before the next one.
                Download = null;
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Static, so it is shared by every form instance and every worker rather than held per
        /// search.
        /// </summary>
        public static List<KeyValuePair<int, string>> UrlsListwithdiggLevel = new List<KeyValuePair<int, string>>();
        /// <summary>
        /// Every URL that has been queued; the ExtractURL passes check it before queuing and add to
        /// it, so a URL enters the queue only once while it stays here.
        /// </summary>
        public static List<string> mainUrlList = new List<string>();
        public static string main_domain = "";
        public static SearchType VarSearchType = SearchType.SameDomain;

        static public string FileName = "";

        #endregion

        #region Search State

        /// <summary>
        /// Opens status row 3 and the results panel, and disables the engine list and the search
        /// toolbar button while the keyword search runs.
        /// </summary>
        private void ShowKeywordSearching() {
            mainTable.RowStyles[3].Height = 41;
            splResult.Panel2Collapsed = false;
            lstSearchEngines.Enabled = false;
            searching_panel.Visible = true;
            stop_button.Visible = true;
            tlbSearchEmails.Enabled = false;
        }

        /// <summary>
        /// Reverses ShowKeywordSearching, then clears URLsList and resets the queue counter to "0".
        /// </summary>
        private void HideKeywordSearching() {
            mainTable.RowStyles[3].Height = 0;
            splResult.Panel2Collapsed = true;
            Stop_Label.Visible = false;
            searching_panel.Visible = false;
            stop_button.Visible = false;
            tlbSearchEmails.Enabled = true;
            lstSearchEngines.Enabled = true;
            URLsList.Clear();
            urlinQ_label.Text = "0";
        }

        /// <summary>
        /// Stops the timer first, so no further tick can fire while the form closes.
        /// </summary>
        private void StopTimerAndCloseOnExit() {
            timer1.Enabled = false;
            timer1.Stop();
            // check if the exit button is pressed.
            if (GlobalVariables.ExitState) Close();
        }

        /// <summary>
        /// Raises the email list above the other panels and disables groupBox2 for the URL search.
        /// </summary>
        private void ShowURLSearching() {
            mainTable.RowStyles[3].Height = 41;
            splResult.Panel2Collapsed = false;

            emailsAdd_listView.BringToFront();
            searching_panel.Visible = true;

            groupBox2.Enabled = false;
            stop_button.Visible = true;

            tlbSearchEmails.Enabled = false;
        }

        /// <summary>
        /// Copies each row's text from urls_listBox into URLsList, leaving any earlier entries in
        /// place.
        /// </summary>
        private void AddListedURLs() {
            foreach (ListViewItem itm in urls_listBox.Items) URLsList.Add(itm.Text);
        }

        /// <summary>
        /// Undoes ShowURLSearching and also re-enables lstSearchEngines and panel8; unlike
        /// HideKeywordSearching, it leaves URLsList as it is.
        /// </summary>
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
        /// Spins on Application.DoEvents while PauseState is set, so the window keeps handling
        /// input and the pause can be lifted; it keeps a core busy for the whole pause.
        /// </summary>
        private static void WaitWhilePaused() {
            while (GlobalVariables.PauseState)
                Application.DoEvents();
        }

        /// <summary>
        /// Repaints the list at once, then pumps pending messages so the new rows show during a
        /// long loop.
        /// </summary>
        private void RefreshEmailsList() {
            emailsAdd_listView.Refresh();
            Application.DoEvents();
        }

        #endregion

        #region Search Regular Expression Type

        /// <summary>
        /// Chooses how Extract_URLs filters absolute URLs: any host, only main_domain, or none.
        /// </summary>
        public enum SearchType
        {
            SameWebpage,
            SameDomain,
            WholeWeb
        }

        #endregion
    }
}
