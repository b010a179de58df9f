using System;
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
                int i = 0;
                foreach (Control control in form.Controls)
                    if (control is Button && i < captions.Length)
                        control.Text = captions[i++];
                return;
            }
        }
    }
}
