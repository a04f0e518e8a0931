using System.Windows.Forms;

namespace Ber
{
    /// <summary>The base of the program's windows.</summary>
    public partial class OsForm : Form
    {
        protected ErrorProvider errorProviderAll = new ErrorProvider();
    }
}
