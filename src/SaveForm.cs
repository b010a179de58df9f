using System.Windows.Forms;
namespace Website_Emails_Extractor
{
    // SCAFFOLD: replaced by the Save dialog.
    public class SaveForm : Form { public SaveForm(ref ListView list) { } }
}
