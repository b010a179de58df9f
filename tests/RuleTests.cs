/*
 * Calls MainForm's private checks directly by reflection, on a form that is created but never
 * shown. The tests cover URL filtering against the global block, must and extension lists, e-mail
 * filtering, link extraction and joining, domain trimming, the licence value cipher and
 * message-box captions. The constructor clears the three URL lists after FreshState, so each test
 * starts from empty lists; xUnit makes a new instance for every test. Each assertion pins an
 * expected result as a worked example.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Website_Emails_Extractor.Tests
{
    /// <summary>The rules the jobs rest on: URL and e-mail checks, link joining, licence values, captions.</summary>
    public class RuleTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so the form exists before FreshState
        /// resets the shared state.
        /// </summary>
        readonly MainForm form = new MainForm();

        public RuleTests()
        {
            Ui.FreshState();
            GlobalListsClass.BlockURL_List.Clear();
            GlobalListsClass.MustURL_List.Clear();
            GlobalListsClass.Extension_List.Clear();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// IsURLValid takes its URL by ref. Reflection writes the changed value back into the args
        /// array, so it is copied out after Invoke.
        /// </summary>
        bool UrlValid(ref string url)
        {
            object[] args = { url };
            // Invoked directly rather than through Ui.Call, so an exception thrown inside arrives
            // wrapped in TargetInvocationException.
            bool valid = (bool)typeof(MainForm).GetMethod("IsURLValid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
            url = (string)args[0];
            return valid;
        }

        bool UrlValid(string url)
        {
            return UrlValid(ref url);
        }

        [Fact]
        public void IsURLValidAppliesTheBlockMustAndExtensionLists()
        {
            GlobalListsClass.BlockURL_List.Add("w3.org");
            GlobalListsClass.Extension_List.AddRange(new[] { ".htm", ".php" });
            // With an extension list set, the expected rules are these. A trailing slash is
            // trimmed, paths without an extension and bare hosts pass, and .html passes with .htm
            // listed, while .pdf fails.
            string folder = "http://a.test/dir/";

            // Rejected by the w3.org block entry even though .htm is an allowed extension.
            Assert.False(UrlValid("http://www.w3.org/page.htm"));
            Assert.True(UrlValid(ref folder));
            Assert.Equal("http://a.test/dir", folder);
            Assert.True(UrlValid("http://a.test/dir/page"));
            Assert.True(UrlValid("http://a.test/page.html"));
            Assert.True(UrlValid("http://a.test"));
            Assert.False(UrlValid("http://a.test/file.pdf"));

            // Once a must word is set, a URL without it fails even with an allowed extension.
            GlobalListsClass.MustURL_List.Add("shop");
            Assert.True(UrlValid("http://a.test/shop/x.htm"));
            Assert.False(UrlValid("http://a.test/x.htm"));
        }

        [Fact]
        public void IsEmailValidBlocksAnyBlockWordAndNeedsOneMustWord()
        {
            Func<string, List<string>, List<string>, bool> valid = (email, block, must) =>
                (bool)Ui.Call(form, "IsEmailValid", email, block, must);

            Assert.True(valid("a@one.test", new List<string>(), new List<string>()));
            // Any block word found in the address rejects it; here '.png' catches an image name
            // shaped like an address.
            Assert.False(valid("logo@2x.png", new List<string> { ".png", ".gif" }, new List<string>()));
            // One matching must word out of several is enough.
            Assert.True(valid("a@one.test", new List<string>(), new List<string> { "two", "one" }));
            Assert.False(valid("b@three.test", new List<string>(), new List<string> { "two", "one" }));
            // The block list wins over a matching must word.
            Assert.False(valid("a@one.test", new List<string> { "a@" }, new List<string> { "one" }));
        }

        List<string> ExtractUrls(MainForm.SearchType type)
        {
            Type extract = typeof(MainForm).GetNestedType("ExtractURL", BindingFlags.NonPublic);
            // true allows a non-public constructor.
            object worker = Activator.CreateInstance(extract, true);
            Ui.Set(worker, "frm", form);
            Ui.Set(worker, "PageDownload", "<a href=\"./a.html\">a</a> <a href=\"../b.html\">b</a> <a href=\"/c.html\">c</a>" +
                " <a href='e.php'>e</a> see d.html, http://www.site.test/x.html and http://other.test/y.html");
            Ui.Set(worker, "GlobalURL", "http://site.test/dir/page.html");
            MainForm.VarSearchType = type;
            MainForm.main_domain = "site";
            MainForm.mainUrlList.Clear();
            // The list goes in through the args array so the filled list can be read back from
            // args[0].
            object[] args = { new List<KeyValuePair<int, string>>(), 2 };
            extract.GetMethod("Extract_URLs").Invoke(worker, args);
            List<KeyValuePair<int, string>> found = (List<KeyValuePair<int, string>>)args[0];
            Assert.All(found, link => Assert.Equal(1, link.Key));
            return found.Select(link => link.Value).OrderBy(u => u).ToList();
        }

        [Fact]
        public void ExtractUrlsJoinsRelativeLinksAndKeepsTheSiteForWholeWebSite()
        {
            Assert.Equal(new[] { "http://site.test/b.html", "http://site.test/c.html", "http://site.test/dir/a.html",
                "http://site.test/dir/d.html", "http://site.test/dir/e.php", "http://www.site.test/x.html" },
                ExtractUrls(MainForm.SearchType.SameDomain));
            // With the whole-web scan type, the foreign host is kept.
            Assert.Contains("http://other.test/y.html", ExtractUrls(MainForm.SearchType.WholeWeb));
        }

        [Fact]
        public void GetDomainDropsTheSchemePathAndShortLeadingLabels()
        {
            // Expected: the scheme, the path and a leading label such as mail or www are dropped,
            // a.b.co.uk keeps its short labels, and null gives an empty string.
            Assert.Equal("example.com", Ui.Call(form, "GetDomain", "http://mail.example.com/x"));
            Assert.Equal("example.com", Ui.Call(form, "GetDomain", "http://mail.example.com"));
            Assert.Equal("shop.test", Ui.Call(form, "GetDomain", "https://www.shop.test/"));
            Assert.Equal("a.b.co.uk", Ui.Call(form, "GetDomain", "http://a.b.co.uk/"));
            Assert.Equal("", Ui.Call(form, "GetDomain", (string)null));
        }

        [Fact]
        public void LicenceValuesComeBackAndForeignTextDecryptsToNothing()
        {
            EncrypticDecryptic ed = new EncrypticDecryptic();
            // Sealing the same text from a fresh instance must give the same result, and Decrypt
            // on the same instance reverses it.
            string sealedType = ed.Encrypt("Trial");

            Assert.Equal(sealedType, new EncrypticDecryptic().Encrypt("Trial"));
            Assert.NotEqual("Trial", sealedType);
            Assert.Equal("Trial", ed.Decrypt(sealedType));
            Assert.Equal("2026-12-14", ed.Decrypt(ed.Encrypt("2026-12-14")));
            // Empty input seals to empty, and text that Encrypt did not produce decrypts to an
            // empty string instead of throwing.
            Assert.Equal("", ed.Encrypt(""));
            Assert.Equal("", ed.Decrypt("not made here"));
            Assert.Equal("", ed.Decrypt("QUJD"));
        }

        [Fact]
        public void PatchMsgBoxPutsItsCaptionsOnTheNextBoxButtons()
        {
            // The captions apply to the next box shown. With no answer queued, Ui clicks the last
            // button, so this Yes/No box returns No.
            Nobugz.PatchMsgBox("Oui", "Non");
            Assert.Equal(DialogResult.No, MessageBox.Show("?", "", MessageBoxButtons.YesNo));
            Nobugz.PatchMsgBox(new string[] { "D'accord" });
            MessageBox.Show("!");

            // Ui reads each box's button captions when it answers, after the patch has set them.
            Assert.Equal(new[] { "Oui", "Non" }, Ui.Boxes[0].Buttons);
            Assert.Equal(new[] { "D'accord" }, Ui.Boxes[1].Buttons);
        }
    }
}
