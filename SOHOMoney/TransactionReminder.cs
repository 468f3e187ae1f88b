using System.Windows.Forms;

namespace SOHOMoney
{
	/// <summary>
	/// Summary description for TransactionReminder.
	/// </summary>
	internal class TransactionReminder
	{
	}
}
