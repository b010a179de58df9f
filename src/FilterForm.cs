using System.Windows.Forms;
namespace Website_Emails_Extractor
{
    // SCAFFOLD: replaced by the Filter dialog.
    public class FilterForm : Form { }
}
