using System;
using System.Data;
using System.Windows.Forms;

namespace dalvorix
{
    /// <summary>
    /// A grid of a meta table's browse query. getResult gives the IDField of the chosen row, or -1
    /// when no row is chosen. Unless DisableEdit was called, a double click on a row opens the edit
    /// form given to Setup on that record.
    /// </summary>
    public class DataNavigator : UserControl
    {
        private DataGridView grid = new DataGridView();
        private MetaTable metaTable;
        private Form editForm;
        private bool editEnabled = true;
        public string ParentField = "";
        public int ParentID = 0;

        public event EventHandler UserDoubleClick;

        public DataNavigator()
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            grid.CellDoubleClick += new DataGridViewCellEventHandler(grid_CellDoubleClick);
            Controls.Add(grid);
        }

        public void Setup(AbstractConnection conn, int metaid, Form form)
        {
            metaTable = AppGlobals.MetaTables.Table(metaid);
            editForm = form;
            doRefresh();
        }

        /// <summary>
        /// Reads the browse query again, keeping the selected row where it still exists. With
        /// ParentField set, only the rows whose ParentField equals ParentID are shown.
        /// </summary>
        public void doRefresh()
        {
            int id = getResult();
            DataSet ds = metaTable.getBrowseDataset();
            DataView view = ds.Tables[0].DefaultView;
            if (ParentField.Length > 0)
                view.RowFilter = ParentField + "=" + ParentID;
            grid.DataSource = view;
            selectID(id);
        }

        public void DisableEdit()
        {
            editEnabled = false;
        }

        public int getResult()
        {
            if (grid.CurrentRow == null || metaTable == null || !grid.Columns.Contains(metaTable.IDField))
                return -1;
            return Convert.ToInt32(grid.CurrentRow.Cells[metaTable.IDField].Value);
        }

        /// <summary>
        /// Selects the row chosen the last time this meta table was looked up.
        /// </summary>
        public void gotoCurrentID()
        {
            selectID(metaTable.PreviousID);
        }

        private void selectID(int id)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (Convert.ToInt32(row.Cells[metaTable.IDField].Value) == id)
                {
                    grid.CurrentCell = row.Cells[metaTable.IDField];
                    return;
                }
            }
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (editEnabled && editForm != null)
            {
                metaTable.editRecord(getResult(), true);
                editForm.ShowDialog(FindForm());
                doRefresh();
            }
            if (UserDoubleClick != null)
                UserDoubleClick(this, EventArgs.Empty);
        }
    }
}
