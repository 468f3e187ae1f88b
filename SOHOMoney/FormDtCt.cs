using System.Windows.Forms;

namespace SOHOMoney
{
    /// <summary>
    /// The debit/credit dialog of an account. FormAccount only constructs it; debits and credits
    /// are entered through Accounts > Debit or credit an account.
    /// </summary>
    public class FormDtCt : Form
    {
    }
}
