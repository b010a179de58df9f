/*
 * Handles the main form's menu and toolbar commands. Many menu items only forward to a toolbar
 * button through PerformClick, so the toolbar handlers run the same work either way. Commands that
 * must not overlap running work check the shared GlobalVariables.IsBusy flag and call
 * WaitProcessBusy instead of acting. Changing the language saves the choice to the registry,
 * switches the UI culture and the toolbar flag image, and can restart the application.
 * Deactivation swaps which of mnuActivate and mnuDeactivate is visible.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Security.Cryptography;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Win32;
using Website_Emails_Extractor.Properties;

namespace Website_Emails_Extractor
{
    public partial class MainForm : Form
    {
        #region Private helper Methods

        /// <summary>
        /// Shows panel15 while WebFunctionClass.updateAvailable(true) runs on the UI thread, then
        /// hides it. mnuCheckUpdate_Click repeats the same steps.
        /// </summary>
        private void tlbCheckUpdate_Click(object sender, EventArgs e)
        {
            panel15.Show();
            panel15.Update();
            // Update repaints the panel at once and DoEvents handles pending messages, so the
            // panel is drawn before the call below takes over this thread.
            Application.DoEvents();
            WebFunctionClass.updateAvailable(true);
            panel15.Hide();
        }

        #endregion

        /// <summary>
        /// Start Menu
        /// </summary>

        #region Start Menu

        private void tlbActivate_Click(object sender, EventArgs e)
        {
            // Refuses to start activation while other work holds the busy flag.
            if (GlobalVariables.IsBusy)
                WaitProcessBusy();
            else
            {
                BUY();
                // Cleared after BUY returns, so the flag is always false once activation ends,
                // whatever BUY left it as.
                GlobalVariables.IsBusy = false;
            }
        }

        private void tlbAbout_Click(object sender, EventArgs e)
        {
            Form frmAbout = new AboutBox1();
            frmAbout.ShowDialog();
        }

        private void tlbQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Extract Emails

        private void urlscan_label_DoubleClick(object sender, EventArgs e)
        {
        }


        private void urlscan_label_Click(object sender, EventArgs e)
        {
            if(!GlobalVariables.IsBusy)
            {
                // The result split's second panel is toggled only when the label reads something
                // other than "0". A busy state shows the wait notice instead.
                if (urlscan_label.Text != "0")
                    splResult.Panel2Collapsed = !splResult.Panel2Collapsed;
            }
            else
                WaitProcessBusy();

        }


        private void thread0_DoWork(object sender, DoWorkEventArgs e)
        {
            
        }

        #endregion
        private void mnuAddFiles_Click(object sender, EventArgs e)
        {
            tlbSaveEmails.PerformClick();
        }

        private void mnuAddFolder_Click(object sender, EventArgs e)
        {
            tlbEmptyEmailList.PerformClick();
        }

        /// <summary>
        /// The six language menu items share this method, and the clicked item's Tag supplies the
        /// culture name. For example, a Tag of "fr" is saved as defLang, becomes the UI culture and
        /// selects Resources.french as the toolbar image.
        /// </summary>
        private void setDefaultLanguage(ToolStripMenuItem oTlb)
        {

            if (GlobalVariables.IsBusy)
                WaitProcessBusy();
            else
            {
                // Called with two lstAlertBox entries just before each YesNo box in this file. The
                // prompt texts also come from lstAlertBox by fixed index.
                Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[43].ToString(), lstAlertBox.Items[41].ToString() });
                DialogResult msg =
                    MessageBox.Show(lstAlertBox.Items[1].ToString(), "", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Error);
                // Only an explicit No abandons the change.
                if (DialogResult.No != msg)
                {
                    GlobalVariables.DefaultLanguage = oTlb.Tag.ToString();
                    // The registry write is skipped when OpenRegistry returns null, but the
                    // culture still changes for this session.
                    RegistryKey regStart = GlobalRegistry.OpenRegistry();
                    if (regStart != null)
                    {
                        regStart.SetValue("defLang", GlobalVariables.DefaultLanguage);
                        regStart.Close();
                    }

                    // Only the current thread's UI culture changes. Controls that already exist
                    // keep their text until the restart offered below.
                    Thread.CurrentThread.CurrentUICulture =
                        new CultureInfo(GlobalVariables.DefaultLanguage);
                    // A code outside these six cases leaves the current flag image unchanged.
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
                    Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[43].ToString(), lstAlertBox.Items[41].ToString() });
                    if (
                        MessageBox.Show(lstAlertBox.Items[2].ToString(), lstAlertBox.Items[3].ToString(),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        // Set before Application.Restart, which closes the running instance, so
                        // the flag already holds when the form closes.
                        reStart = true;
                        Application.Restart();
                    }
                }
            }
        }

        /// <summary>
        /// Each language handler casts sender. It must therefore be wired only to a
        /// ToolStripMenuItem whose Tag holds a culture name.
        /// </summary>
        private void tlbFr_Click(object sender, EventArgs e)
        {
            setDefaultLanguage((ToolStripMenuItem)sender);
        }

        private void tlbEn_Click(object sender, EventArgs e)
        {
            setDefaultLanguage((ToolStripMenuItem)sender);
        }

        private void tlbDe_Click(object sender, EventArgs e)
        {
            setDefaultLanguage((ToolStripMenuItem)sender);
        }

        private void tlbPt_Click(object sender, EventArgs e)
        {
            setDefaultLanguage((ToolStripMenuItem)sender);
        }

        private void tlbEs_Click(object sender, EventArgs e)
        {
            setDefaultLanguage((ToolStripMenuItem)sender);
        }

        private void tlbHi_Click(object sender, EventArgs e)
        {
            setDefaultLanguage((ToolStripMenuItem)sender);
        }

        private void mnuDeactivate_Click(object sender, EventArgs e)
        {
            Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[43].ToString(), lstAlertBox.Items[41].ToString() });
            DialogResult msg =MessageBox.Show(lstAlertBox.Items[32].ToString(), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // The && short-circuits, so De_RegisterME runs only after Yes. The menus swap only
            // when it returns 1; any other return value leaves the registered state as it was.
            if ((msg == DialogResult.Yes)&& GlobalClass.De_RegisterME() == 1)
            {
                mnuActivate.Visible = true;
                mnuDeactivate.Visible = false;
                GlobalVariables.IsRegistered = false;
            }

        }

        private void mnuTools_Click(object sender, EventArgs e)
        {

        }

        private void mnuImportWordsF_Click(object sender, EventArgs e)
        {
            tlbFilterList.PerformClick();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnuExtractSE_Click(object sender, EventArgs e)
        {
            // Selects the second tab, while mnuExtractURL_Click selects the first.
            tabEmails.SelectedIndex = 1;
        }

        private void mnuExtractURL_Click(object sender, EventArgs e)
        {
            tabEmails.SelectedIndex = 0;
        }

        private void mnuSetting_Click(object sender, EventArgs e)
        {
            tlbSettings.PerformClick();
        }

        private void mnuStart_Click(object sender, EventArgs e)
        {
            // Same busy guard as activation: the search button is clicked only when no work is
            // running.
            if (GlobalVariables.IsBusy)
                WaitProcessBusy();
            else
                tlbSearchEmails.PerformClick();
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            tlbHelp.PerformClick();
        }

        private void mnuActivate_Click(object sender, EventArgs e)
        {
            BUY();
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            Form frmAbout = new AboutBox1();
            frmAbout.ShowDialog();
        }

        private void mnuCheckUpdate_Click(object sender, EventArgs e)
        {
            panel15.Show();
            panel15.Update();
            Application.DoEvents();
            WebFunctionClass.updateAvailable(true);
            panel15.Hide();
        }

        private void url_status_Click(object sender, EventArgs e)
        {
            // Hands the label text to the shell, which opens it with its associated program.
            Process.Start(url_status.Text);
        }

        private void button1_Click(object sender, EventArgs e)
        {   
            lstKeyWords.Items.Clear();
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void addURLWithoutValidationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The URL text serves as both key and display text, with image index 0. A URL already
            // listed under that key is therefore not added twice.
            if (!urls_listBox.Items.ContainsKey(URL_textBox.Text))
                urls_listBox.Items.Add(URL_textBox.Text, URL_textBox.Text, 0);
        }

        /// <summary>
        /// Follows the designer pattern: components is released only on explicit disposal, not from
        /// a finalizer, before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
