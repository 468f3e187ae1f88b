using System;
using System.Windows.Forms;

namespace dalvorix
{
    /// <summary>
    /// The child rows of one record: a DataNavigator over the rows of a meta table whose
    /// parentField holds parentId. A child is added and edited through editForm on the meta
    /// table's current record; the edit form saves the record itself and answers OK or Cancel.
    /// </summary>
    public class ChildEditor : UserControl
    {
        private DataNavigator navigator = new DataNavigator();
        private MetaTable metaTable;
        private int parentID = 0;

        public ChildEditor()
        {
            navigator.Dock = DockStyle.Fill;
            Controls.Add(navigator);
        }

        public void Setup(int metaid, string parentField, int parentId, Form editForm)
        {
            metaTable = AppGlobals.MetaTables.Table(metaid);
            parentID = parentId;
            navigator.ParentField = parentField;
            navigator.ParentID = parentId;
            navigator.Setup(AppGlobals.Connection, metaid, editForm);
        }

        public void doRefresh()
        {
            navigator.doRefresh();
        }

        /// <summary>
        /// Saves a new child of the parent, then edits it; a cancelled edit removes it again.
        /// </summary>
        public void addChild()
        {
            metaTable.ParentID = parentID;
            int id = metaTable.appendRecord();
            metaTable.doUpdate();
            if (navigator.editRecord(id) != DialogResult.OK)
            {
                metaTable.deleteRecord(id);
                navigator.doRefresh();
            }
        }

        public void editChild()
        {
            int id = navigator.getResult();
            if (id >= 0)
                navigator.editRecord(id);
        }

        public void deleteChild()
        {
            navigator.deleteSelected();
        }
    }
}
