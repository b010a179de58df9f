using System.Windows.Forms;
namespace Website_Emails_Extractor
{
    // SCAFFOLD: replaced by the Settings dialog.
    public class SettingForm : Form { internal static bool autoSave; internal static int timeCounter = 60; internal static string location = ""; }
}
