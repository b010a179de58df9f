/*
 * Keeps the process-wide keyword lists that filter URLs and emails, and moves them between the
 * current user's registry and the UI. Each category's keywords live in a single 'keywords' value
 * under its own subkey. KeywordsInList splits those values into the static lists, and SaveKeywords
 * rebuilds the lists from edited text and writes them back through the four-argument
 * SetBlockedData. The parameterless SetBlockedData only seeds subkeys that are missing.
 * FillSearchEngines separately seeds and lists the search engine entries kept under
 * Software\\sengines.
 */
using Microsoft.Win32;

using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace Website_Emails_Extractor
{
    class GlobalListsClass
    {
        /// <summary>
        /// Each reload clears and refills this same list object, so any reference held elsewhere
        /// sees the new contents.
        /// </summary>
        internal static List<string> BlockURL_List = new List<string>();
        internal static List<string> BlockEmail_List = new List<string>();
        internal static List<string> MustURL_List = new List<string>();
        internal static List<string> MustEmail_List = new List<string>();
        /// <summary>
        /// Only KeywordsInList fills this list; SaveKeywords leaves it untouched.
        /// </summary>
        internal static List<string> Extension_List = new List<string>();
        internal static List<string> Temp_MustNotEmails = new List<string>();
        internal static List<string> Temp_MustEmails = new List<string>();
        internal static Dictionary<string, string> TempEmailList = new Dictionary<string, string>();
        internal static bool SearchDuplicate = false;
        /// <summary>
        /// Starts at 3 and is shared by every caller of this class.
        /// </summary>
        internal static int DiggLevel = 3;
        /// <summary>
        /// Makes sure the search engine entries exist, then shows one ListView item per subkey. If
        /// Software\\sengines is absent, it creates three subkeys. Each holds a base query address
        /// in s0 and five suffixes, s1 to s5, that differ only in a paging parameter. Existing
        /// entries are never overwritten. Any exception is swallowed, which leaves the ListView
        /// filled only as far as it got.
        /// </summary>
        internal static void FillSearchEngines(ref ListView searchengineslist)
        {
            RegistryKey regkey = Registry.CurrentUser;
            RegistryKey regkey2;
            try
            {
                // Cleared first so that a repeat call rebuilds the list instead of appending to
                // it.
                searchengineslist.Items.Clear();
                // Opened writable because the missing sengines key may have to be created beneath
                // it.
                regkey = regkey.OpenSubKey("Software", true);
                regkey2 = regkey.OpenSubKey("sengines", true);
                if (regkey2 == null)
                {
                    regkey = regkey.CreateSubKey("sengines");
                    regkey = regkey.CreateSubKey("1.Bing");
                    regkey.SetValue("s0", "http://bing.com/search?q=");
                    regkey.SetValue("s1", "&go=&filt=all&qs=n&sk=&sc=1-18&first=1&FORM=PERE");
                    regkey.SetValue("s2", "&go=&filt=all&qs=n&sk=&sc=1-18&first=11&FORM=PERE");
                    regkey.SetValue("s3", "&go=&filt=all&qs=n&sk=&sc=1-18&first=23&FORM=PERE1");
                    regkey.SetValue("s4", "&go=&filt=all&qs=n&sk=&sc=1-18&first=35&FORM=PERE2");
                    regkey.SetValue("s5", "&go=&filt=all&qs=n&sk=&sc=1-18&first=47&FORM=PERE3");
                    // regkey is reused as the handle to each newly created subkey, so it is closed
                    // and Software\\sengines is reopened before the next subkey is created.
                    regkey.Close();
                    regkey = Registry.CurrentUser;
                    regkey = regkey.OpenSubKey("Software\\sengines", true);
                    regkey = regkey.CreateSubKey("2.Yahoo");
                    regkey.SetValue("s0", "http://search.yahoo.com/search?p=");
                    regkey.SetValue("s1", "&ei=UTF-8&fr=yfp-t-704&xargs=0&pstart=1&b=1");
                    regkey.SetValue("s2", "&ei=UTF-8&fr=yfp-t-704&xargs=0&pstart=1&b=11");
                    regkey.SetValue("s3", "&ei=UTF-8&fr=yfp-t-704&xargs=0&pstart=1&b=21");
                    regkey.SetValue("s4", "&ei=UTF-8&fr=yfp-t-704&xargs=0&pstart=1&b=31");
                    regkey.SetValue("s5", "&ei=UTF-8&fr=yfp-t-704&xargs=0&pstart=1&b=41");
                    regkey.Close();
                    regkey = Registry.CurrentUser;
                    regkey = regkey.OpenSubKey("Software\\sengines", true);
                    regkey = regkey.CreateSubKey("3.Google");
                    regkey.SetValue("s0", "http://ask.com/web?q=");
                    regkey.SetValue("s1", "&qsrc=0&o=0&l=dir&qid=385FBC941DC477A26B9436C4EDA44CFB&page=1&jss=");
                    regkey.SetValue("s2", "&qsrc=0&o=0&l=dir&qid=385FBC941DC477A26B9436C4EDA44CFB&page=2&jss=");
                    regkey.SetValue("s3", "&qsrc=0&o=0&l=dir&qid=385FBC941DC477A26B9436C4EDA44CFB&page=3&jss=");
                    regkey.SetValue("s4", "&qsrc=0&o=0&l=dir&qid=385FBC941DC477A26B9436C4EDA44CFB&page=4&jss=");
                    regkey.SetValue("s5", "&qsrc=0&o=0&l=dir&qid=385FBC941DC477A26B9436C4EDA44CFB&page=5&jss=");
                }
                else
                    regkey2.Close();
                // At this point regkey is either Software or the last created subkey. It is closed
                // before the parent is reopened read-only for listing.
                regkey.Close();
                regkey = Registry.CurrentUser;
                regkey = regkey.OpenSubKey("Software\\sengines");
                string[] subkeynames = regkey.GetSubKeyNames();
                regkey.Close();
                int icount = 0;
                foreach (string subkeyname in subkeynames)
                {
                    // Items are keyed by subkey name, so a name already present is skipped, and
                    // icount counts only the items actually added.
                    if (!searchengineslist.Items.ContainsKey(subkeyname))
                    {
                        searchengineslist.Items.Add(subkeyname, subkeyname + " Search", 0);
                        icount++;
                        // icount is 1, 2 and 3 for the first three items added, so exactly those
                        // start checked. A fourth or later engine is listed unchecked.
                        if (icount < 4)
                            searchengineslist.Items[searchengineslist.Items.Count - 1].Checked = true;
                    }
                }
                subkeynames = null;
            }
            catch { }
            finally
            {
                if (regkey != null)
                    regkey.Close();
                regkey = null;
            }

        }
        /// <summary>
        /// Reloads the five lists from the key returned by GlobalRegistry.OpenRegistry, and does
        /// nothing if that key is null. For each subkey that exists, the 'keywords' value is split,
        /// and the matching list is cleared and refilled in stored order. A missing value gives an
        /// empty list, while a missing subkey leaves its list unchanged. Duplicates in the stored
        /// string are kept. For example, 'w3c.org, w3.org' becomes the two entries 'w3c.org' and
        /// 'w3.org'.
        /// </summary>
        internal static void KeywordsInList()
        {
            RegistryKey regkey = GlobalRegistry.OpenRegistry();
            if (regkey != null)
            {
                RegistryKey regkey2;
                string[] Lines;
                // Splits on newlines, tabs, spaces and commas. RemoveEmptyEntries drops the blanks
                // left between adjacent separators, such as the comma and space in ', '.
                string[] delim = new string[] { "\n", "\r", "\r\n", "\t", " ", "," };
                //Blocked emails keywords
                regkey2 = regkey.OpenSubKey("BlockedEmails");
                if (regkey2 != null)
                {
                    Lines = regkey2.GetValue("keywords", "").ToString().Split(delim, StringSplitOptions.RemoveEmptyEntries);
                    BlockEmail_List.Clear();
                    foreach (string Line in Lines)
                    {
                        BlockEmail_List.Add(Line);
                    }
                    regkey2.Close();
                }

                //Blocked URLs keywords
                regkey2 = regkey.OpenSubKey("BlockedURLs");
                if (regkey2 != null)
                {
                    Lines = regkey2.GetValue("keywords", "").ToString().Split(delim, StringSplitOptions.RemoveEmptyEntries);
                    BlockURL_List.Clear();
                    foreach (string Line in Lines)
                    {
                        BlockURL_List.Add(Line);
                    }
                    regkey2.Close();
                }

                //Must have URLs keywords
                regkey2 = regkey.OpenSubKey("MustINURLs");
                if (regkey2 != null)
                {
                    Lines = regkey2.GetValue("keywords", "").ToString().Split(delim, StringSplitOptions.RemoveEmptyEntries);
                    MustURL_List.Clear();
                    foreach (string Line in Lines)
                    {
                        MustURL_List.Add(Line);
                    }
                    regkey2.Close();
                }

                //Must have emails keywords
                regkey2 = regkey.OpenSubKey("MustINEmails");
                if (regkey2 != null)
                {
                    Lines = regkey2.GetValue("keywords", "").ToString().Split(delim, StringSplitOptions.RemoveEmptyEntries);
                    MustEmail_List.Clear();
                    foreach (string Line in Lines)
                    {
                        MustEmail_List.Add(Line);
                    }
                    regkey2.Close();
                }

                //Extensions
                regkey2 = regkey.OpenSubKey("Extensions");
                if (regkey2 != null)
                {
                    Lines = regkey2.GetValue("keywords", "").ToString().Split(delim, StringSplitOptions.RemoveEmptyEntries);
                    Extension_List.Clear();
                    foreach (string Line in Lines)
                    {
                        Extension_List.Add(Line);
                    }
                    regkey2.Close();
                }

                regkey.Close();
            }

        }
        /// <summary>
        /// Rebuilds the four filter lists from edited text and saves them. Each input is split on
        /// the same separators that KeywordsInList uses. Repeated keywords are dropped by exact,
        /// case-sensitive comparison. The remaining keywords are joined into a string with a space
        /// after each one. For example, 'a,b a' gives the list a, b and the stored string 'a b '.
        /// Extension_List is not touched.
        /// </summary>
        internal static void SaveKeywords(string mustnotINURLs, string mustINURLs, string mustnotINEmails, string mustINEmails)
        {
            string[] lines;
            string[] delim = new string[] { "\n", "\r", "\r\n", "\t", " ", "," };

            // All four lists are cleared first because the Contains checks below use them to spot
            // repeats within the new input.
            BlockEmail_List.Clear();
            BlockURL_List.Clear();
            MustURL_List.Clear();
            MustEmail_List.Clear();

            //not test keywords
            lines = mustnotINURLs.Split(delim, StringSplitOptions.RemoveEmptyEntries);
            // The parameter is reused to collect the de-duplicated text that is written back.
            mustnotINURLs = "";
            foreach (string Line in lines)
            {
                if (!BlockURL_List.Contains(Line))
                {
                    mustnotINURLs += Line + " ";
                    BlockURL_List.Add(Line);
                }
            }

            lines = mustnotINEmails.Split(delim, StringSplitOptions.RemoveEmptyEntries);
            mustnotINEmails = "";
            foreach (string Line in lines)
            {
                if (!BlockEmail_List.Contains(Line))
                {
                    mustnotINEmails += Line + " ";
                    BlockEmail_List.Add(Line);
                }
            }

            //test keywords
            lines = mustINURLs.Split(delim, StringSplitOptions.RemoveEmptyEntries);
            mustINURLs = "";
            foreach (string Line in lines)
            {
                if (!MustURL_List.Contains(Line))
                {
                    mustINURLs += Line + " ";
                    MustURL_List.Add(Line);
                }
            }

            lines = mustINEmails.Split(delim, StringSplitOptions.RemoveEmptyEntries);
            mustINEmails = "";
            foreach (string Line in lines)
            {
                if (!MustEmail_List.Contains(Line))
                {
                    mustINEmails += Line + " ";
                    MustEmail_List.Add(Line);
                }
            }
            // Writes the cleaned strings rather than the raw input, so the registry matches the
            // lists just built.
            SetBlockedData(mustnotINURLs, mustINURLs, mustnotINEmails, mustINEmails);
        }
        /// <summary>
        /// Creates any of the five keyword subkeys that are missing, each with a default keyword
        /// string. Existing subkeys keep their values, so calling this again does not reset user
        /// edits. Each subkey is handled in its own try block, so an exception on one does not stop
        /// the others. The two MustIN subkeys start empty, which loads as empty lists.
        /// </summary>
        internal static void SetBlockedData()
        {
            RegistryKey regkey = GlobalRegistry.OpenRegistry();
            RegistryKey regkey2 = null;
            if (regkey != null)
            {
                try
                {
                    try
                    {
                        regkey2 = regkey.OpenSubKey("BlockedURLs", true);
                        if (regkey2 == null)
                        {
                            regkey2 = regkey.CreateSubKey("BlockedURLs");
                            // Default values are separated by spaces, the same format that
                            // SaveKeywords writes and KeywordsInList splits.
                            regkey2.SetValue("keywords", "w3c.org w3.org");
                        }
                        regkey2.Close();
                    }
                    catch { }
                    try
                    {
                        regkey2 = regkey.OpenSubKey("BlockedEmails", true);
                        if (regkey2 == null)
                        {
                            regkey2 = regkey.CreateSubKey("BlockedEmails");
                            regkey2.SetValue("keywords", ".png .bmp .exe .zip .rar .ico .jpg .gif");
                        }
                        regkey2.Close();
                    }
                    catch { }

                    try
                    {
                        regkey2 = regkey.OpenSubKey("MustINURLs", true);
                        if (regkey2 == null)
                        {
                            regkey2 = regkey.CreateSubKey("MustINURLs");
                            regkey2.SetValue("keywords", "");
                        }
                        regkey2.Close();
                    }
                    catch { }
                    try
                    {
                        regkey2 = regkey.OpenSubKey("MustINEmails", true);
                        if (regkey2 == null)
                        {
                            regkey2 = regkey.CreateSubKey("MustINEmails");
                            regkey2.SetValue("keywords", "");
                        }
                        regkey2.Close();
                    }
                    catch { }
                    try
                    {
                        regkey2 = regkey.OpenSubKey("Extensions", true);
                        if (regkey2 == null)
                        {
                            regkey2 = regkey.CreateSubKey("Extensions");
                            regkey2.SetValue("keywords", ".htm .html .asp .aspx .php .xml .jsp .shtm .shtml .phtm .phtml .cms .txt .mhtm .mhtml .log");
                        }
                    }
                    finally
                    {
                        regkey2.Close();
                        regkey.Close();
                    }
                }
                finally
                {
                    if (regkey != null)
                        regkey.Close();
                }
            }
        }
        /// <summary>
        /// Overwrites the 'keywords' value in the four filter subkeys and creates any that are
        /// missing; Extensions is left alone. Each write is guarded separately, so one failing
        /// subkey does not stop the others from being written. It does not touch the in-memory
        /// lists, so other callers need KeywordsInList to load the change.
        /// </summary>
        internal static void SetBlockedData(string mustnotINURLs, string mustINURLs, string mustnotINEmails, string mustINEmails)
        {
            RegistryKey regkey = GlobalRegistry.OpenRegistry();
            RegistryKey regkey2;
            if (regkey != null)
            {
                //not test keywords
                try
                {
                    regkey2 = regkey.OpenSubKey("BlockedURLs", true);
                    if (regkey2 == null)
                        regkey2 = regkey.CreateSubKey("BlockedURLs");
                    regkey2.SetValue("keywords", mustnotINURLs);
                    regkey2.Close();
                }
                catch { }
                try
                {
                    regkey2 = regkey.OpenSubKey("BlockedEmails", true);
                    if (regkey2 == null)
                        regkey2 = regkey.CreateSubKey("BlockedEmails");
                    regkey2.SetValue("keywords", mustnotINEmails);
                    regkey2.Close();
                }
                catch { }

                //test keywords
                try
                {
                    regkey2 = regkey.OpenSubKey("MustINURLs", true);
                    if (regkey2 == null)
                        regkey2 = regkey.CreateSubKey("MustINURLs");
                    regkey2.SetValue("keywords", mustINURLs);
                    regkey2.Close();
                }
                catch { }
                try
                {
                    regkey2 = regkey.OpenSubKey("MustINEmails", true);
                    if (regkey2 == null)
                        regkey2 = regkey.CreateSubKey("MustINEmails");
                    regkey2.SetValue("keywords", mustINEmails);
                    regkey2.Close();
                }
                catch { }

                regkey.Close();
            }
        }
    }
}
