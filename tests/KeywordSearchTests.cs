/*
 * Runs the keyword search tab end to end. Each test writes a search engine entry into the current
 * user's registry whose base URL points at a local site. It then opens the main window on the
 * second e-mails tab and drives it by setting private controls and clicking. The engine's result
 * page links to two pages on the same host, so a depth-2 crawl from the results also reaches a
 * page that a result page links to. FreshState must run before the engine key is written, because
 * it deletes the whole sengines tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Website_Emails_Extractor.Tests
{
    /// <summary>E-mail search from keywords, through an engine entry that points at a local site.</summary>
    public class KeywordSearchTests : IDisposable
    {
        /// <summary>
        /// LocalSite looks pages up by path alone, so every search query gets the same result page.
        /// shop.html links relatively to about.html, which the test expects to resolve under
        /// /shoes/.
        /// </summary>
        static readonly Dictionary<string, string> Pages = new Dictionary<string, string>
        {
            { "/search", "<html><body><a href=\"http://127.0.0.2/shoes/shop.html\">Shoe shop</a>" +
                "<a href=\"http://127.0.0.2/hats.html\">Hats</a></body></html>" },
            { "/shoes/shop.html", "<html><body>owner@shoes.test <a href=\"about.html\">about</a></body></html>" },
            { "/shoes/about.html", "<html><body>about@shoes.test</body></html>" },
            { "/hats.html", "<html><body>hat@hats.test</body></html>" },
        };

        readonly LocalSite site = new LocalSite(Pages);
        readonly MainForm form;

        public KeywordSearchTests()
        {
            Ui.FreshState();
            // s0 is the prefix the keyword is appended to, and s1 to s5 are page suffixes. The
            // test expects exactly these five result pages to be requested for each keyword.
            RegistryKey engine = Registry.CurrentUser.CreateSubKey(@"Software\sengines\1.Local");
            engine.SetValue("s0", LocalSite.Root + "/search?q=");
            for (int i = 1; i <= 5; i++)
                engine.SetValue("s" + i, "&page=" + i);
            engine.Close();
            form = Ui.OpenMain();
            // Selects the second tab, where the keyword controls sit.
            Ui.Get<TabControl>(form, "tabEmails").SelectedIndex = 1;
        }

        public void Dispose()
        {
            Ui.CloseMain(form);
            site.Dispose();
        }

        [Fact]
        public void KeywordSearchCrawlsTheEngineResultsToTheDepth()
        {
            // Two keywords separated by a semicolon; the space in the first is expected to be sent
            // as '+' in the query.
            Ui.Get<TextBox>(form, "txtKeyWords").Text = "red shoes; hats";
            Ui.Get<NumericUpDown>(form, "levelCountSE").Value = 2;
            Ui.Click(form, "tlbSearchEmails");
            // The crawl runs on the form's MainThread. Waiting on IsAlive while pumping lets its
            // window updates through, and the extra pump flushes updates queued just before it
            // ended.
            Assert.True(Ui.WaitFor(() => !Ui.Get<Thread>(form, "MainThread").IsAlive), "the search did not end");
            Ui.Pump(200);

            for (int page = 1; page <= 5; page++)
            {
                Assert.True(site.WasRequested("/search?q=red+shoes&page=" + page));
                Assert.True(site.WasRequested("/search?q=hats&page=" + page));
            }
            Dictionary<string, string> emails = Ui.Get<ListView>(form, "emailsAdd_listView").Items.Cast<ListViewItem>()
                .ToDictionary(i => i.SubItems[1].Text, i => i.SubItems[2].Text);
            Assert.Equal(LocalSite.Root + "/shoes/shop.html", emails["owner@shoes.test"]);
            Assert.Equal(LocalSite.Root + "/shoes/about.html", emails["about@shoes.test"]);
            Assert.Equal(LocalSite.Root + "/hats.html", emails["hat@hats.test"]);
            Assert.True(Ui.Get<ToolStripButton>(form, "tlbSearchEmails").Enabled);
        }

        [Fact]
        public void SearchNeedsAnEngineAndAKeyword()
        {
            ListView engines = Ui.Get<ListView>(form, "lstSearchEngines");
            Assert.Single(engines.CheckedItems);
            // The first click has one engine checked but no keyword, giving the keyword message.
            // The engine is then unchecked and a keyword given, giving the engine message.
            Ui.Click(form, "tlbSearchEmails");
            engines.Items[0].Checked = false;
            Ui.Get<TextBox>(form, "txtKeyWords").Text = "shoes";
            Ui.Click(form, "tlbSearchEmails");

            Assert.Equal(new[] { "Please enter at least one keyword.", "Please select at least one search engine." }, Ui.TakeBoxes());
            // Null shows that neither click started a crawl thread.
            Assert.Null(Ui.Get<Thread>(form, "MainThread"));
        }

        [Fact]
        public void AddingKeywordsSplitsAndDropsRepeats()
        {
            // Mixed ';' and ',' separators, runs of spaces and an empty trailing piece. The
            // expected result is trimmed keywords with inner spaces collapsed, empty pieces
            // dropped, and each repeat kept once, also across the two clicks.
            Ui.Get<TextBox>(form, "txtKeyWords").Text = "shoes;  red   hats , shoes;";
            Ui.Click(form, "btnAddKeywords");
            Ui.Get<TextBox>(form, "txtKeyWords").Text = "hats,red hats";
            Ui.Click(form, "btnAddKeywords");

            Assert.Equal(new[] { "shoes", "red hats", "hats" },
                Ui.Get<ListView>(form, "lstKeyWords").Items.Cast<ListViewItem>().Select(i => i.Text));
        }
    }
}
