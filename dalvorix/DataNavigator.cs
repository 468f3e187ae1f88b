using System;
using System.Data;
using System.Windows.Forms;

namespace dalvorix
{
    /// <summary>
    /// A grid of a meta table's browse query; with ParentField set, only the rows whose
    /// ParentField holds ParentID. getResult gives the IDField of the chosen row, or -1 when no
    /// row is chosen. Unless DisableEdit was called, a double click on a row opens the edit form
    /// given to Setup on that record.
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
        /// Reads the browse query again, keeping the selected row where it still exists.
        /// </summary>
        public void doRefresh()
        {
            int id = getResult();
            if (ParentField.Length > 0)
            {
                // getParentSQL appends "_id" to the parent's name.
                string parent = ParentField.Substring(0, ParentField.Length - 3);
                grid.DataSource = AppGlobals.Connection.OpenTable(StaticUtils.getParentSQL(metaTable.BrowseQuery, ParentID, parent));
            }
            else
                grid.DataSource = metaTable.getBrowseDataset().Tables[0];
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

        /// <summary>
        /// Opens the edit form on a record of the meta table, which the form finds in
        /// AppGlobals.EditingMetaTable; the grid is read again after.
        /// </summary>
        public DialogResult editRecord(int id)
        {
            metaTable.editRecord(id, true);
            AppGlobals.EditingMetaTable = metaTable.MetaID;
            DialogResult result = editForm.ShowDialog(FindForm());
            doRefresh();
            return result;
        }

        /// <summary>
        /// Deletes the selected record after a Yes when checkAllowDelete allows it, and says why
        /// not otherwise.
        /// </summary>
        public void deleteSelected()
        {
            int id = getResult();
            if (id < 0)
                return;
            if (!metaTable.checkAllowDelete(id))
            {
                MessageBox.Show("This record is locked and cannot be deleted.", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("Delete the selected record?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                metaTable.deleteRecord(id);
                doRefresh();
            }
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // FormQuotation lists its lines with itself as the edit form; it is open already.
            if (editEnabled && editForm != null && editForm != FindForm())
                editRecord(getResult());
            if (UserDoubleClick != null)
                UserDoubleClick(this, EventArgs.Empty);
        }
    }
}
