using System.Windows.Forms;
namespace Website_Emails_Extractor
{
    // SCAFFOLD: replaced by the splash screen.
    public class SplashScreen1 : Form { }
}
