/*
 * Handles the form events of the e-mail extractor and runs its crawl workers. Each worker thread
 * in DoWork takes URL and depth pairs from the shared UrlsListwithdiggLevel queue under objLock,
 * downloads the page and hands it to its own e-mail and URL extractors, which may queue further
 * links. autoSaveFile appends newly listed e-mails to FileName once the tick count kept by
 * timer1_Tick reaches the configured limit. Most toolbar and menu handlers share one guard:
 * GlobalVariables.IsBusy is checked first, then set with whenBusy() around the work and cleared
 * with whenNotBusy() in a finally block, and a busy form is routed to WaitProcessBusy().
 * Search-engine definitions and page extensions are fetched over HTTP, written to the registry and
 * then the engine list is refilled, while paired controls on the URL and search-engine tabs mirror
 * each other's depth, thread count and duplicate settings.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Management;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;

#endregion

namespace Website_Emails_Extractor
{
    public partial class MainForm : Form
    {

        #region Functions

        /// <summary>
        /// Appends to FileName every e-mail row from index saveCounter to the end of
        /// emailsAdd_listView, so each save writes only rows added since the previous one; with
        /// saveCounter 40 and 55 rows, rows 40 to 54 are written and saveCounter becomes 55. The
        /// whole save runs under objLock, the same lock the workers use, and any exception is
        /// swallowed, in which case saveCounter and runningTime keep their values and the next save
        /// starts again from the same row.
        /// </summary>
        private void autoSaveFile()
        {

            lock (objLock)
            {
                try
                {
                    FileStream fileLocal = null;
                    StreamWriter sw_local = null;

                    // FileMode.Append creates the file when it does not exist and otherwise writes
                    // after its current end, so the rows from earlier saves are kept.
                    fileLocal = new FileStream(FileName, FileMode.Append, FileAccess.Write);
                    sw_local = new StreamWriter(fileLocal);
                    int temp;
                    for (temp = saveCounter; temp < emailsAdd_listView.Items.Count; temp++)
                    {
                        var tempStr = "";
                        // The list view belongs to the UI thread, so each row's text is read
                        // through Invoke; Invoke waits for the delegate to finish, so tempStr
                        // holds that row's text when the next line writes it.
                        emailsAdd_listView.Invoke((MethodInvoker)delegate
                        {
                            tempStr = emailsAdd_listView.Items[temp].Text;
                        });
                        sw_local.WriteLine(tempStr);
                    }

                    sw_local.Close();

                    fileLocal.Close();

                    // Taken from where the loop stopped, so rows added while writing are left for
                    // the next save.
                    saveCounter = temp;
                    // Resetting the tick counter restarts the interval that timer1_Tick counts up
                    // and DoWork compares with SettingForm.timeCounter.
                    runningTime = 0;
                }
                catch
                {
                }
            }
        }

        #endregion

        #region Multithreading function

        /// <summary>
        /// Worker loop for one thread; o is the thread's index into pageSources, emailExtractors,
        /// urlExtractors and doneEvent. It takes the next URL from the shared queue, downloads it,
        /// extracts e-mails and, when depth remains, queues further links, until the queue is empty
        /// or StopState is set.
        /// </summary>
        private void DoWork(object o)
        {
            try
            {
                try
                {
                    while (!GlobalVariables.StopState)
                    {
                        // The dequeue runs under objLock so two workers never take the same front
                        // entry; each entry's Key is the depth and its Value the URL.
                        lock (objLock)
                        {
                            if (UrlsListwithdiggLevel.Count > 0)
                            {
                                pageSources[(Int32)o].URL = UrlsListwithdiggLevel[0].Value;
                                pageSources[(Int32)o].DiggLevel = UrlsListwithdiggLevel[0].Key;
                                UrlsListwithdiggLevel.Remove(UrlsListwithdiggLevel[0]);
                            }
                            else
                            {
                                // A worker that finds the queue empty clears its URL and ends,
                                // even while other workers may still be adding links to the queue.
                                pageSources[(Int32)o].URL = "";
                                break;
                            }
                        }
                        if (GlobalVariables.StopState)
                        {
                            break;
                        }
                        // A page that fails is skipped; the worker goes on with the next URL.
                        try
                        {
                            if (pageSources[(Int32)o].URL != "")
                            {
                                // The download runs outside objLock so workers fetch pages in
                                // parallel; only copying the result into this thread's extractors
                                // is locked.
                                pageSources[(Int32)o].GetPageSource();
                                lock (objLock)
                                {
                                    emailExtractors[(Int32)o].Download = pageSources[(Int32)o].Source;
                                    emailExtractors[(Int32)o].url = pageSources[(Int32)o].URL;
                                    urlExtractors[(Int32)o].DiggLevel = pageSources[(Int32)o].DiggLevel;
                                    urlExtractors[(Int32)o].PageDownload = pageSources[(Int32)o].Source;
                                    urlExtractors[(Int32)o].GlobalURL = pageSources[(Int32)o].URL;
                                }
                                emailExtractors[(Int32)o].Extract_Emails();
                                // Links are followed only when searching beyond the same page and the
                                // depth counter is above zero; Extract_URLs adds to the shared queue
                                // through ref, under objLock like the dequeue above.
                                if (VarSearchType != SearchType.SameWebpage && urlExtractors[(Int32)o].DiggLevel > 0)
                                    lock (objLock)
                                        urlExtractors[(Int32)o].Extract_URLs(ref UrlsListwithdiggLevel, urlExtractors[(Int32)o].DiggLevel);

                                // runningTime counts timer ticks since the last save; once it
                                // reaches SettingForm.timeCounter this worker saves. autoSaveFile
                                // takes objLock again itself, which the thread already holding it
                                // may re-enter.
                                if (SettingForm.autoSave && runningTime >= SettingForm.timeCounter)
                                {
                                    lock (objLock)
                                    {
                                        autoSaveFile();
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        // Status updates and stop checks run under objLock, so only one worker
                        // writes the status link at a time.
                        lock (objLock)
                        {
                            if (GlobalVariables.StopState)
                            {
                                break;
                            }
                            // The e-mail extractor's url can be null or empty when no page has been handled on this
                            // thread yet.
                            if (emailExtractors[(Int32)o].url != "" && emailExtractors[(Int32)o].url != null)
                            {
                                url_status.Invoke((MethodInvoker)delegate
                                  {
                                      url_status.Text = emailExtractors[(Int32)o].url;
                                  });
                            }
                            if (GlobalVariables.StopState)
                            {
                                break;
                            }
                            // In same-page mode an empty URLsList ends the whole run: the text of
                            // lstAlertBox item 15 goes into the status link and StopState makes
                            // the other workers leave their loops at their next check.
                            if (URLsList.Count == 0 && VarSearchType == SearchType.SameWebpage)
                            {
                                url_status.Invoke((MethodInvoker)delegate
                                 {
                                     url_status.Text = lstAlertBox.Items[15].ToString();
                                 });
                                GlobalVariables.StopState = true;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            finally
            {
                try
                {
                    // Signalling doneEvent in finally lets anything waiting on this thread's event
                    // go on whether the loop ended normally, by StopState or by an exception; the
                    // index and null checks keep the signal itself from throwing.
                    if ((Int32)o <= NumThreads && doneEvent[(Int32)o] != null)
                        doneEvent[(Int32)o].Set();
                }
                catch
                {
                }
            }

        }
        #endregion

        #region Extract Page and URL functions

        /// <summary>
        /// Starts the BackgroundWorkers thread1 and thread2 for the current DownLoadString only
        /// when its first '@' comes after the first character, since IndexOf('@') &gt; 0 rejects a
        /// string that starts with '@'. It then pumps messages until both workers are idle and
        /// shows URLsList.Count in urlinQ_label. Nothing runs once StopState is set or when
        /// DownLoadString is null or empty.
        /// </summary>
        private void ExtractFunctionsWithURL()
        {
            if (!GlobalVariables.StopState)
                if (DownLoadString != null && DownLoadString != "")
                {
                    if (DownLoadString.IndexOf('@') > 0)
                    {
                        thread1.RunWorkerAsync();
                        thread2.RunWorkerAsync();
                    }

                    // Application.DoEvents keeps the form repainting and handling input while this
                    // method waits for both workers.
                    while (thread1.IsBusy || thread2.IsBusy)
                        Application.DoEvents();

                    statusStrip1.Invoke((MethodInvoker)delegate
                    {
                        urlinQ_label.Text = URLsList.Count.ToString();
                    });
                }
        }
        #endregion

        #region Event radio controls
        /// <summary>
        /// Copies the depth into GlobalListsClass.DiggLevel and mirrors it to levelCountSE; that
        /// sets off levelCountSE_ValueChanged, which writes the same value back, and because a
        /// NumericUpDown raises ValueChanged only on a real change the pair stops after one round.
        /// While IsBusy is set, as in tlbSettings_Click, neither the global value nor the twin
        /// control is touched.
        /// </summary>
        private void levelCountURL_ValueChanged(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy)
            {
                GlobalListsClass.DiggLevel = (int)this.levelCountURL.Value;
                this.levelCountSE.Value = this.levelCountURL.Value;
            }
        }

        /// <summary>
        /// Same mirroring for the duplicate-e-mail option: GlobalListsClass.SearchDuplicate takes
        /// the value and chkDuplicateEmailsSE follows; its own handler sets this box back to the
        /// value it already has, which raises no further change.
        /// </summary>
        private void chkDuplicateEmailsURL_CheckedChanged(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy)
            {
                GlobalListsClass.SearchDuplicate = this.chkDuplicateEmailsURL.Checked;
                this.chkDuplicateEmailsSE.Checked = this.chkDuplicateEmailsURL.Checked;
            }
        }
        #endregion

        #region URL variable and functions

        /******* functions to add displayed url into global list *******/
        #region Mouse Event

        private void urlAddURL_button_MouseClick(object sender, MouseEventArgs e)
        {

            // The menu opens at the click point, since e.X and e.Y are relative to the button it
            // is shown on.
            this.contextMenuStrip1.Show(this.urlAddURL_button, e.X, e.Y);

        }
        #endregion
        #region menu click function
        private void addURLToListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addURLToList();
        }
        /// <summary>
        /// Adds the text of URL_textBox through AddURL inside the busy guard. If AddURL leaves
        /// local_refCount at 0 a message is shown and the text stays for editing; otherwise the box
        /// resets to the scheme prefix. Either way the caret moves to the end of the text so typing
        /// continues after it.
        /// </summary>
        private void addURLToList()
        {
            if (!GlobalVariables.IsBusy)
            {
                try
                {
                    GlobalVariables.IsBusy = true;
                    whenBusy();
                    int local_refCount = 0;
                    AddURL(this.URL_textBox.Text, ref local_refCount);
                    if (local_refCount == 0)
                    {
                        Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[42].ToString() });
                        MessageBox.Show(lstAlertBox.Items[21].ToString(), lstAlertBox.Items[36].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                        this.URL_textBox.Text = "http://";
                    this.URL_textBox.SelectionStart = URL_textBox.Text.Length;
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
        /// IsBusy is checked here as well so StartSearch runs only when the add could run;
        /// addURLToList clears IsBusy in its finally block, so StartSearch finds the form idle.
        /// </summary>
        private void addToListStartExtractingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy)
            {
                addURLToList();
                StartSearch();
            }
            else
                WaitProcessBusy();
        }

        #endregion
        #region Timer Function
        private void timer1_Tick(object sender, EventArgs e)
        {

            // Elapsed time is rebuilt from hours, minutes and whole seconds only, so 01:02:03.456
            // is shown as 01:02:03.
            timeElapsed = DateTime.Now.Subtract(startTime);
            timeElapsed = new TimeSpan(timeElapsed.Hours, timeElapsed.Minutes, timeElapsed.Seconds);
            this.timeelapsed_label.Text = timeElapsed.ToString();
            // runningTime counts ticks only while auto-save is on; DoWork compares it with
            // SettingForm.timeCounter and autoSaveFile resets it to 0.
            if (SettingForm.autoSave)
                runningTime++;
        }
        #endregion
        #region Url List Button
        /// <summary>
        /// Removes the selected rows of the list view it is given. An empty list gives a message
        /// instead, and a list with rows but no selection is left unchanged; the removal runs
        /// inside the busy guard, so the IsBusy checks elsewhere turn other work away meanwhile.
        /// </summary>
        private void deleteonebyone(ListView lstUrl)
        {
            if (GlobalVariables.IsBusy)
                WaitProcessBusy();
            else
            {
                if (lstUrl.Items.Count == 0)
                {
                    Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[42].ToString() });
                    MessageBox.Show(lstAlertBox.Items[34].ToString(), lstAlertBox.Items[35].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    try
                    {
                        GlobalVariables.IsBusy = true;
                        whenBusy();

                        if (lstUrl.SelectedItems.Count > 0)
                        {
                            foreach (ListViewItem item in lstUrl.SelectedItems)
                                item.Remove();
                        }
                    }
                    finally
                    {
                        GlobalVariables.IsBusy = false;
                        whenNotBusy();
                    }
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            deleteonebyone(urls_listBox);
        }
        #endregion
        #region Text Box event
        private void URL_textBox_Enter(object sender, EventArgs e)
        {
            URL_textBox.BackColor = Color.LightYellow;
        }

        private void URL_textBox_Leave(object sender, EventArgs e)
        {
            URL_textBox.BackColor = Color.White;
        }
        #endregion
        #endregion

        #region SE variables and functions

        #region Update Search Engines
        /// <summary>
        /// Refreshes the search-engine list and the page-extension keywords. Update_Engines runs on
        /// its own thread while this handler pumps messages, then the extension list is downloaded
        /// on the UI thread and stored under the Extensions key, and finally lstSearchEngines is
        /// refilled. The progress panel is shown by giving row 3 of tableLayoutPanel18 a height of
        /// 38 and hidden again in the finally block by setting it back to 0.
        /// </summary>
        private void btnUpdateSE_Click(object sender, EventArgs e)
        {

            GlobalVariables.IsBusy = true;
            whenBusy();

            try
            {

                // The select-all state is recorded before the list is refilled and applied again
                // after it.
                bool ISchckAll = false;

                if (this.chkSelAll.Checked)
                    ISchckAll = true;

                updateprocesspanel.Visible = true;
                tableLayoutPanel18.RowStyles[3].Height = 38F;
                System.Threading.Thread th_local = new System.Threading.Thread(new System.Threading.ThreadStart(Update_Engines));
                th_local.Start();
                // The loop pumps messages for as long as the update thread is alive, also while it
                // waits on its download.
                while (th_local != null && th_local.IsAlive)
                    Application.DoEvents();

                th_local = null;
                RegistryKey Register = GlobalRegistry.OpenRegistry();
                RegistryKey Ext = null;
                try
                {
                    Ext = Register.OpenSubKey("Extensions", true);
                    if (Ext == null)
                        Ext = Register.CreateSubKey("Extensions");

                    WebPageSource wp = new WebPageSource();
                    string ext = wp.GetPageSource("http://www.updates.example/extensionupdate.nbt", false);
                    wp = null;
                    // The downloaded text is rejoined with single spaces: extensions htm and php
                    // on separate lines are stored as "htm php " with a trailing space. An empty
                    // download stores the built-in default list instead.
                    if (ext != "")
                    {
                        string[] separators = new string[] { "\n", "\r", "\r\n", "\t", " " };
                        string[] exts = ext.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                        ext = "";
                        foreach (string s in exts)
                            ext = ext + s + " ";

                        Ext.SetValue("keywords", ext);
                    }
                    else
                        Ext.SetValue("keywords", ".htm .html .asp .aspx .php .xml, .jsp");

                    Ext.Close();
                }
                catch
                {
                    // When the download or a registry write throws after Ext was opened, the
                    // default list is written instead.
                    if (Ext != null)
                        Ext.SetValue("keywords", ".htm .html .asp .aspx .php .xml, .jsp");
                }
                finally
                {
                    if (Ext != null)
                        Ext.Close();
                    Register.Close();
                }




                GlobalListsClass.FillSearchEngines(ref lstSearchEngines);
                if (ISchckAll)
                    chkSelAll.Checked = true;
            }
            catch
            {

                ShowNoDataMessage();


            }
            finally
            {
                GlobalVariables.IsBusy = false;
                whenNotBusy();
                tableLayoutPanel18.RowStyles[3].Height = 0F;
                updateprocesspanel.Visible = false;
            }
        }

        /// <summary>
        /// Writes one engine under HKEY_CURRENT_USER, Software, sengines, key as string values s0
        /// to s5 plus type "1", creating the sengines key when it is missing. CreateSubKey also
        /// opens a key that already exists, so an engine whose key is present has its values
        /// overwritten one by one.
        /// </summary>
        private void Set_Engine_Registry(string key, string s0, string s1, string s2, string s3, string s4, string s5)
        {

            RegistryKey Register = Registry.CurrentUser;
            Register = Register.OpenSubKey("Software", true);
            RegistryKey SubRegister = Register.OpenSubKey("sengines", true);
            if (SubRegister == null)
                SubRegister = Register.CreateSubKey("sengines");

            Register.Close();
            Register = SubRegister;
            Register = Register.CreateSubKey(key);
            Register.SetValue("s0", s0);
            Register.SetValue("s1", s1);
            Register.SetValue("s2", s2);
            Register.SetValue("s3", s3);
            Register.SetValue("s4", s4);
            Register.SetValue("s5", s5);
            Register.SetValue("type", "1");
            Register.Close();
            SubRegister.Close();


        }

        /// <summary>
        /// Downloads the engine definitions and parses them as repeated blocks of seven lines, key=
        /// and then s0= to s5=, each ending in CRLF, passing each block to Set_Engine_Registry.
        /// Every field is read the same way: the text between its label and the first CRLF is
        /// taken, then the string is cut just after that CRLF; for key=abc followed by CRLF,
        /// startIndex is 4, EndIndex 7 and the key is abc. When a CRLF does not come after the
        /// label, the s-field stays empty and key_s keeps the previous block's key. Empty data or
        /// any exception shows ShowNoDataMessage.
        /// </summary>
        private void Update_Engines()
        {
            try
            {

                string key_s = "";
                /* s0 */
                string temp_s = "";
                /* s1 */
                string temp_s1 = "";
                /* s2 */
                string temp_s2 = "";
                /* s3 */
                String temp_s3 = "";
                /* s4 */
                string temp_s4 = "";
                /* s5 */
                string temp_s5 = "";


                int startIndex = 0, EndIndex = 0;



                string strLocal = "";
                WebPageSource wp_local = new WebPageSource();
                strLocal = wp_local.GetPageSource("http://www.updates.example/searchengineupdate.xtr", false);
                wp_local = null;

                if (strLocal.Trim() != "")
                {
                    // The loop ends when no key= remains, so any text after the last block is
                    // ignored.
                    while (strLocal.IndexOf("key=") >= 0)
                    {
                        temp_s = "";
                        temp_s1 = "";
                        temp_s2 = "";
                        temp_s3 = "";
                        temp_s4 = "";
                        temp_s5 = "";
                        startIndex = strLocal.IndexOf("key=") + 4;
                        EndIndex = strLocal.IndexOf("\r\n");
                        if (EndIndex > startIndex)
                            key_s = strLocal.Substring(startIndex, EndIndex - startIndex);

                        strLocal = strLocal.Substring(EndIndex + 2, strLocal.Length - (EndIndex + 2));

                        startIndex = strLocal.IndexOf("s0=") + 3;
                        EndIndex = strLocal.IndexOf("\r\n");
                        if (EndIndex > startIndex)
                            temp_s = strLocal.Substring(startIndex, EndIndex - startIndex);

                        strLocal = strLocal.Substring(EndIndex + 2, strLocal.Length - (EndIndex + 2));


                        startIndex = strLocal.IndexOf("s1=") + 3;
                        EndIndex = strLocal.IndexOf("\r\n");
                        if (EndIndex > startIndex)
                            temp_s1 = strLocal.Substring(startIndex, EndIndex - startIndex);

                        strLocal = strLocal.Substring(EndIndex + 2, strLocal.Length - (EndIndex + 2));

                        startIndex = strLocal.IndexOf("s2=") + 3;
                        EndIndex = strLocal.IndexOf("\r\n");
                        if (EndIndex > startIndex)
                            temp_s2 = strLocal.Substring(startIndex, EndIndex - startIndex);

                        strLocal = strLocal.Substring(EndIndex + 2, strLocal.Length - (EndIndex + 2));

                        startIndex = strLocal.IndexOf("s3=") + 3;
                        EndIndex = strLocal.IndexOf("\r\n");
                        if (EndIndex > startIndex)
                            temp_s3 = strLocal.Substring(startIndex, EndIndex - startIndex);

                        strLocal = strLocal.Substring(EndIndex + 2, strLocal.Length - (EndIndex + 2));

                        startIndex = strLocal.IndexOf("s4=") + 3;
                        EndIndex = strLocal.IndexOf("\r\n");
                        if (EndIndex > startIndex)
                            temp_s4 = strLocal.Substring(startIndex, EndIndex - startIndex);

                        strLocal = strLocal.Substring(EndIndex + 2, strLocal.Length - (EndIndex + 2));

                        startIndex = strLocal.IndexOf("s5=") + 3;
                        EndIndex = strLocal.IndexOf("\r\n");
                        if (EndIndex > startIndex)
                            temp_s5 = strLocal.Substring(startIndex, EndIndex - startIndex);

                        strLocal = strLocal.Substring(EndIndex + 2, strLocal.Length - (EndIndex + 2));


                        Set_Engine_Registry(key_s, temp_s, temp_s1, temp_s2, temp_s3, temp_s4, temp_s5);

                    }
                }
                else
                    ShowNoDataMessage();
            }
            catch
            {

                ShowNoDataMessage();
            }

        }

        private void ShowNoDataMessage()
        {
            Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[42].ToString() });
            MessageBox.Show(lstAlertBox.Items[16].ToString(), lstAlertBox.Items[17].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion
        #region Functions to add keyword

        /// <summary>
        /// Splits txtKeyWords on ';' and ',' and adds each word to lstKeyWords with its inner
        /// whitespace collapsed. Example: "a; b,, c  d;" loses its trailing separators, splits into
        /// a, b, an empty entry and "c  d", and adds a, b and "c d". An empty box shows a message
        /// and adds nothing; exceptions are swallowed.
        /// </summary>
        private void addKeysToList()
        {

            try
            {
                string temp_s = this.txtKeyWords.Text.Trim();
                if (temp_s == "")
                {
                    Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[46].ToString() });
                    MessageBox.Show(lstAlertBox.Items[12].ToString(), lstAlertBox.Items[16].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                char[] c = { ';', ',' };
                // TrimEnd strips every trailing ';' and ',' together, but only when the text ends
                // with ';'; a trailing ',' alone stays and gives an empty last word, which the
                // check below skips.
                if (temp_s.EndsWith(";"))
                    temp_s = temp_s.TrimEnd(c);
                string[] words = temp_s.Split(c);

                foreach (string word in words)
                {
                    string temp = Regex.Replace(word.Trim(), @"\s+", " ");
                    // ContainsKey compares item keys; the word is its own key, which is what keeps
                    // the list free of duplicates. An empty word, as between two separators, is
                    // left out.
                    if (temp != "" && !lstKeyWords.Items.ContainsKey(temp))
                        lstKeyWords.Items.Add(temp, temp, 0);
                }
            }
            catch
            {

            }
        }

        private void btnAddKeywords_Click(object sender, EventArgs e)
        {
            addKeysToList();
        }
        #endregion

        #region Url List Button
        private void urls_listBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                deleteonebyone(urls_listBox);

        }
        #endregion
        #region Select All Key

        /// <summary>
        /// directClick is false only while lstSearchEngines_ItemChecked clears this box, so
        /// unchecking one engine clears select-all without unchecking every other engine; otherwise
        /// each engine takes the box's state.
        /// </summary>
        private void chkSelAll_CheckedChanged(object sender, EventArgs e)
        {
            if (directClick)
            {
                foreach (ListViewItem item in lstSearchEngines.Items)
                    item.Checked = this.chkSelAll.Checked;
            }

        }

        #endregion
        #region Search Engine list check change event
        /// <summary>
        /// Unchecking any engine clears select-all with directClick lowered; once every engine is
        /// checked the box is set again, and the pass this starts in chkSelAll_CheckedChanged sets
        /// only items that are already checked.
        /// </summary>
        private void lstSearchEngines_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!e.Item.Checked)
            {
                directClick = false;
                chkSelAll.Checked = false;
                directClick = true;
            }
            if (lstSearchEngines.CheckedItems.Count == lstSearchEngines.Items.Count)
                chkSelAll.Checked = true;

        }
        #endregion

        #region Text Box event
        private void txtKeyWords_Enter(object sender, EventArgs e)
        {
            txtKeyWords.BackColor = Color.LightYellow;
        }

        private void txtKeyWords_Leave(object sender, EventArgs e)
        {
            txtKeyWords.BackColor = Color.White;
        }
        #endregion

        #region Tab Control SE
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion
        #region List View search Engine Key Down event

        private void lstSearchEngines_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                deleteonebyone(lstSearchEngines);
        }

        #endregion

        #region List View Key Words Key Down event

        private void lstKeyWords_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                deleteonebyone(lstKeyWords);
        }

        #endregion
        #endregion

        #region Change listview function and functions
        /// <summary>
        /// Passes each address through IsEmailValid with the block and must lists; each one that
        /// passes is added to EmailsList and shown as a row of e-mail and source url in the first
        /// group of emailsAdd_listView. Rows are created on the UI thread through Invoke, and since
        /// Invoke waits for the delegate, temp_s still holds the address being added when the
        /// delegate reads it. An exception ends the pass silently, leaving the addresses already
        /// added in place.
        /// </summary>
        private void addinlistview(List<string> emails, string url)
        {


            MethodInvoker InvCmd = null;
            string temp_s = "";
            int i = 0;


            try
            {
                emailsAdd_listView.Invoke((MethodInvoker)delegate
                {
                    ((ListView)emailsAdd_listView).BeginUpdate(); // Stop repainting
                });
                foreach (var email in emails)
                {
                    Application.DoEvents();
                    temp_s = email;

                    if (IsEmailValid(temp_s, GlobalListsClass.BlockEmail_List, GlobalListsClass.MustEmail_List))
                    {
                        EmailsList.Add(temp_s);
                        InvCmd = delegate
                        {
                            ListViewItem lstEmailItem = new ListViewItem(new[] { temp_s, url });
                            lstEmailItem.Group = emailsAdd_listView.Groups[0];
                            lstEmailItem.EnsureVisible();
                            emailsAdd_listView.Items.Add(lstEmailItem);
                            i++;
                        };
                        emailsAdd_listView.Invoke(InvCmd);

                    }
                }
            }
            catch
            {

            }


        }

        #endregion


        #region Control Button
        /// <summary>
        /// Swaps the pause button for the resume button and then stays in a DoEvents loop until
        /// PauseState is cleared; btnResume_Click, dispatched from that same loop, clears it, and
        /// only then does this handler return.
        /// </summary>
        private void btn_pause_Click(object sender, EventArgs e)
        {
            if (!GlobalVariables.PauseState)
            {
                url_status.Invoke((MethodInvoker)delegate
               {
                   btn_pause.SendToBack();
                   btnResume.BringToFront();
                   btn_pause.Visible = false;
                   btnResume.Visible = true;
                   Application.DoEvents();
               });

                GlobalVariables.PauseState = true;

                while (GlobalVariables.PauseState)
                    Application.DoEvents();
            }
        }

        /// <summary>
        /// Reverses the button swap made by btn_pause_Click; clearing PauseState is what lets the
        /// waiting loop in btn_pause_Click end.
        /// </summary>
        private void btnResume_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.PauseState)
            {
                btnResume.SendToBack();
                btn_pause.BringToFront();
                btn_pause.Visible = true;
                btnResume.Visible = false;

                GlobalVariables.PauseState = false;
            }
        }
        #endregion

        #region Toolbar Event
        #region Click Event

        #region Main Menu

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Form form = new AboutBox1();
            form.ShowDialog();
        }

        private void helpOnline_Click(object sender, EventArgs e)
        {
            WebFunctionClass.URLOPEN(GlobalVariables.Help);

        }

        private void helpActivate_Click(object sender, EventArgs e)
        {
            this.BUY();
        }

        /// <summary>
        /// After a Yes, the activation controls swap and IsRegistered is cleared only when
        /// GlobalClass.De_RegisterME returns 1; any other result leaves the form as it was.
        /// </summary>
        private void helpDeactivate_Click(object sender, EventArgs e)
        {
            Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[43].ToString(), lstAlertBox.Items[44].ToString() });
            if (MessageBox.Show(lstAlertBox.Items[32].ToString(), lstAlertBox.Items[33].ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (GlobalClass.De_RegisterME() == 1)
                {
                    helpDeactivate.Visible = false;
                    helpActivate.Visible = true;
                    tlbActivate.Visible = true;
                    GlobalVariables.IsRegistered = false;

                }
            }

        }

        /// <summary>
        /// Update and DoEvents paint panel15 before the update check, since the UI thread does
        /// nothing else until updateAvailable returns.
        /// </summary>
        private void helpCheckUpdate_Click(object sender, EventArgs e)
        {

            panel15.Visible = true;
            panel15.Update();
            Application.DoEvents();
            WebFunctionClass.updateAvailable(true);
            panel15.Visible = false;

        }


        #endregion

        #region URL List Toolbar
        /// <summary>
        /// Writes the Name of each row in urls_listBox, one per line, to a chosen .txt file;
        /// FileMode.Create replaces an existing file. FileName is emptied before the dialog opens,
        /// so a cancelled dialog leaves it empty and nothing is written.
        /// </summary>
        private void tlbSaveWords_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.IsBusy)
                WaitProcessBusy();
            else
            {
                if (urls_listBox.Items.Count == 0)
                {
                    Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[42].ToString() });
                    MessageBox.Show(lstAlertBox.Items[22].ToString(), lstAlertBox.Items[35].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {

                    savedlg.FileName = "";
                    savedlg.Filter = "Text File (*.txt)|*.txt";
                    savedlg.DefaultExt = ".txt";

                    savedlg.ShowDialog();
                    string savename = savedlg.FileName;

                    if (savename != "")
                    {
                        FileStream savefile = null;
                        StreamWriter savesw = null;
                        try
                        {
                            savefile = new FileStream(savename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                            savesw = new StreamWriter(savefile);
                            foreach (ListViewItem d in urls_listBox.Items)
                                savesw.WriteLine(d.Name.ToString());

                            Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[42].ToString() });
                            MessageBox.Show(lstAlertBox.Items[38].ToString(), lstAlertBox.Items[37].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        finally
                        {
                            if (savesw != null)
                                savesw.Close();

                            if (savefile != null)
                                savefile.Close();
                        }
                    }
                }
            }
        }

        private void tlbRemoveSelWords_Click(object sender, EventArgs e)
        {
            deleteonebyone(urls_listBox);
        }

        /// <summary>
        /// Asks for confirmation before clearing urls_listBox; the whole exchange runs with IsBusy
        /// set.
        /// </summary>
        private void tlbClearWords_Click(object sender, EventArgs e)
        {

            if (GlobalVariables.IsBusy)
                WaitProcessBusy();
            else
            {
                if (urls_listBox.Items.Count == 0)
                {
                    Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[42].ToString() });
                    MessageBox.Show(lstAlertBox.Items[34].ToString(), lstAlertBox.Items[35].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    try
                    {
                        GlobalVariables.IsBusy = true;
                        whenBusy();
                        Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[43].ToString(), lstAlertBox.Items[44].ToString() });
                        if (MessageBox.Show(lstAlertBox.Items[10].ToString(), lstAlertBox.Items[7].ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            urls_listBox.Items.Clear();
                    }
                    finally
                    {
                        GlobalVariables.IsBusy = false;
                        whenNotBusy();
                    }
                }
            }
        }


        /// <summary>
        /// Imports URLs from the chosen .csv or .txt files: each file's whole text is passed to
        /// AddURL with one counter i shared across all files. valcounter counts the files read, so
        /// the no-URLs message appears only when at least one file was read and i is still 0 after
        /// the last one.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy)
            {
                try
                {
                    GlobalVariables.IsBusy = true;
                    whenBusy();
                    FileStream fileRead = null;
                    StreamReader sw_file = null;

                    openFileDialog1.Filter = "CSV & TEXT Files(*.csv, *.txt)|*.csv;*.txt";
                    openFileDialog1.FileName = "";
                    openFileDialog1.ShowDialog();
                    string[] files = openFileDialog1.FileNames;

                    string strLocal = "";

                    int valcounter = 0, i = 0;
                    foreach (string file_str in files)
                    {
                        if (file_str != "")
                        {
                            // The finally block closes and clears the reader and stream of each
                            // file before the next file is opened; an exception still reaches the
                            // outer finally, which clears IsBusy.
                            try
                            {
                                valcounter++;
                                fileRead = new FileStream(file_str, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                                sw_file = new StreamReader(fileRead);
                                strLocal = sw_file.ReadToEnd();
                                AddURL(strLocal, ref i);
                            }
                            finally
                            {
                                if (sw_file != null)
                                    sw_file.Close();
                                sw_file = null;

                                if (fileRead != null)
                                    fileRead.Close();

                                fileRead = null;
                            }
                        }

                    }
                    if (valcounter > 0 && i == 0)
                    {
                        Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[42].ToString() });
                        MessageBox.Show(lstAlertBox.Items[21].ToString(), lstAlertBox.Items[36].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
        #endregion

        #region Email List Toolbar

        private void tlbSearchEmails_Click(object sender, EventArgs e)
        {
            StartSearch();
        }

        /// <summary>
        /// Hands emailsAdd_listView by reference to SaveForm; after the dialog closes, the
        /// activation menu item and toolbar button are hidden when IsRegistered is set.
        /// </summary>
        private void tlbSaveEmails_Click(object sender, EventArgs e)
        {
            SaveForm sf_local;
            if (!GlobalVariables.IsBusy)
            {

                if (emailsAdd_listView.Items.Count > 0)
                {
                    sf_local = new SaveForm(ref emailsAdd_listView);
                    sf_local.ShowDialog();
                    sf_local.Dispose();
                    if (GlobalVariables.IsRegistered)
                    {
                        helpActivate.Visible = false;
                        tlbActivate.Visible = false;
                    }
                }
                else
                {
                    Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[43].ToString(), lstAlertBox.Items[41].ToString() });
                    MessageBox.Show(lstAlertBox.Items[18].ToString(), lstAlertSys.Items[25].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
                WaitProcessBusy();
        }

        private void tlbEmptyEmailList_Click(object sender, EventArgs e)
        {
            ClearList(lstAlertBox.Items[6].ToString(), lstAlertBox.Items[8].ToString(), emailsAdd_listView);
        }

        /// <summary>
        /// Needs entries in GlobalListsClass.TempEmailList, else a message is shown. FilterApply is
        /// cleared before FilterForm opens, so only the dialog can set it; when it does,
        /// filter_thread runs and email_label follows EmailsList.Count until the worker is idle.
        /// IsBusy is set only after the dialog closes and cleared on both paths.
        /// </summary>
        private void tlbFilterList_Click(object sender, EventArgs e)
        {
            FilterForm ff_local;
            if (!GlobalVariables.IsBusy)
            {
                if (GlobalListsClass.TempEmailList.Count > 0)
                {
                    GlobalVariables.FilterApply = false;
                    ff_local = new FilterForm();
                    ff_local.ShowDialog();
                    ff_local.Dispose();

                    GlobalVariables.IsBusy = true;
                    whenBusy();

                    if (GlobalVariables.FilterApply)
                    {
                        filter_thread.RunWorkerAsync();
                        this.email_label.Text = "0";
                        while (filter_thread.IsBusy)
                        {
                            this.email_label.Text = EmailsList.Count.ToString();
                            Application.DoEvents();
                        }
                        this.email_label.Text = EmailsList.Count.ToString();
                        GlobalVariables.IsBusy = false;
                        whenNotBusy();
                    }
                    else
                    {
                        GlobalVariables.IsBusy = false;
                        whenNotBusy();
                    }




                }
                else
                {
                    Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[42].ToString() });
                    MessageBox.Show(lstAlertBox.Items[17].ToString(), lstAlertBox.Items[19].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
                if (GlobalVariables.IsBusy)
                    WaitProcessBusy();

        }
        #endregion

        #region help and Setting Toolbar

        /// <summary>
        /// IsBusy stays set while the settings dialog is open and while the saved depth and
        /// duplicate option are copied back, so levelCountURL_ValueChanged and the other guarded
        /// handlers neither write back to GlobalListsClass nor mirror into their twin controls;
        /// both depth controls are assigned directly instead.
        /// </summary>
        private void tlbSettings_Click(object sender, EventArgs e)
        {

            if (!GlobalVariables.IsBusy)
            {
                GlobalVariables.IsBusy = true;
                whenBusy();
                SettingForm sf = new SettingForm();
                sf.ShowDialog();
                sf.Dispose();
                if (!GlobalVariables.IsRegistered)
                    this.tlbActivate.Visible = true;
                this.levelCountURL.Value = GlobalListsClass.DiggLevel;
                this.levelCountSE.Value = GlobalListsClass.DiggLevel;
                this.chkDuplicateEmailsURL.Checked = GlobalListsClass.SearchDuplicate;
                GlobalVariables.IsBusy = false;
                whenNotBusy();
            }
            else

                WaitProcessBusy();




        }

        /// <summary>
        /// Opens GlobalVariables.Help only when the form is idle.
        /// </summary>
        private void tlbHelp_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.IsBusy)
                WaitProcessBusy();
            else
            {


                WebFunctionClass.URLOPEN(GlobalVariables.Help);
                GlobalVariables.IsBusy = false;

            }

        }
        #endregion



        #region Duplicate Search check event

        /// <summary>
        /// Unlike its URL-tab twin this handler mirrors even while busy; the assignment runs
        /// chkDuplicateEmailsURL_CheckedChanged, which stores SearchDuplicate when idle, and
        /// ListUniqueOrDuplicate is then called only when idle.
        /// </summary>
        private void chkDuplicateEmailsSE_CheckedChanged(object sender, EventArgs e)
        {
            chkDuplicateEmailsURL.Checked = chkDuplicateEmailsSE.Checked;
            if (!GlobalVariables.IsBusy)
                ListUniqueOrDuplicate();

        }

        #endregion

        #region Number Up Down controls
        /// <summary>
        /// Mirror of levelCountURL_ValueChanged for the search-engine tab, stopping after one round
        /// for the same reason.
        /// </summary>
        private void levelCountSE_ValueChanged(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy)
            {
                GlobalListsClass.DiggLevel = (int)levelCountSE.Value;
                levelCountURL.Value = levelCountSE.Value;
            }
        }

        /// <summary>
        /// The two thread-count controls mirror each other only while idle; the second assignment
        /// sets an equal value and so raises no further event.
        /// </summary>
        private void processCountSE_ValueChanged(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy)
                processCountURL.Value = processCountSE.Value;
        }

        private void processCountURL_ValueChanged(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy)
                processCountSE.Value = processCountURL.Value;
        }
        #endregion

        #region URL label event

        /// <summary>
        /// Opens the URL the status link currently shows, which DoWork sets to the page its worker
        /// handled last.
        /// </summary>
        private void url_status_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WebFunctionClass.URLOPEN(url_status.Text);
        }
        #endregion

        #region
        private void urlAddURL_button_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #endregion

        #endregion
    }
}
