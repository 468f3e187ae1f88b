using System.Windows.Forms;

namespace dalvorix
{
    /// <summary>
    /// A combo box that carries the id of the record it stands for.
    /// </summary>
    public class DataComboBox : ComboBox
    {
        public int CurrentID = 0;
    }
}
