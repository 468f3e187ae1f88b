using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace dalvorix
{
    /// <summary>
    /// A drop-down list of the rows of CommandText, showing DisplayField; CurrentID is the IDField
    /// of the chosen row.
    /// </summary>
    public class DBComboBox : ComboBox
    {
        public string CommandText = "";
        public string IDField = "";
        public string DisplayField = "";
        private List<int> ids = new List<int>();
        private int currentID = 0;

        public DBComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public int CurrentID
        {
            get
            {
                if (SelectedIndex >= 0 && SelectedIndex < ids.Count)
                    return ids[SelectedIndex];
                return currentID;
            }
            set
            {
                currentID = value;
                SelectedIndex = ids.IndexOf(value);
            }
        }

        /// <summary>
        /// Reads the rows again and selects the one whose id is given.
        /// </summary>
        public void Populate(int id)
        {
            ids.Clear();
            Items.Clear();
            DataTable dt = AppGlobals.Connection.OpenTable(CommandText);
            foreach (DataRow row in dt.Rows)
            {
                ids.Add(Convert.ToInt32(row[IDField]));
                Items.Add(Convert.ToString(row[DisplayField]));
            }
            CurrentID = id;
        }
    }
}
