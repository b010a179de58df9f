/*
 * Starts the application: reads the saved UI language from the registry, sets it as the UI
 * culture, and shows a splash screen. If the registry update succeeds, it opens the purchase form
 * or the main form depending on the registration check and runs the message loop. Otherwise, or on
 * any exception, it builds a MainForm only to read its alert texts and show a message box, then
 * returns.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

namespace Website_Emails_Extractor
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Microsoft.Win32.RegistryKey regKey = GlobalRegistry.OpenRegistry();
                // "defLang" falls back to "en" when the value is absent. When no key is opened,
                // DefaultLanguage keeps its current value, and the finally block closes the key
                // even if reading throws.
                try { if (regKey != null) GlobalVariables.DefaultLanguage = regKey.GetValue("defLang", "en").ToString(); }
                finally { if (regKey != null) regKey.Close(); }

                // An unknown culture name throws here and sends startup to the catch path.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(GlobalVariables.DefaultLanguage);
                SplashScreen1 theSplash = new SplashScreen1();
                theSplash.Show();
                theSplash.Update();
                if (GlobalClass.UpdateRegistry())
                {
                    GlobalVariables.IsRegistered = GlobalClass.RegistrationValidation();
                    Form Gotoform = null;
                    // Keeps the splash visible for four seconds before it is closed.
                    Thread.Sleep(4000);
                    theSplash.Close();
                    if (!GlobalVariables.IsRegistered)
                        Gotoform = new BuyForm();
                    else Gotoform = new MainForm();
                    Gotoform.Show();
                    // Run is called without a form, so closing Gotoform does not by itself end the
                    // message loop.
                    Application.Run();
                }
                else
                {
                    MainForm mf = new MainForm();
                    string[] lstItems = new string[1];
                    // Passes item 42 of lstAlertBox to the message-box patch before the box is
                    // shown.
                    lstItems[0] = mf.lstAlertBox.Items[42].ToString();
                    Nobugz.PatchMsgBox(lstItems);
                    MessageBox.Show(mf.lstAlertSys.Items[0].ToString(), mf.lstAlertSys.Items[3].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mf = null;
                }
            }
            catch (Exception)
            {
                MainForm mf = new MainForm();
                string[] lstItems = new string[1];
                lstItems[0] = mf.lstAlertBox.Items[42].ToString();
                Nobugz.PatchMsgBox(lstItems);
                MessageBox.Show(mf.lstAlertSys.Items[0].ToString(), mf.lstAlertSys.Items[3].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                mf = null;
            }
        }
    }
}
