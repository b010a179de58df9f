/*
 * Drives the program's windows end to end as xUnit facts: registration and activation, crawling a
 * local site, filtering, saving, emptying the list, settings, autosave, language and the help
 * buttons. Each fact gets a new instance, so the constructor's Ui.FreshState call and a fresh
 * LocalSite precede every test. Dispose hands a still-open main window to Ui.CloseMain, resets the
 * UI culture and disposes the site. Crawl opens MainForm with one start URL and a crawl mode and
 * waits for MainThread to end; Listed then reads the addresses found, whose counts follow from
 * Pages.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Website_Emails_Extractor.Tests
{
    /// <summary>The start, registration and the main window's other jobs, as Program and MainForm join them.</summary>
    public class JobTests : IDisposable
    {
        static readonly Dictionary<string, string> Pages = new Dictionary<string, string>
        {
            { "/list.html", "<html><body>a@one.test b@two.test <a href=\"more.html\">more</a></body></html>" },
            { "/more.html", "<html><body>c@one.test</body></html>" },
            { "/autosave.html", "<html><body>x@one.test y@two.test <a href=\"slow.html\">slow</a></body></html>" },
            { "/slow.html", "<html><body>z@three.test</body></html>" },
        };

        readonly LocalSite site = new LocalSite(Pages);
        MainForm main;

        public JobTests()
        {
            Ui.FreshState();
        }

        public void Dispose()
        {
            if (main != null && !main.IsDisposed)
                Ui.CloseMain(main);
            // Puts the thread's UI culture back to invariant, so a culture set during one test
            // does not reach the next.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            site.Dispose();
        }

        /// <summary>
        /// Only the activation code differs between callers, and every code used is expected to be
        /// refused.
        /// </summary>
        static void FillDetails(Form buy, string code)
        {
            Ui.Get<TextBox>(buy, "txt_name").Text = "Ann";
            Ui.Get<TextBox>(buy, "txt_lname").Text = "Lee";
            Ui.Get<TextBox>(buy, "txt_email").Text = "ann@example.com";
            Ui.Get<TextBox>(buy, "txt_country").Text = "France";
            Ui.Get<TextBox>(buy, "txt_contact").Text = "12345";
            Ui.Get<TextBox>(buy, "ActivationcodetextBox").Text = code;
        }

        /// <summary>
        /// type names the RadioButton that picks the crawl mode. The start URL is both the item's
        /// key and its text. The assertion fails when WaitFor returns false, so a crawl that never
        /// ends fails the test.
        /// </summary>
        void Crawl(string type, string page = "/list.html")
        {
            main = Ui.OpenMain();
            Ui.Get<ListView>(main, "urls_listBox").Items.Add(LocalSite.Root + page, LocalSite.Root + page, 0);
            Ui.Get<RadioButton>(main, type).Checked = true;
            Ui.Click(main, "tlbSearchEmails");
            Assert.True(Ui.WaitFor(() => !Ui.Get<Thread>(main, "MainThread").IsAlive));
            Ui.Pump(200);
        }

        List<string> Listed()
        {
            return Ui.Get<ListView>(main, "emailsAdd_listView").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
        }

        [Fact]
        public void FirstStartShowsRegistrationThatRefusesAMadeUpCodeAndEvaluatesIntoTheMainWindow()
        {
            // UpdateRegistry must succeed and RegistrationValidation must fail; this is the
            // unregistered first-start state the rest of the test relies on.
            Assert.True(GlobalClass.UpdateRegistry());
            Assert.False(GlobalClass.RegistrationValidation());
            BuyForm buy = new BuyForm();
            buy.Show();
            Ui.Pump(200);

            // The first Evaluate click is expected only to switch to tab 1 and show label3. The
            // second click, after the refused code, opens the main window and disposes this form.
            Ui.Click(buy, "tlbEvaluate");
            Assert.Equal(1, Ui.Get<TabControl>(buy, "tabControl1").SelectedIndex);
            Assert.True(Ui.Get<Label>(buy, "label3").Visible);

            FillDetails(buy, "ABCD-1234-EFGH");
            Ui.Click(buy, "tlbRegister");
            Ui.Click(buy, "Activation");
            Assert.Equal(new[] { "Activation failed: the activation code was not accepted." }, Ui.TakeBoxes());
            Assert.False(GlobalVariables.IsRegistered);
            Assert.False(GlobalClass.RegistrationValidation());

            Ui.Click(buy, "tlbEvaluate");
            main = Application.OpenForms.OfType<MainForm>().Single(f => f.Visible);
            Assert.True(buy.IsDisposed);
            Assert.Equal(3, Ui.Get<ListView>(main, "lstSearchEngines").CheckedItems.Count);

            // A new BuyForm must show the e-mail and country typed earlier, even though activation
            // failed.
            BuyForm next = new BuyForm();
            next.Show();
            Ui.Pump(100);
            Assert.Equal("ann@example.com", Ui.Get<TextBox>(next, "txt_email").Text);
            Assert.Equal("France", Ui.Get<TextBox>(next, "txt_country").Text);
            next.Close();
        }

        [Fact]
        public void ActivateFromTheMainWindowRefusesAMadeUpCodeAndKeepsTheWindow()
        {
            main = Ui.OpenMain();
            Ui.Dialogs.Enqueue(f =>
            {
                FillDetails(f, "MADE-UP-CODE");
                Ui.Click(f, "tlbRegister");
                Ui.Click(f, "Activation");
                f.Close();
            });
            Ui.Click(main, "tlbActivate");

            Assert.Equal(new[] { "Activation failed: the activation code was not accepted." }, Ui.TakeBoxes());
            Assert.False(GlobalVariables.IsRegistered);
            Assert.True(main.Visible);
            Assert.True(Ui.Get<ToolStripButton>(main, "tlbActivate").Visible);
        }

        [Fact]
        public void FilterKeepsTheEmailsThatMatchAndClearingItBringsAllBack()
        {
            Crawl("wholewebsite_radioButton");
            Ui.Dialogs.Enqueue(f => { Ui.Click(f, "btnCancel"); });
            Ui.Click(main, "tlbFilterList");
            Assert.Equal(3, Listed().Count);

            Ui.Dialogs.Enqueue(f => { Ui.Get<TextBox>(f, "txtMustEmail").Text = "ONE.test"; Ui.Get<TextBox>(f, "txtMustNotEmail").Text = "c@"; Ui.Click(f, "btnApply"); });
            Ui.Click(main, "tlbFilterList");
            Assert.Equal(new[] { "a@one.test" }, Listed());

            Ui.Dialogs.Enqueue(f => { Ui.Get<TextBox>(f, "txtMustEmail").Text = ""; Ui.Get<TextBox>(f, "txtMustNotEmail").Text = ""; Ui.Click(f, "btnApply"); });
            Ui.Click(main, "tlbFilterList");
            // Sorted because the order is not asserted; all 3 addresses return.
            Assert.Equal(new[] { "a@one.test", "b@two.test", "c@one.test" }, Listed().OrderBy(e => e));
            Assert.Equal("3", Ui.Get<ToolStripStatusLabel>(main, "email_label").Text);

            // A new search that keeps the rebuilt list counts the addresses it meets again.
            Ui.Answers.Enqueue(DialogResult.No);
            Ui.Click(main, "tlbSearchEmails");
            Assert.True(Ui.WaitFor(() => !Ui.Get<Thread>(main, "MainThread").IsAlive));
            Ui.Pump(200);
            Assert.Equal("2", Ui.Get<ListView>(main, "emailsAdd_listView").Items["b@two.test"].SubItems[3].Text);
        }

        [Fact]
        public void SaveWritesEveryEmailShownInTheChosenFormat()
        {
            Crawl("samewebpage_radioButton");
            string csv = Path.Combine(Path.GetTempPath(), "saved-emails.csv"), txt = Path.Combine(Path.GetTempPath(), "saved-emails.txt");
            File.Delete(csv);
            File.Delete(txt);

            // The first save gets a null file name and must show no message. That is why exactly
            // two boxes are expected at the end.
            Ui.Dialogs.Enqueue(f => { Ui.Files.Enqueue(null); Ui.Click(f, "btnSave"); Ui.Click(f, "btnCancel"); });
            Ui.Click(main, "tlbSaveEmails");
            Ui.Dialogs.Enqueue(f => { Ui.Files.Enqueue(csv); Ui.Click(f, "btnSave"); });
            Ui.Click(main, "mnuAddFiles");
            Ui.Dialogs.Enqueue(f => { Ui.Get<RadioButton>(f, "rdoText").Checked = true; Ui.Files.Enqueue(txt); Ui.Click(f, "btnSave"); });
            Ui.Click(main, "tlbSaveEmails");

            string page = LocalSite.Root + "/list.html";
            // The same-page crawl finds only a and b. A CSV line is the address, a comma and the
            // page URL; a text line is the address alone.
            Assert.Equal(new[] { "a@one.test," + page, "b@two.test," + page }, File.ReadAllLines(csv));
            Assert.Equal(new[] { "a@one.test", "b@two.test" }, File.ReadAllLines(txt));
            Assert.Equal(new[] { "The list has been saved to the file.", "The list has been saved to the file." }, Ui.TakeBoxes());
        }

        [Fact]
        public void EmptyListAsksThenClearsTheListAndCounters()
        {
            Crawl("samewebpage_radioButton");
            Ui.Click(main, "tlbEmptyEmailList");
            // With no Yes given, both rows must stay. The final assertion counts two questions,
            // one per click.
            Assert.Equal(2, Listed().Count);

            Ui.Answers.Enqueue(DialogResult.Yes);
            Ui.Click(main, "mnuAddFolder");
            Assert.Empty(Listed());
            Assert.Empty(GlobalListsClass.TempEmailList);
            Assert.Equal("0", Ui.Get<ToolStripStatusLabel>(main, "email_label").Text);
            Assert.Equal("0", Ui.Get<ToolStripStatusLabel>(main, "total_emails").Text);
            Assert.Equal(2, Ui.TakeBoxes().Count(t => t == "Do you want to empty the list of e-mails found?"));
        }

        [Fact]
        public void SettingsRulesDepthAndDuplicatesReachTheCrawlAndComeBackAfterARestart()
        {
            main = Ui.OpenMain();
            Ui.Dialogs.Enqueue(f =>
            {
                Ui.Get<NumericUpDown>(f, "numDepth").Value = 2;
                Ui.Get<CheckBox>(f, "chkDuplicate").Checked = true;
                // Appended after the shown words with a space. The later checks need more.html and
                // w3.org to come back as separate entries.
                Ui.Get<TextBox>(f, "txtMustNotURL").Text += " more.html";
                Ui.Get<TextBox>(f, "txtMustEmail").Text = "one";
                Ui.Click(f, "btnOK");
            });
            Ui.Click(main, "tlbSettings");
            Assert.Equal(2, Ui.Get<NumericUpDown>(main, "levelCountURL").Value);
            Assert.True(Ui.Get<CheckBox>(main, "chkDuplicateEmailsURL").Checked);
            Ui.CloseMain(main);
            // Cleared after the main window closed, so what the checks after Crawl find can only
            // have been reloaded from the registry written by SaveKeywords.
            GlobalListsClass.BlockURL_List.Clear();
            GlobalListsClass.MustEmail_List.Clear();

            Crawl("wholewebsite_radioButton");
            Assert.Equal(new[] { "a@one.test" }, Listed());
            Assert.False(site.WasRequested("/more.html"));
            Assert.Contains("more.html", GlobalListsClass.BlockURL_List);
            Assert.Contains("w3.org", GlobalListsClass.BlockURL_List);
            Assert.Equal(new[] { "one" }, GlobalListsClass.MustEmail_List);
        }

        [Fact]
        public void AutosaveWritesItsFileDuringACrawlOfARegisteredCopy()
        {
            string folder = Path.Combine(Path.GetTempPath(), "autosave-test");
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            GlobalVariables.IsRegistered = true;
            SettingForm.autoSave = true;
            // 0 is below numInterval's minimum, so it is set here directly, not through the
            // dialog.
            SettingForm.timeCounter = 0;
            SettingForm.location = folder;

            Crawl("wholewebsite_radioButton", "/autosave.html");

            string[] files = Directory.GetFiles(folder, "autoSave*.csv");
            Assert.Single(files);
            // Only x and y are expected, so the file must be written before z from slow.html is
            // listed.
            Assert.Equal(new[] { "x@one.test", "y@two.test" }, File.ReadAllLines(files[0]));

            // A second search into an emptied list writes its own file from the first row.
            Ui.Answers.Enqueue(DialogResult.Yes);
            Ui.Click(main, "tlbSearchEmails");
            Assert.True(Ui.WaitFor(() => !Ui.Get<Thread>(main, "MainThread").IsAlive));
            // Exactly one file other than the first must exist. It holds x and y again because Yes
            // emptied the list first.
            string second = Directory.GetFiles(folder, "autoSave*.csv").Single(f => f != files[0]);
            Assert.Equal(new[] { "x@one.test", "y@two.test" }, File.ReadAllLines(second));
        }

        [Fact]
        public void ChoosingALanguageStoresItAndTheNextWindowsUseIt()
        {
            main = Ui.OpenMain();
            Ui.Answers.Enqueue(DialogResult.Yes);
            Ui.Answers.Enqueue(DialogResult.No);
            Ui.Click(main, "tlbFr");

            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Ui.ProductKey))
                Assert.Equal("fr", key.GetValue("defLang"));
            MainForm french = new MainForm();
            Assert.Equal("Rechercher", Ui.Get<ToolStripButton>(french, "tlbSearchEmails").Text);
            Assert.Equal("Oui", french.lstAlertBox.Items[43]);
            french.Dispose();
        }

        [Fact]
        public void AboutUpdateAndQuitAnswerAndQuitNoKeepsTheWindow()
        {
            main = Ui.OpenMain();
            string about = null;
            Ui.Dialogs.Enqueue(f => { about = Ui.Get<Label>(f, "labelProductName").Text + " " + Ui.Get<Label>(f, "labelVersion").Text; Ui.Click(f, "okButton"); });
            Ui.Click(main, "tlbAbout");
            Ui.Click(main, "tlbHelp");
            Ui.Click(main, "tlbCheckUpdate");
            Ui.Click(main, "tlbQuit");

            // Only two boxes are expected: the failed update fetch and the quit question.
            // tlbAbout's own dialog and tlbHelp add none, and quitting without a Yes leaves the
            // window shown and IsBusy false.
            Assert.Equal("Website Emails Extractor Version 1.0.0.0", about);
            Assert.Equal(new[] { "No update information could be fetched. Please try again later.",
                "Do you want to close the program now? A new interface language is used from the next start." }, Ui.TakeBoxes());
            Assert.True(main.Visible);
            Assert.False(GlobalVariables.IsBusy);
        }
    }
}
