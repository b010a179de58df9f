using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Website_Emails_Extractor
{
    /// <summary>
    /// Puts the interface language's captions on the buttons of the next message box shown, in
    /// the order of the box's buttons: OK for one caption; Yes, No for two. The box is found
    /// among the open forms while its modal loop idles.
    /// </summary>
    static class Nobugz
    {
        static readonly DialogResult[] ButtonOrder = { DialogResult.OK, DialogResult.Yes, DialogResult.No,
            DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore, DialogResult.Cancel };
        static readonly object sync = new object();
        static string[] pending;
        static bool hooked;

        internal static void PatchMsgBox(params string[] captions)
        {
            lock (sync)
            {
                pending = captions;
                if (!hooked)
                {
                    Application.Idle += OnIdle;
                    hooked = true;
                }
            }
        }

        static void OnIdle(object sender, EventArgs e)
        {
            string[] captions;
            lock (sync)
                captions = pending;
            if (captions == null)
                return;

            Form[] forms;
            try
            {
                forms = new Form[Application.OpenForms.Count];
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
            }
            catch
            {
                return;
            }
            foreach (Form form in forms)
            {
                if (form == null || form.GetType().Name != "MessageBoxForm")
                    continue;
                lock (sync)
                {
                    if (pending != captions)
                        return;
                    pending = null;
                }
                List<Button> buttons = new List<Button>();
                foreach (Control control in form.Controls)
                    if (control is Button)
                        buttons.Add((Button)control);
                buttons.Sort((a, b) => Array.IndexOf(ButtonOrder, a.DialogResult).CompareTo(Array.IndexOf(ButtonOrder, b.DialogResult)));
                for (int i = 0; i < buttons.Count && i < captions.Length; i++)
                    buttons[i].Text = captions[i];
                return;
            }
        }
    }
}
