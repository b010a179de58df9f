// STAND-IN: the vendor's licence and update web service can't be had here. This file replaces
// its client with the members the program calls. The licence server always refuses; the update
// server is never reached. See README.md, "Stand-ins".
using System.Diagnostics;
using System.Windows.Forms;

namespace Website_Emails_Extractor
{
    static class WebFunctionClass
    {
        const string Refused = "0 The licence server refused the request.";

        internal static string Register(string code, string name, string email, string contact, string country)
        {
            return Refused;
        }

        internal static string RegisterLater(string name, string email, string contact, string country)
        {
            return Refused;
        }

        internal static string RegistrationCheck(string code)
        {
            return "Unable to authenticate the activation code.";
        }

        internal static string De_Register(string code)
        {
            return "The licence server refused to deactivate this copy.";
        }

        internal static void URLOPEN(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch
            {
            }
        }

        internal static void updateAvailable(bool show)
        {
            if (!show)
                return;
            MainForm MF = new MainForm();
            Nobugz.PatchMsgBox(new string[] { MF.lstAlertBox.Items[42].ToString() });
            MessageBox.Show(MF.lstAlertSys.Items[1].ToString(), MF.lstAlertSys.Items[2].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
