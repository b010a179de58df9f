/*
 * Harness shared by all the test classes. Reflection helpers reach private fields and methods by
 * name, and Pump and WaitFor keep the Windows message loop running on the test thread. An
 * Application.Idle handler spots each newly shown modal form and answers it: message boxes are
 * recorded in Boxes and answered from Answers, file dialogs are filled from Files, and other modal
 * forms go to the next Dialogs action. Tests must enqueue before the click that opens the window,
 * and FreshState resets the registry keys, global flags, lists and these queues. LocalSite serves
 * a fixed set of pages over HTTP and logs every request; parallel test runs are turned off because
 * all this state is static and shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Website_Emails_Extractor.Tests
{
    /// <summary>
    /// Drives the program's windows from a test: reaches private members, pumps messages, and
    /// answers the message boxes and file dialogs that the program shows (in the order queued).
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// One recorded message box: its text, its caption and its button captions in control
        /// order.
        /// </summary>
        internal class Box { internal string Text, Title; internal List<string> Buttons = new List<string>(); }

        internal static readonly List<Box> Boxes = new List<Box>();
        internal static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        internal static readonly Queue<string> Files = new Queue<string>();
        /// <summary>What to do with the next program dialog (SettingForm, BuyForm...) that opens.</summary>
        internal static readonly Queue<Action<Form>> Dialogs = new Queue<Action<Form>>();
        /// <summary>
        /// Modal forms already answered, without which every Idle event would answer the same form
        /// again; entries are never removed.
        /// </summary>
        static readonly HashSet<Form> handled = new HashSet<Form>();

        static Ui()
        {
            // Hooked once, on first use of Ui. Idle is raised on the thread pumping messages, so
            // dialogs are answered while a test pumps through Pump, WaitFor or a modal loop.
            Application.Idle += OnIdle;
        }

        internal static T Get<T>(object o, string name)
        {
            return (T)Field(o.GetType(), name).GetValue(o);
        }

        internal static void Set(object o, string name, object value)
        {
            Field(o.GetType(), name).SetValue(o, value);
        }

        static FieldInfo Field(Type t, string name)
        {
            // Walks up the base types because GetField does not return private fields declared on
            // a base class.
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                    return f;
            }
            // A wrong name fails here with its name, rather than later as a null cast.
            throw new MissingFieldException(name);
        }

        internal static object Call(object o, string name, params object[] args)
        {
            // A Type argument means a static call on that type; anything else means an instance
            // call.
            Type t = o as Type ?? o.GetType();
            MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                // GetMethod throws AmbiguousMatchException for an overloaded name.
                return m.Invoke(o is Type ? null : o, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the method's own exception so tests see its type; the stack trace is
                // reset by the rethrow.
                throw e.InnerException;
            }
        }

        internal static void Click(object o, string name)
        {
            object c = Get<object>(o, name);
            // Toolbar and menu items are ToolStripItems; anything else is cast to Button, so other
            // control types throw.
            if (c is ToolStripItem)
                ((ToolStripItem)c).PerformClick();
            else
                ((Button)c).PerformClick();
            // Pumps briefly so work queued by the click, such as a message box answered on Idle,
            // runs before the caller goes on.
            Pump(100);
        }

        internal static void Pump(int ms)
        {
            // do-while calls DoEvents at least once, even for zero milliseconds.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (DateTime.Now < end);
        }

        /// <summary>
        /// Returns false after the timeout, 30 seconds by default. The condition is checked before
        /// each pump, so one that is already true returns at once without pumping.
        /// </summary>
        internal static bool WaitFor(Func<bool> done, int ms = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>The message texts of the boxes shown since the last call.</summary>
        internal static List<string> TakeBoxes()
        {
            // Locked together with AnswerBox, the other writer.
            lock (Boxes)
            {
                List<string> texts = Boxes.ConvertAll(b => b.Text);
                Boxes.Clear();
                return texts;
            }
        }

        static void OnIdle(object sender, EventArgs e)
        {
            // Copies OpenForms first because answering can close forms and change the collection
            // during the loop.
            Form[] forms = new Form[Application.OpenForms.Count];
            ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
            foreach (Form form in forms)
            {
                string kind = form.GetType().Name;
                // Only modal forms are answered, and Add returning false skips forms seen before.
                if (!form.Modal || !handled.Add(form))
                    continue;
                Form f = form;
                // Acts after every Idle handler has run, so Nobugz has put its captions on.
                f.BeginInvoke(new MethodInvoker(delegate
                {
                    // Forms are matched by type name. Any other modal form takes the next Dialogs
                    // action, or stays open if that queue is empty.
                    if (kind == "MessageBoxForm")
                        AnswerBox(f);
                    else if (kind == "DialogForm")
                        AnswerFile(f);
                    else if (Dialogs.Count > 0)
                        Dialogs.Dequeue()(f);
                }));
            }
        }

        static void AnswerBox(Form f)
        {
            // msgbox_text is a private field of the box form, read by reflection.
            Box box = new Box { Text = Get<string>(f, "msgbox_text"), Title = f.Text };
            List<Button> buttons = new List<Button>();
            foreach (Control c in f.Controls)
                if (c is Button)
                {
                    buttons.Add((Button)c);
                    box.Buttons.Add(c.Text);
                }
            lock (Boxes)
                Boxes.Add(box);
            // The buttons stand in their usual order (OK; Yes, No): unless told, answer the last.
            DialogResult wanted = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.No;
            buttons[wanted == DialogResult.No ? buttons.Count - 1 : 0].PerformClick();
        }

        static void AnswerFile(Form f)
        {
            // With no queued path the dialog is cancelled.
            string path = Files.Count > 0 ? Files.Dequeue() : null;
            // The editable DropDown combo box is taken as the file-name field.
            foreach (Control c in f.Controls)
                if (path != null && c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                    c.Text = path;
            // Clicks Open or Save when a path was given, and Cancel otherwise; a dialog whose
            // buttons carry other captions is left open.
            foreach (Control c in f.Controls)
                if (c is Button && (path == null ? c.Text == "Cancel" : (c.Text == "Open" || c.Text == "Save")))
                    ((Button)c).PerformClick();
        }

        #region Program state
        internal static string ProductKey
        {
            // The program's own key under the current user, built from its global names.
            get { return @"Software\" + GlobalVariables.super_category + @"\" + GlobalVariables.ProductRegistryKey; }
        }

        /// <summary>A fresh user: no registry state, no lists, nothing running.</summary>
        internal static void FreshState()
        {
            // false means a missing key is not an error; the program's keys and the search engine
            // entries are both removed.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + GlobalVariables.super_category, false);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\sengines", false);
            GlobalVariables.IsBusy = GlobalVariables.StopState = GlobalVariables.PauseState = false;
            GlobalVariables.IsRegistered = GlobalVariables.EvaluateON = false;
            // Crawl settings and temporary e-mail lists are reset to fixed values so one test's
            // choices do not leak into the next.
            GlobalListsClass.DiggLevel = 3;
            GlobalListsClass.SearchDuplicate = false;
            GlobalListsClass.TempEmailList.Clear();
            GlobalListsClass.Temp_MustEmails.Clear();
            GlobalListsClass.Temp_MustNotEmails.Clear();
            SettingForm.autoSave = false;
            Answers.Clear();
            Files.Clear();
            Dialogs.Clear();
            // Discards boxes recorded by earlier tests.
            TakeBoxes();
        }

        /// <summary>The main window as BuyForm's Evaluate opens it.</summary>
        internal static MainForm OpenMain()
        {
            MainForm form = new MainForm();
            // Show rather than ShowDialog keeps control on the test thread, and the pump lets the
            // load handlers run.
            form.Show();
            Pump(200);
            return form;
        }

        /// <summary>Closes a main window without its exit question (as a restart does).</summary>
        internal static void CloseMain(MainForm form)
        {
            // Waits up to 30 seconds for a running job, then sets the private reStart flag before
            // Close.
            WaitFor(() => !GlobalVariables.IsBusy);
            Set(form, "reStart", true);
            form.Close();
            form.Dispose();
            Pump(50);
        }
        #endregion
    }

    /// <summary>
    /// A small web site on 127.0.0.2 (port 80, the only port the program's URL patterns keep),
    /// answering each path with its page; "/slow" pages answer after a few seconds.
    /// </summary>
    class LocalSite : IDisposable
    {
        internal const string Root = "http://127.0.0.2";
        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, string> pages;
        /// <summary>
        /// Path and query of every request in arrival order, locked because handlers run on pool
        /// threads.
        /// </summary>
        internal readonly List<string> Requests = new List<string>();

        internal LocalSite(Dictionary<string, string> pages)
        {
            this.pages = pages;
            // Binding port 80 with HttpListener on Windows needs administrator rights or a URL
            // reservation.
            listener.Prefixes.Add(Root + ":80/");
            listener.Start();
            // A background thread, so it never keeps the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose closes the listener, which ends the loop.
                try { context = listener.GetContext(); }
                catch { return; }
                // Each request is answered on a pool thread, so a slow page does not hold up the
                // others.
                ThreadPool.QueueUserWorkItem(delegate
                {
                    // Pages are looked up by path alone, so query strings are logged but do not
                    // change the answer.
                    string path = context.Request.Url.AbsolutePath;
                    lock (Requests)
                        Requests.Add(context.Request.Url.PathAndQuery);
                    if (path.StartsWith("/slow"))
                        Thread.Sleep(4000);
                    string page;
                    // Unknown paths get 404 with a small HTML body.
                    context.Response.StatusCode = pages.TryGetValue(path, out page) ? 200 : 404;
                    byte[] body = Encoding.UTF8.GetBytes(page ?? "<html>not found</html>");
                    context.Response.ContentType = "text/html";
                    // Write failures, such as a client that has already gone, are swallowed so the
                    // pool thread does not fault.
                    try
                    {
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                    catch { }
                });
            }
        }

        internal bool WasRequested(string pathAndQuery)
        {
            lock (Requests)
                return Requests.Contains(pathAndQuery);
        }

        public void Dispose()
        {
            // Closing the listener ends Serve.
            listener.Close();
        }
    }
}
