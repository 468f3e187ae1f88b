using System;
using System.Windows.Forms;

namespace dalvorix
{
    /// <summary>
    /// The child rows of one record: the rows of a meta table whose parentField holds parentId.
    /// A child is added and edited through editForm on the meta table's current record; the edit
    /// form saves the record itself and answers OK or Cancel.
    /// </summary>
    public class ChildEditor : UserControl
    {
        private DataGridView grid = new DataGridView();
        private MetaTable metaTable;
        private string parentField = "";
        private int parentID = 0;
        private Form editForm;

        public ChildEditor()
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

        public void Setup(int metaid, string parentfield, int parentid, Form editform)
        {
            metaTable = AppGlobals.MetaTables.Table(metaid);
            parentField = parentfield;
            parentID = parentid;
            editForm = editform;
            doRefresh();
        }

        /// <summary>
        /// Reads the child rows from the meta table's browse query.
        /// </summary>
        public void doRefresh()
        {
            // getParentSQL appends "_id" to the parent's name.
            string parent = parentField.Substring(0, parentField.Length - 3);
            grid.DataSource = AppGlobals.Connection.OpenTable(StaticUtils.getParentSQL(metaTable.BrowseQuery, parentID, parent));
        }

        private int selectedID()
        {
            if (grid.CurrentRow == null)
                return -1;
            return Convert.ToInt32(grid.CurrentRow.Cells[metaTable.IDField].Value);
        }

        private DialogResult showEditForm(int id)
        {
            metaTable.editRecord(id, true);
            AppGlobals.EditingMetaTable = metaTable.MetaID;
            DialogResult result = editForm.ShowDialog(FindForm());
            doRefresh();
            return result;
        }

        /// <summary>
        /// Saves a new child of the parent, then edits it; a cancelled edit removes it again.
        /// </summary>
        public void addChild()
        {
            metaTable.ParentID = parentID;
            int id = metaTable.appendRecord();
            metaTable.doUpdate();
            if (showEditForm(id) != DialogResult.OK)
            {
                metaTable.deleteRecord(id);
                doRefresh();
            }
        }

        public void editChild()
        {
            int id = selectedID();
            if (id < 0)
                return;
            showEditForm(id);
        }

        public void deleteChild()
        {
            int id = selectedID();
            if (id < 0)
                return;
            if (!metaTable.checkAllowDelete(id))
            {
                MessageBox.Show("This record is locked and cannot be deleted.", "Locked", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            // FormQuotation lists its lines with itself as the edit form; it is open already.
            if (e.RowIndex >= 0 && editForm != null && editForm != FindForm())
                editChild();
        }
    }
}
