/*
 * Runs URL-list searches through the main window against a LocalSite whose pages form a small link
 * tree. Index links to page2, sub/page3 and abs on the local host and to a foreign host, and page3
 * links down to sub/deep/page4. Search adds a start URL, picks the scan-type radio button and
 * depth, clicks search and waits for MainThread to finish; Emails and Scanned then read the result
 * grids. The tests check which pages each scan type and depth fetches, the stop path, adding and
 * importing URLs, and the guard against a second job.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Website_Emails_Extractor.Tests
{
    /// <summary>E-mail search from a list of URLs, through the main window, against a local site.</summary>
    public class UrlSearchTests : IDisposable
    {
        /// <summary>
        /// Relative links (page2.html, ./sub/page3.html, deep/page4.html, ../page2.html) exercise
        /// link joining; other.test is not served by this site, so only its listing is checked.
        /// </summary>
        static readonly Dictionary<string, string> Pages = new Dictionary<string, string>
        {
            { "/index.html", "<html><body>Write to info@one.test or SALES@one.test." +
                "<a href=\"page2.html\">2</a> <a href=\"./sub/page3.html\">3</a>" +
                "<a href=\"http://127.0.0.2/abs.html\">abs</a> <a href=\"http://other.test/away.html\">away</a></body></html>" },
            { "/page2.html", "<html><body>bob@two.test <a href=\"/index.html\">home</a></body></html>" },
            { "/sub/page3.html", "<html><body>carol@three.test <a href=\"deep/page4.html\">4</a> <a href=\"../page2.html\">2</a></body></html>" },
            { "/sub/deep/page4.html", "<html><body>dave@four.test</body></html>" },
            { "/abs.html", "<html><body>abs@five.test</body></html>" },
            { "/slow.html", "<html><body>slow@six.test</body></html>" },
        };

        readonly LocalSite site = new LocalSite(Pages);
        readonly MainForm form;

        public UrlSearchTests()
        {
            Ui.FreshState();
            form = Ui.OpenMain();
        }

        public void Dispose()
        {
            Ui.CloseMain(form);
            site.Dispose();
        }

        /// <summary>
        /// Typing into URL_textBox and clicking the menu item is how URLs enter urls_listBox.
        /// </summary>
        void AddUrl(string text)
        {
            Ui.Get<TextBox>(form, "URL_textBox").Text = text;
            Ui.Click(form, "addURLToListToolStripMenuItem");
        }

        /// <summary>
        /// type is the field name of a scan-type radio button, and depth goes into levelCountURL.
        /// </summary>
        void Search(string type, int depth, string url)
        {
            AddUrl(url);
            Ui.Get<RadioButton>(form, type).Checked = true;
            Ui.Get<NumericUpDown>(form, "levelCountURL").Value = depth;
            Ui.Click(form, "tlbSearchEmails");
            // Returns only once the crawl thread has exited; the extra pump flushes list updates
            // it posted.
            Assert.True(Ui.WaitFor(() => !Ui.Get<Thread>(form, "MainThread").IsAlive), "the search did not end");
            Ui.Pump(200);
        }

        Dictionary<string, string> Emails()
        {
            // Column 1 is the address and column 2 the page it came from; ToDictionary throws on a
            // duplicate address.
            return Ui.Get<ListView>(form, "emailsAdd_listView").Items.Cast<ListViewItem>()
                .ToDictionary(i => i.SubItems[1].Text, i => i.SubItems[2].Text);
        }

        List<string> Scanned()
        {
            // Column 1 of each row in the scanned-URL grid.
            return Ui.Get<ListView>(form, "lstURLsList").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
        }

        [Fact]
        public void SameWebPageReadsOnlyTheListedPage()
        {
            Search("samewebpage_radioButton", 3, LocalSite.Root + "/index.html");

            Assert.Equal(new Dictionary<string, string> {
                { "info@one.test", LocalSite.Root + "/index.html" }, { "sales@one.test", LocalSite.Root + "/index.html" } }, Emails());
            // Requests is compared exactly, so any second fetch fails the test.
            Assert.Equal(new[] { "/index.html" }, site.Requests);

            // Search while another job runs: the results and counters stay.
            GlobalVariables.IsBusy = true;
            // With IsBusy forced on, the click should only show the busy message and leave the
            // earlier scan list and counter alone. IsBusy is cleared straight after so CloseMain
            // does not wait.
            Ui.Click(form, "tlbSearchEmails");
            GlobalVariables.IsBusy = false;
            Assert.Equal(new[] { LocalSite.Root + "/index.html" }, Scanned());
            Assert.Equal("1", Ui.Get<ToolStripStatusLabel>(form, "urlscan_label").Text);
            Assert.Equal(new[] { "A process is running. Please wait until it has finished." }, Ui.TakeBoxes());
        }

        [Fact]
        public void WholeWebSiteFollowsRelativeAndAbsoluteLinksToTheDepthOnItsHost()
        {
            // Depth 1 reaches the same-host pages linked from index (page2, sub/page3, abs) but
            // not page4, two links down; the foreign link is not even listed.
            Search("wholewebsite_radioButton", 1, LocalSite.Root + "/index.html");

            Dictionary<string, string> emails = Emails();
            Assert.Equal(LocalSite.Root + "/page2.html", emails["bob@two.test"]);
            Assert.Equal(LocalSite.Root + "/sub/page3.html", emails["carol@three.test"]);
            Assert.Equal(LocalSite.Root + "/abs.html", emails["abs@five.test"]);
            Assert.False(emails.ContainsKey("dave@four.test"));
            Assert.False(site.WasRequested("/sub/deep/page4.html"));
            Assert.DoesNotContain("http://other.test/away.html", Scanned());
            // The scanned counter equals the rows listed, and the queue counter is back to zero
            // once the crawl ends.
            Assert.Equal(Scanned().Count.ToString(), Ui.Get<ToolStripStatusLabel>(form, "urlscan_label").Text);
            Assert.Equal("0", Ui.Get<ToolStripStatusLabel>(form, "urlinQ_label").Text);
        }

        [Fact]
        public void WholeWebGoesDeeperAndToOtherHosts()
        {
            // Depth 2 reaches page4 through sub/page3, and the whole-web scan type lists the
            // foreign link.
            Search("wholeweb_radioButton", 2, LocalSite.Root + "/index.html");

            Assert.Equal(LocalSite.Root + "/sub/deep/page4.html", Emails()["dave@four.test"]);
            Assert.Contains("http://other.test/away.html", Scanned());
            // Items[...] finds the row by its key, which is expected to be the address; column 3
            // is expected to read 2.
            Assert.Equal("2", Ui.Get<ListView>(form, "emailsAdd_listView").Items["info@one.test"].SubItems[3].Text);
        }

        [Fact]
        public void StopEndsTheCrawlAndTheWindowIsIdleAgain()
        {
            // /slow pages answer after four seconds, so the crawl is still waiting when stop is
            // clicked.
            AddUrl(LocalSite.Root + "/slow.html");
            Ui.Click(form, "tlbSearchEmails");
            Assert.True(Ui.WaitFor(() => site.WasRequested("/slow.html")));
            // Queued before the click so the stop question gets Yes; the default answer No would
            // keep the search going.
            Ui.Answers.Enqueue(DialogResult.Yes);
            Ui.Click(form, "stop_button");

            // Three seconds is shorter than the slow page's delay, so the thread must end without
            // waiting for that response.
            Assert.True(Ui.WaitFor(() => !Ui.Get<Thread>(form, "MainThread").IsAlive, 3000), "stop did not end the crawl");
            Ui.Pump(100);
            Assert.False(GlobalVariables.IsBusy);
            Assert.True(Ui.Get<ToolStripButton>(form, "tlbSearchEmails").Enabled);
            Assert.False(Ui.Get<Panel>(form, "searching_panel").Visible);
            Assert.Equal(new[] { "Do you want to stop the search?" }, Ui.TakeBoxes());
        }

        [Fact]
        public void AddingUrlsKeepsValidNewOnes()
        {
            AddUrl("www.one.test, http://two.test/a.html  nonsense");
            AddUrl("http://two.test/a.html");
            AddUrl("nonsense");

            Assert.Equal(new[] { "http://www.one.test", "http://two.test/a.html" },
                Ui.Get<ListView>(form, "urls_listBox").Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(2, Ui.TakeBoxes().Count(t => t.StartsWith("No valid URL was found")));
            // After the last add, the text box still holds the rejected text.
            Assert.Equal("nonsense", Ui.Get<TextBox>(form, "URL_textBox").Text);
        }

        [Fact]
        public void ImportReadsTheUrlsOfAFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "import-urls.csv");
            File.WriteAllText(file, "name,url\r\nOne,http://one.test/contact.html\r\nTwo,www.two.test\r\n");
            // Queued before the click so Ui fills the open-file dialog with this path.
            Ui.Files.Enqueue(file);
            Ui.Click(form, "toolStripButton1");

            Assert.Equal(new[] { "http://one.test/contact.html", "http://www.two.test" },
                Ui.Get<ListView>(form, "urls_listBox").Items.Cast<ListViewItem>().Select(i => i.Text));
        }
    }
}
