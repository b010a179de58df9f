using System.Windows.Forms;
namespace Website_Emails_Extractor
{
    // SCAFFOLD: replaced by the About box.
    public class AboutBox1 : Form { }
}
