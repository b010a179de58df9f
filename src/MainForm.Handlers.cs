/*
 * Runs the crawl workers and the main window's event handlers. Each DoWork worker takes URLs from
 * the shared queue UrlsListwithdiggLevel under objLock and downloads the page. It extracts e-mails
 * and further links through its own slot in pageSources, emailExtractors and urlExtractors, then
 * posts results to the list views through Invoke on the UI thread. Most other handlers check
 * GlobalVariables.IsBusy, call whenBusy() while they work and undo both in a finally block. Long
 * work on other threads is waited for by pumping Application.DoEvents() until it ends.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Reflection;
using Microsoft.Win32;
using System.Management;
using Newtonsoft.Json;

namespace Website_Emails_Extractor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Body of one crawl worker. The argument o is its slot index into pageSources,
        /// emailExtractors, urlExtractors and doneEvent, so each worker only touches its own slot
        /// objects. It loops until StopState is set or the queue is empty.
        /// </summary>
        private void DoWork(object o)
        {
            int threadindex = (int)o;

            try
            {
                while (GlobalVariables.StopState == false)
                {
                    lock (objLock)
                    {
                        // The head of the queue is taken and removed under objLock, so two workers
                        // never get the same entry. In each entry, Key is the dig level and Value
                        // is the URL.
                        if (UrlsListwithdiggLevel.Count > 0)
                        {
                            pageSources[threadindex].URL = UrlsListwithdiggLevel[0].Value;
                            pageSources[threadindex].DiggLevel = UrlsListwithdiggLevel[0].Key;
                            UrlsListwithdiggLevel.Remove(UrlsListwithdiggLevel[0]);
                        }
                        else
                        {
                            // An empty queue ends this worker at once; it does not wait for links
                            // that other workers may still be adding.
                            pageSources[threadindex].URL = "";
                            break;
                        }
                    }

                    // StopState is checked again after taking a URL, so a stop pressed meanwhile
                    // skips the download.
                    if (GlobalVariables.StopState == true)
                        break;

                    // A page that fails is skipped; the worker goes on with the next URL.
                    try
                    {
                        if (pageSources[threadindex].URL != "")
                        {
                            // The download runs outside objLock, so several workers can fetch
                            // pages at the same time.
                            pageSources[threadindex].GetPageSource();

                            // The page is handed to this slot's extractors under objLock, because
                            // the UI-thread code further down reads the same slot objects.
                            lock (objLock)
                            {
                                emailExtractors[threadindex].Download = pageSources[threadindex].Source;
                                emailExtractors[threadindex].url = pageSources[threadindex].URL;

                                urlExtractors[threadindex].DiggLevel = pageSources[threadindex].DiggLevel;
                                urlExtractors[threadindex].PageDownload = pageSources[threadindex].Source;
                                urlExtractors[threadindex].GlobalURL = pageSources[threadindex].URL;
                            }
                            // E-mail extraction works only on this slot's extractor, so it runs
                            // without the lock.
                            emailExtractors[threadindex].Extract_Emails();

                            // Links are followed only when the search is not SameWebpage and the
                            // page's dig level is above zero. Extract_URLs appends to the shared
                            // queue by ref, which is why it runs under objLock.
                            if (VarSearchType != SearchType.SameWebpage)
                                if (urlExtractors[threadindex].DiggLevel > 0)
                                    lock (objLock)
                                        urlExtractors[threadindex].Extract_URLs(ref UrlsListwithdiggLevel, urlExtractors[threadindex].DiggLevel);

                            if (SettingForm.autoSave)
                            {
                                // timer1_Tick advances runningTime while autoSave is on. Once
                                // runningTime reaches SettingForm.timeCounter, autoSaveFile runs
                                // after every finished page, because this method never resets
                                // runningTime.
                                if (runningTime >= SettingForm.timeCounter)
                                {
                                    lock (objLock)
                                    {
                                        autoSaveFile();
                                    }
                                }
                            }
                        }
                    }
                    catch { }

                    // Pausing, UI updates and the stop checks all run under objLock, so only one
                    // worker is in this block at a time.
                    lock (objLock)
                    {
                        if (GlobalVariables.StopState == true)
                            break;

                        // While paused, this worker sits in a DoEvents loop on the UI thread and
                        // still holds objLock. The other workers therefore wait at their next lock
                        // until btnResume_Click clears PauseState.
                        url_status.Invoke(new MethodInvoker(() =>
                        {
                            while ( GlobalVariables.PauseState )
                                 Application.DoEvents();   
                        }));

                        if (GlobalVariables.StopState == true)
                            break;

                        // url stays null or empty until this slot has been given a page, so a
                        // worker that never got a URL reports nothing.
                        if (emailExtractors[threadindex].url != "" && emailExtractors[threadindex].url != null)
                        {
                            url_status.Invoke(new MethodInvoker(() =>
                            {
                                // Each scanned page becomes a row numbered Count + 1 with image 5,
                                // holding the URL and the number of addresses found (0 when none).
                                // Only pages with addresses are passed to addinlistview.
                                if (emailExtractors[threadindex].listviewitem.Count > 0)
                                {
                                    lstURLsList.Items.Add((lstURLsList.Items.Count + 1).ToString(), 5);
                                    lstURLsList.Items[lstURLsList.Items.Count - 1].SubItems.Add(pageSources[threadindex].URL);
                                    lstURLsList.Items[lstURLsList.Items.Count - 1].SubItems.Add(emailExtractors[threadindex].listviewitem.Count.ToString());
                                    lstURLsList.EnsureVisible(lstURLsList.Items.Count - 1);
                                    addinlistview(emailExtractors[threadindex].listviewitem, emailExtractors[threadindex].url);
                                }
                                else
                                {
                                    lstURLsList.Items.Add((lstURLsList.Items.Count + 1).ToString(), 5);
                                    lstURLsList.Items[lstURLsList.Items.Count - 1].SubItems.Add(pageSources[threadindex].URL);
                                    lstURLsList.Items[lstURLsList.Items.Count - 1].SubItems.Add("0");
                                    lstURLsList.EnsureVisible(lstURLsList.Items.Count - 1);
                                }
                                
                                url_status.Text = emailExtractors[threadindex].url;
                                // urlCtr counts reported pages across all workers, and the queue
                                // label shows what is still waiting.
                                urlscan_label.Text = (++urlCtr).ToString();
                                urlinQ_label.Text = UrlsListwithdiggLevel.Count.ToString();
                             }));
                        }

                        if (GlobalVariables.StopState == true)
                            break;

                        // With SameWebpage there is nothing to crawl beyond the given pages, so an
                        // empty URLsList ends the run. The e-mail list is refreshed, then
                        // StopState stops every worker.
                        if (URLsList.Count == 0)
                        {
                            if (VarSearchType == SearchType.SameWebpage)
                            {

                                url_status.Invoke(new MethodInvoker(() =>
                                    {
                                        emailsAdd_listView.Refresh();
                                        Application.DoEvents();
                                    }));
                             
                                 GlobalVariables.StopState = true;

                            }
                        }
                            
                    }                                
                }
            }
            catch { }
            finally
            {
                // doneEvent[threadindex] is set however the loop ended (stop, empty queue or
                // exception), so whoever waits on the workers is released. Errors while signalling
                // are swallowed.
                try
                {
                    if (threadindex <= NumThreads)
                    {
                        if (doneEvent[threadindex] != null)
                            doneEvent[threadindex].Set();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Starts thread1 and thread2 on DownLoadString only when it contains an '@' after its
        /// first character; IndexOf &gt; 0 also excludes an '@' at index 0. In every case it then
        /// pumps messages until both workers are idle and shows the URLsList count.
        /// </summary>
        private void ExtractFunctionsWithURL()
        {
            if (GlobalVariables.StopState) return;
            if (DownLoadString != null && DownLoadString != "")
            {
                if (DownLoadString.IndexOf('@') > 0)
                {
                    thread1.RunWorkerAsync();
                    thread2.RunWorkerAsync();
                }

                while (thread1.IsBusy || thread2.IsBusy)
                    Application.DoEvents();

                statusStrip1.Invoke(new MethodInvoker(() =>
                {
                    urlinQ_label.Text = URLsList.Count.ToString();

                }));
            }
        }

        /// <summary>
        /// levelCountURL and levelCountSE mirror each other and GlobalListsClass.DiggLevel. Setting
        /// the other control to the same Value raises no second ValueChanged, so the pair does not
        /// loop. While IsBusy is set, a change is neither stored nor mirrored.
        /// </summary>
        private void levelCountURL_ValueChanged(object sender, EventArgs e)
        {
            if (GlobalVariables.IsBusy) return;
            GlobalListsClass.DiggLevel = (int)levelCountURL.Value;
            levelCountSE.Value = levelCountURL.Value;
        }

        /// <summary>
        /// The duplicate checkboxes mirror each other the same way. Setting Checked to its current
        /// value raises no CheckedChanged, so the mirror stops after one round.
        /// </summary>
        private void chkDuplicateEmailsURL_CheckedChanged(object sender, EventArgs e)
        {
            if (GlobalVariables.IsBusy) return;
            GlobalListsClass.SearchDuplicate = chkDuplicateEmailsURL.Checked;
            chkDuplicateEmailsSE.Checked = chkDuplicateEmailsURL.Checked;
        }

        private void urlAddURL_button_MouseClick(object sender, MouseEventArgs e)
        {
            // The context menu opens at the click point, given relative to the button.
            contextMenuStrip1.Show(urlAddURL_button, e.X, e.Y); 
        }

        private void addURLToListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addURLToList();
        }

        private void addURLToList()
        {
            if (!GlobalVariables.IsBusy)
            {
                try
                {
                    GlobalVariables.IsBusy = true;
                    whenBusy();
                    int count = 0;
                    AddURL(URL_textBox.Text, ref count);

                    if (count == 0)
                    {
                        Nobugz.PatchMsgBox(lstAlertBox.Items[42].ToString());
                        MessageBox.Show(lstAlertBox.Items[21].ToString(), lstAlertBox.Items[36].ToString(),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
                WaitProcessBusy();
        }

        private void addToListStartExtractingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy)
            {
                // addURLToList clears IsBusy in its finally block, so StartSearch runs in an idle
                // state right after it.
                addURLToList();
                StartSearch();
            }
            else
            {
                WaitProcessBusy();
            }
          
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timeElapsed = DateTime.Now.Subtract(startTime);
            // Rebuilding the span from hours, minutes and seconds drops days and fractions.
            // Example: 1 day 2 h 3 min 4.6 s is shown as 02:03:04.
            timeElapsed = new TimeSpan(timeElapsed.Hours, timeElapsed.Minutes, timeElapsed.Seconds);
            timeelapsed_label.Text = timeElapsed.ToString();


            if(SettingForm.autoSave)
            {
                // runningTime counts ticks only while autoSave is on; DoWork compares it with
                // SettingForm.timeCounter.
                runningTime++;
            }
            
        }

        /// <summary>
        /// Shared delete for urls_listBox, lstSearchEngines and lstKeyWords. It refuses while busy
        /// and alerts on an empty list. Otherwise it removes the selected items inside the busy
        /// pair; with nothing selected it changes nothing.
        /// </summary>
        private void deleteonebyone(ListView lstUrl)
        {
            if (GlobalVariables.IsBusy)
            {
                WaitProcessBusy();
            }
            else
            {
                if (lstUrl.Items.Count == 0)
                {
                    Nobugz.PatchMsgBox(lstAlertBox.Items[42].ToString());
                    MessageBox.Show(lstAlertBox.Items[34].ToString(), lstAlertBox.Items[35].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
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

        private void button2_Click(object sender, EventArgs e)
        {
            deleteonebyone(urls_listBox);
        }

        private void URL_textBox_Enter(object sender, EventArgs e)
        {
            URL_textBox.BackColor = Color.LightYellow;
        }

        private void URL_textBox_Leave(object sender, EventArgs e)
        {
            URL_textBox.BackColor = Color.White;
        }

        private void btnUpdateSE_Click(object sender, EventArgs e)
        {
            GlobalVariables.IsBusy = true;
            whenBusy();
            try
            {
                bool checkAll = false;
                // The select-all state is remembered because FillSearchEngines rebuilds the engine
                // list below.
                if (chkSelAll.Checked)
                {
                    checkAll = true;
                }

                updateprocesspanel.Visible = true;
                // Row 3 is opened to 38 so the progress panel shows; the finally block sets it
                // back to 0 and hides the panel.
                tableLayoutPanel18.RowStyles[3].Height = 38;
                // Update_Engines runs on its own thread while this handler pumps messages until it
                // ends, so the window keeps repainting.
                Thread updateThread = new Thread(Update_Engines);
                updateThread.Start();

                while (updateThread != null && updateThread.IsAlive)
                    Application.DoEvents();

                updateThread = null;

                RegistryKey productKey = GlobalRegistry.OpenRegistry();
                RegistryKey extensionsKey = null;
                try
                {
                    // The Extensions subkey under the product key is opened for writing, or
                    // created on first use.
                    extensionsKey = productKey.OpenSubKey("Extensions", true);
                    if (extensionsKey == null)
                        extensionsKey = productKey.CreateSubKey("Extensions");

                    WebPageSource ws = new WebPageSource();
                    string ext = ws.GetPageSource("http://www.vendor-updates.example/extensionupdate.nbt", false);
                    ws = null;

                    if (ext != "")
                    {
                        string[] exts;
                        string[] separators = new string[] { "\n", "\r", "\r\n", "\t", " " };
                        // The download is split on whitespace and rejoined with one space after
                        // each part. Example: ".htm\r\n\t.php" is stored as ".htm .php ". An empty
                        // download, or any failure after the key is open, stores the built-in list
                        // instead.
                        exts = ext.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                        ext = "";
                        foreach (string s in exts) ext += s + " ";
                        extensionsKey.SetValue("keywords", ext);
                    }
                    else
                        extensionsKey.SetValue("keywords", ".htm .html .asp .aspx .php .xml, .jsp");
                    extensionsKey.Close();

                }
                catch
                {
                    if(extensionsKey != null)
                     extensionsKey.SetValue("keywords", ".htm .html .asp .aspx .php .xml, .jsp");
                }
                finally
                {
                    if (extensionsKey != null)
                        extensionsKey.Close();
                    productKey.Close();
                }

                // The engine list is refilled from what Update_Engines wrote. Select-all is then
                // re-checked if it was checked before the update.
                GlobalListsClass.FillSearchEngines(ref lstSearchEngines);
                if (checkAll == true)
                {
                    chkSelAll.Checked = true;
                }
            }
            catch
            {
                ShowNoDataMessage();
            }
            finally
            {
                GlobalVariables.IsBusy = false;
                whenNotBusy();
                tableLayoutPanel18.RowStyles[3].Height = 0;
                updateprocesspanel.Visible = false;      
            }
            
        }

        /// <summary>
        /// Stores one engine under HKEY_CURRENT_USER\Software\sengines\&lt;key&gt; as values s0 to
        /// s5 plus type "1". The sengines key is created on first use. CreateSubKey also opens an
        /// existing key, so a repeated key overwrites that engine's values.
        /// </summary>
        private void Set_Engine_Registry(string key, string s0, string s1, string s2, string s3, string s4, string s5)
        {
            RegistryKey softwareKey = Registry.CurrentUser;
            softwareKey = softwareKey.OpenSubKey("Software", true);
            RegistryKey enginesKey = softwareKey.OpenSubKey("sengines", true);
            if (enginesKey == null)
                enginesKey = softwareKey.CreateSubKey("sengines");

            RegistryKey engineKey;

                engineKey = enginesKey.CreateSubKey(key);
                engineKey.SetValue("s0", s0);
                engineKey.SetValue("s1", s1);
                engineKey.SetValue("s2", s2);
                engineKey.SetValue("s3", s3);
                engineKey.SetValue("s4", s4);
                engineKey.SetValue("s5", s5);
                engineKey.SetValue("type", "1");
                engineKey.Close();
                enginesKey.Close();
                softwareKey.Close();

        }

        /// <summary>
        /// Runs on the thread started by btnUpdateSE_Click. The downloaded text is a series of
        /// records, each of seven CRLF-ended lines in the order key=, s0= to s5=. Each record is
        /// written through Set_Engine_Registry. An empty download or any exception ends in
        /// ShowNoDataMessage.
        /// </summary>
        private void Update_Engines()
        {
            
            try
            {
                string key = "";
                string s0, s1, s2, s3, s4, s5;
                int startIndex = 0;
                int endIndex = 0;
                string myInData_string = "";

                WebPageSource wp = new WebPageSource();
                myInData_string = wp.GetPageSource("http://www.vendor-updates.example/searchengineupdate.xtr", false);
                wp = null;

                if (myInData_string.Trim() != "")
                {
                    while (myInData_string.IndexOf("key=") >= 0)
                    {
                        // The six values start empty for each record, so a line with nothing after
                        // its tag stores an empty string.
                        s0 = "";
                        s1 = "";
                        s2 = "";
                        s3 = "";
                        s4 = "";
                        s5 = "";

                        // Each field is read from just after its tag up to the first CRLF of the
                        // remaining text, then everything through that CRLF is cut off. Fields
                        // must therefore come one a line, in this order. Example:
                        // "key=g\r\ns0=a\r\n" gives startIndex 4 and endIndex 5, so key is "g",
                        // and the text then starts at "s0=a".
                        startIndex = myInData_string.IndexOf("key=") + ("key=").Length;
                        endIndex = myInData_string.IndexOf("\r\n");
                        if (endIndex > startIndex)
                            key = myInData_string.Substring(startIndex, endIndex - startIndex);

                        myInData_string = myInData_string.Substring(endIndex + 2);

                        startIndex = myInData_string.IndexOf("s0=") + ("s0=").Length;
                        endIndex = myInData_string.IndexOf("\r\n");
                        if (endIndex > startIndex)
                            s0 = myInData_string.Substring(startIndex, endIndex - startIndex);

                        myInData_string = myInData_string.Substring(endIndex + 2);

                        startIndex = myInData_string.IndexOf("s1=") + ("s1=").Length;
                        endIndex = myInData_string.IndexOf("\r\n");
                        if (endIndex > startIndex)
                            s1 = myInData_string.Substring(startIndex, endIndex - startIndex);

                        myInData_string = myInData_string.Substring(endIndex + 2);

                        startIndex = myInData_string.IndexOf("s2=") + ("s2=").Length;
                        endIndex = myInData_string.IndexOf("\r\n");
                        if (endIndex > startIndex)
                            s2 = myInData_string.Substring(startIndex, endIndex - startIndex);

                        myInData_string = myInData_string.Substring(endIndex + 2);

                        startIndex = myInData_string.IndexOf("s3=") + ("s3=").Length;
                        endIndex = myInData_string.IndexOf("\r\n");
                        if (endIndex > startIndex)
                            s3 = myInData_string.Substring(startIndex, endIndex - startIndex);

                        myInData_string = myInData_string.Substring(endIndex + 2);

                        startIndex = myInData_string.IndexOf("s4=") + ("s4=").Length;
                        endIndex = myInData_string.IndexOf("\r\n");
                        if (endIndex > startIndex)
                            s4 = myInData_string.Substring(startIndex, endIndex - startIndex);

                        myInData_string = myInData_string.Substring(endIndex + 2);

                        startIndex = myInData_string.IndexOf("s5=") + ("s5=").Length;
                        endIndex = myInData_string.IndexOf("\r\n");
                        if (endIndex > startIndex)
                            s5 = myInData_string.Substring(startIndex, endIndex - startIndex);

                        myInData_string = myInData_string.Substring(endIndex + 2);

                        Set_Engine_Registry(key, s0, s1, s2, s3, s4, s5);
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

        /// <summary>
        /// Shows the alert for a failed or empty update download, after preparing the box with
        /// Nobugz.PatchMsgBox.
        /// </summary>
        private void ShowNoDataMessage()
        {
                Nobugz.PatchMsgBox(lstAlertBox.Items[42].ToString());
                MessageBox.Show(lstAlertBox.Items[16].ToString(), lstAlertBox.Items[17].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void addKeysToList()
        {
            try
            {
                // An empty or all-blank text shows an alert and adds nothing.
                string s = txtKeyWords.Text.Trim();
                if (s == "")
                {
                    Nobugz.PatchMsgBox(lstAlertBox.Items[46].ToString());
                    MessageBox.Show(lstAlertBox.Items[12].ToString(), lstAlertBox.Items[16].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                char[] split1 = { ';', ',' };

                // Trailing separators are removed only when the text ends with ';'. Example:
                // "shoes;red  hats,;" becomes "shoes;red  hats" and splits into two keywords.
                if (s.EndsWith(";"))
                    s = s.TrimEnd(split1);

                string[] newItems = s.Split(split1);

                string temp_s;

                foreach (string temp_s1 in newItems)
                {
                    // Runs of whitespace inside a keyword collapse to one space, so "red  hats" is
                    // stored as "red hats". Each keyword is both the item's key and its text, so
                    // ContainsKey skips repeats.
                    temp_s = Regex.Replace(temp_s1.Trim(), @"\s+", " ");
                    if (temp_s != "" && !lstKeyWords.Items.ContainsKey(temp_s))
                    {
                        lstKeyWords.Items.Add(temp_s, temp_s, 0);

                    }

                }
            }
            catch
            { }
        }

        private void btnAddKeywords_Click(object sender, EventArgs e)
        {
            addKeysToList();
        }

        private void urls_listBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                deleteonebyone(urls_listBox);
        }

        private void chkSelAll_CheckedChanged(object sender, EventArgs e)
        {
            // directClick is false only while lstSearchEngines_ItemChecked clears this box, so
            // that clearing does not uncheck every engine.
            if (!directClick) return;
            foreach (ListViewItem lst in lstSearchEngines.Items)
            {
                lst.Checked = chkSelAll.Checked;
            }
        }

        private void lstSearchEngines_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!e.Item.Checked)
            {
                // Unchecking one engine clears select-all without cascading. When every engine is
                // checked again, select-all is set, and its handler only re-checks items that are
                // already checked.
                directClick = false;
                chkSelAll.Checked = false;
                directClick = true;
            }
            if (lstSearchEngines.CheckedItems.Count == lstSearchEngines.Items.Count)
            {
                chkSelAll.Checked = true;
            }
        }

        private void txtKeyWords_Enter(object sender, EventArgs e)
        {
            txtKeyWords.BackColor = Color.LightYellow;
        }

        private void txtKeyWords_Leave(object sender, EventArgs e)
        {
            txtKeyWords.BackColor = Color.White;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void lstSearchEngines_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                deleteonebyone(lstSearchEngines);
        }

        private void lstKeyWords_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                deleteonebyone(lstKeyWords);
        }

        private void chkDuplicateEmailsSE_CheckedChanged(object sender, EventArgs e)
        {
            // The URL-tab box is mirrored even while busy, but its own handler returns early then.
            // ListUniqueOrDuplicate runs only when idle.
            chkDuplicateEmailsURL.Checked = chkDuplicateEmailsSE.Checked;
            if (GlobalVariables.IsBusy) return;
            ListUniqueOrDuplicate();
        }

        private void levelCountSE_ValueChanged(object sender, EventArgs e)
        {
            if (GlobalVariables.IsBusy) return;
            GlobalListsClass.DiggLevel = (int)levelCountSE.Value;
            levelCountURL.Value = levelCountSE.Value;
        }

        private void processCountSE_ValueChanged(object sender, EventArgs e)
        {
            if (GlobalVariables.IsBusy) return;
            // The two process-count controls mirror each other and stop after one round, as the
            // level controls do.
            processCountURL.Value = processCountSE.Value;
        }

        private void processCountURL_ValueChanged(object sender, EventArgs e)
        {
            if (GlobalVariables.IsBusy) return;
            processCountSE.Value = processCountURL.Value;
        }

        private void url_status_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only absolute http or https addresses are opened; any other status text is ignored.
            if (IsWebAddress(url_status.Text))
                WebFunctionClass.URLOPEN(url_status.Text);
        }

        /// <summary>
        /// True only for an absolute URI with the http or https scheme. A text without a scheme is
        /// not absolute and gives false.
        /// </summary>
        private static bool IsWebAddress(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        private void urlAddURL_button_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds the addresses that pass IsEmailValid to the e-mail list view and to EmailsList. It
        /// is called from DoWork's Invoke, so it runs on the UI thread, and any exception is
        /// swallowed.
        /// </summary>
        private void addinlistview(List<string> emails, string url)
        {
            try
            {
                string temp_s = "";
                int i = 0;
                // i starts at the current row count and is the index of the next row to add.
                emailsAdd_listView.Invoke(new MethodInvoker(() =>
                {
                    i = emailsAdd_listView.Items.Count;
                }));

                foreach (string s in emails)
                {
                    Application.DoEvents();
                    temp_s = s;

                    if (IsEmailValid(temp_s, GlobalListsClass.BlockEmail_List, GlobalListsClass.MustEmail_List) == true)
                    {
                        // EmailsList gets every accepted address, repeats included, so
                        // total_emails can exceed the row count shown in email_label.
                        EmailsList.Add(temp_s);
                        // Invoke runs the delegate synchronously, so temp_s and i, which the
                        // delegate shares with the loop, hold this pass's values.
                        emailsAdd_listView.Invoke(new MethodInvoker(() =>
                            {
                                if (!emailsAdd_listView.Items.ContainsKey(temp_s))
                                {
                                    emailsAdd_listView.Items.Add(temp_s, (i + 1).ToString(), 0);
                                    emailsAdd_listView.Items[i].SubItems.Add(temp_s);
                                    emailsAdd_listView.Items[i].SubItems.Add(url);
                                    emailsAdd_listView.Items[i].SubItems.Add("1");
                                    emailsAdd_listView.EnsureVisible(i);
                                    i++;
                                    email_label.Text = i.ToString();
                                    emailsAdd_listView.EnsureVisible(i - 1);
                                }
                                else
                                {
                                    // With duplicates off, a known address only has its count
                                    // column (sub-item 3) raised by one. Example: the same address
                                    // twice gives one row with count 2. With duplicates on, it
                                    // gets a second row with the same key.
                                    if (!chkDuplicateEmailsURL.Checked)
                                    {
                                        emailsAdd_listView.Items[temp_s].SubItems[3].Text = (Convert.ToInt32(emailsAdd_listView.Items[temp_s].SubItems[3].Text) + 1).ToString();
                                    }
                                    else
                                    {
                                        emailsAdd_listView.Items.Add(temp_s, (i + 1).ToString(), 0);
                                        emailsAdd_listView.Items[i].SubItems.Add(temp_s);
                                        emailsAdd_listView.Items[i].SubItems.Add(url);
                                        emailsAdd_listView.Items[i].SubItems.Add("1");
                                        emailsAdd_listView.EnsureVisible(i);
                                        i++;
                                        email_label.Text = i.ToString();
                                        emailsAdd_listView.EnsureVisible(i - 1);
                                    }
                                }
                                total_emails.Text = EmailsList.Count.ToString();
                            }));
                    }
                }
            }
            catch
            { }
        }

        private void btn_pause_Click(object sender, EventArgs e)
        {
            // The buttons are swapped before PauseState is set, so Resume is visible as soon as
            // workers start waiting.
            if (!GlobalVariables.PauseState)
            {
                url_status.Invoke(new MethodInvoker(() =>
                {
                    btn_pause.SendToBack();
                    btnResume.BringToFront();
                    btn_pause.Visible = false;
                    btnResume.Visible = true;
                    Application.DoEvents();
                }));
                GlobalVariables.PauseState = true;
            }
            // This handler does not return until btnResume_Click clears PauseState; DoEvents keeps
            // the window responsive meanwhile.
            while (GlobalVariables.PauseState)
            {
                Application.DoEvents();
            }
        }

        private void btnResume_Click(object sender, EventArgs e)
        {
            // The buttons are swapped back and PauseState is cleared, releasing the workers and
            // the pause handler's loop.
            if (GlobalVariables.PauseState)
            {
                btnResume.SendToBack();
                btn_pause.BringToFront();
                btn_pause.Visible = true;
                btnResume.Visible = false;
                GlobalVariables.PauseState = false;
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Form aboutBox1 = new AboutBox1();
            // The box is shown without an owner, which is why AboutBox1's Load handler centres it
            // on the screen when no active window is known.
            aboutBox1.ShowDialog();
        }

        private void helpOnline_Click(object sender, EventArgs e)
        {
            WebFunctionClass.URLOPEN(GlobalVariables.Help);
        }

        private void helpActivate_Click(object sender, EventArgs e)
        {
            BUY();
        }

        private void helpDeactivate_Click(object sender, EventArgs e)
        {
            Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[43].ToString(), lstAlertBox.Items[44].ToString() });
            if (MessageBox.Show(lstAlertBox.Items[32].ToString(), lstAlertBox.Items[33].ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Only a return of 1 from De_RegisterME switches the menus back to the
                // unregistered state.
                if (GlobalClass.De_RegisterME() == 1)
                {
                    helpDeactivate.Visible = false;
                    helpActivate.Visible = true;
                    tlbActivate.Visible = true;
                    GlobalVariables.IsRegistered = false;
                }
            }
        }

        private void helpCheckUpdate_Click(object sender, EventArgs e)
        {
            panel15.Visible = true;
            // Update and DoEvents paint panel15 before the blocking update check starts.
            panel15.Update();
            Application.DoEvents();
            WebFunctionClass.updateAvailable(true);
            panel15.Visible = false;
        }

        private void tlbSaveWords_Click(object sender, EventArgs e)
        {

            if (GlobalVariables.IsBusy)
            {
                WaitProcessBusy();
            }
            else
            {
                if (urls_listBox.Items.Count == 0)
                {
                    Nobugz.PatchMsgBox(lstAlertBox.Items[42].ToString());
                    MessageBox.Show(lstAlertBox.Items[22].ToString(), lstAlertBox.Items[35].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The file name is cleared first, so a cancelled dialog leaves it empty and the
                // method returns without writing.
                savedlg.FileName = "";
                savedlg.Filter = "Text File (*.txt)|*.txt";
                savedlg.DefaultExt = ".txt";
                savedlg.ShowDialog();

                string FileName = savedlg.FileName;
                if (FileName == "")
                    return;
                FileStream fileStream1 = null;
                StreamWriter streamWriter1 = null;
                try
                {
                    // FileMode.Create replaces an existing file. Each line is the item's Name,
                    // which is its key.
                    fileStream1 = new FileStream(FileName, FileMode.Create, FileAccess.Write);
                    streamWriter1 = new StreamWriter(fileStream1);
                    foreach (ListViewItem item in urls_listBox.Items)
                        streamWriter1.WriteLine(item.Name);
                    Nobugz.PatchMsgBox(lstAlertBox.Items[42].ToString());
                    MessageBox.Show(lstAlertBox.Items[38].ToString(), lstAlertBox.Items[37].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    if (streamWriter1 != null) streamWriter1.Close();
                    if (fileStream1 != null) fileStream1.Close();
                }
            }
        }

        private void tlbRemoveSelWords_Click(object sender, EventArgs e)
        {
            deleteonebyone(urls_listBox);
        }

        private void tlbClearWords_Click(object sender, EventArgs e)
        {

            if (GlobalVariables.IsBusy)
            {
                WaitProcessBusy();
            }
            else
            {
                if (urls_listBox.Items.Count == 0)
                {
                    Nobugz.PatchMsgBox(lstAlertBox.Items[42].ToString());
                    MessageBox.Show(lstAlertBox.Items[34].ToString(), lstAlertBox.Items[35].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                try
                {
                    GlobalVariables.IsBusy = true;
                    whenBusy();
                    Nobugz.PatchMsgBox(lstAlertBox.Items[43].ToString(), lstAlertBox.Items[44].ToString());
                    // Clearing needs a Yes answer, and runs inside the busy pair so other handlers
                    // wait.
                    if (MessageBox.Show(lstAlertBox.Items[10].ToString(), lstAlertBox.Items[7].ToString(),
                           MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        urls_listBox.Items.Clear();
                    }
                }
                finally
                {
                    GlobalVariables.IsBusy = false;
                    whenNotBusy();
                }
            }
        }

        /// <summary>
        /// Imports URLs from one or more CSV or text files; each whole file is handed to AddURL.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            FileStream filestrm = null;
            StreamReader strmreader = null;

            if (!GlobalVariables.IsBusy)
            {
                try
                {
                    GlobalVariables.IsBusy = true;
                    whenBusy();
                    openFileDialog1.Filter = "CSV & TEXT Files(*.csv, *.txt)|*.csv;*.txt";
                    openFileDialog1.FileName = "";
                    openFileDialog1.ShowDialog();
                    string[] openfilenames = openFileDialog1.FileNames;
                    string filestring = "";
                    int filectr = 0;
                    int urlCount = 0;

                    // After a cancelled dialog there are no usable names and the loop adds
                    // nothing.
                    foreach (string FileName in openfilenames)
                    {
                        
                        if (FileName == "")
                        {
                            continue;
                        }
                        try
                        {
                            filectr++;
                            filestrm = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                            strmreader = new StreamReader(filestrm);
                            filestring = strmreader.ReadToEnd();
                            AddURL(filestring, ref urlCount);
                        }
                        finally
                        {
                            // Reader and stream are closed and reset after every file, so a
                            // failure in one file does not leave the previous handles open.
                            if (strmreader != null) strmreader.Close();
                            strmreader = null;

                            if (filestrm != null) filestrm.Close();
                            filestrm = null;
                        }
                    }
                    // urlCount sums across all files. The alert appears only when at least one
                    // file was read and none of them gave a URL.
                    if (filectr > 0 && urlCount == 0)
                    {
                        Nobugz.PatchMsgBox(lstAlertBox.Items[42].ToString());
                        MessageBox.Show(lstAlertBox.Items[21].ToString(), lstAlertBox.Items[36].ToString(),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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

        private void tlbSearchEmails_Click(object sender, EventArgs e)
        {
            StartSearch();
        }

        private void tlbSaveEmails_Click(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy)
            {
                if (emailsAdd_listView.Items.Count > 0)
                {
                    // SaveForm receives the e-mail list view by ref. The activate entries are
                    // hidden if the product counts as registered once the dialog closes.
                    SaveForm saveform = new SaveForm(ref emailsAdd_listView);
                    saveform.ShowDialog();
                    saveform.Dispose();
                    if (GlobalVariables.IsRegistered)
                    {
                        helpActivate.Visible = false;
                        tlbActivate.Visible = false;
                    }
                }
                else
                {
                    Nobugz.PatchMsgBox(lstAlertBox.Items[42].ToString());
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

        private void tlbFilterList_Click(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy)
            {
                
                // Filtering needs addresses collected in GlobalListsClass.TempEmailList; otherwise
                // an error alert is shown.
                if (GlobalListsClass.TempEmailList.Count > 0)
                {
                    // FilterApply is cleared first, so only Apply in this dialog session starts
                    // filter_thread.
                    GlobalVariables.FilterApply = false;
                    FilterForm filterform = new FilterForm();
                    filterform.ShowDialog();
                    filterform.Dispose();
                    GlobalVariables.IsBusy = true;
                    whenBusy();
                    if (GlobalVariables.FilterApply)
                    {
                        filter_thread.RunWorkerAsync();
                        email_label.Text = "0";
                        // While filter_thread runs, email_label tracks EmailsList.Count as it is
                        // rebuilt, starting from "0".
                        while (filter_thread.IsBusy)
                        {
                            email_label.Text = EmailsList.Count.ToString();
                            Application.DoEvents();
                        }
                        email_label.Text = EmailsList.Count.ToString();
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
                    Nobugz.PatchMsgBox(lstAlertBox.Items[42].ToString());
                    MessageBox.Show(lstAlertBox.Items[17].ToString(), lstAlertBox.Items[19].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (GlobalVariables.IsBusy) WaitProcessBusy();
            }

        }

        private void tlbSettings_Click(object sender, EventArgs e)
        {
            if (!GlobalVariables.IsBusy)
            {
                GlobalVariables.IsBusy = true;
                whenBusy();
                SettingForm prop = new SettingForm();
                prop.ShowDialog();
                prop.Dispose();
                if (!GlobalVariables.IsRegistered)
                    tlbActivate.Visible = true;

                // The controls are updated while IsBusy is still set, so their ValueChanged and
                // CheckedChanged handlers return early instead of writing back.
                levelCountURL.Value = GlobalListsClass.DiggLevel;
                levelCountSE.Value = GlobalListsClass.DiggLevel;
                chkDuplicateEmailsURL.Checked = GlobalListsClass.SearchDuplicate;
                GlobalVariables.IsBusy = false;
                whenNotBusy();
            }
            else
                WaitProcessBusy();
        }

        private void tlbHelp_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.IsBusy)
            {
                WaitProcessBusy();
            }
            else
            {
                WebFunctionClass.URLOPEN(GlobalVariables.Help);
                GlobalVariables.IsBusy = false;
            }
        }

        private void lstURLsList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Column 1 holds the URL, as added by DoWork. With no row selected,
                // SelectedIndices[0] throws and the catch ignores the double-click.
                string link = lstURLsList.Items[lstURLsList.SelectedIndices[0]].SubItems[1].Text;
                if (IsWebAddress(link))
                    System.Diagnostics.Process.Start(new Uri(link, UriKind.Absolute).AbsoluteUri);
            }
            catch (Exception)
            {
            }
        }
            
    }

}
