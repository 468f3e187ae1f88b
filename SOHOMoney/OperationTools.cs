using System;
using System.Windows.Forms;
using dalvorix;

namespace SOHOMoney
{
    /// <summary>
    /// The topic view of the main window: a browse of one meta table as an MDI child, and the Add,
    /// Edit and Delete buttons of the operation strip, which work through the edit form of the
    /// record's table.
    /// </summary>
    public class OperationTools
    {
        private MetaTable viewTable;
        private Form browseForm;
        private DataNavigator navigator;
        private ToolStrip toolStrip;

        public void Setup(int view, Form mdiParent, ToolStrip operationToolStrip)
        {
            viewTable = AppGlobals.MetaTables.Table(view);
            toolStrip = operationToolStrip;
            browseForm = new Form();
            browseForm.Text = viewTable.getCaptionUpper();
            browseForm.MdiParent = mdiParent;
            navigator = new DataNavigator();
            navigator.Dock = DockStyle.Fill;
            navigator.Setup(AppGlobals.Connection, view, null);
            navigator.DisableEdit();
            navigator.UserDoubleClick += new EventHandler(navigator_UserDoubleClick);
            browseForm.Controls.Add(navigator);
            // The view fills the window but for the news panel on its right.
            foreach (Control c in mdiParent.Controls)
                if (c is MdiClient)
                    browseForm.Size = new System.Drawing.Size(c.ClientSize.Width - 220, c.ClientSize.Height - 10);
            browseForm.StartPosition = FormStartPosition.Manual;
            browseForm.Location = new System.Drawing.Point(0, 0);
            browseForm.Show();
            toolStrip.Items["labCaption"].Text = viewTable.getCaptionUpper();
            foreach (ToolStripItem t in toolStrip.Items)
                t.Visible = true;
            handleTimer();
        }

        private bool isOpen()
        {
            return browseForm != null && !browseForm.IsDisposed;
        }

        /// <summary>
        /// The table whose edit form serves the records of the view.
        /// </summary>
        private MetaTable editTable()
        {
            switch (viewTable.TableName)
            {
                case "entity":
                    return AppGlobals.MetaTables.Table((int)MetaTablesClass.eMetaTables.kMetaAccount);
                case "comp_serv":
                    return AppGlobals.MetaTables.Table(18);
                default:
                    return AppGlobals.MetaTables.Table((int)AppGlobals.MetaTableNames.TranGroup);
            }
        }

        /// <summary>
        /// The account tables a transaction of this view is taken from and paid to; 0 where the
        /// view's edit form shows no such account.
        /// </summary>
        private void accountTables(out int from, out int to)
        {
            int mine = operationActionFunction.viewAccount;
            from = mine;
            to = mine;
            switch (viewTable.MetaID)
            {
                case operationActionFunction.viewIncome:
                case operationActionFunction.viewActualIncome:
                    from = operationActionFunction.viewIncomeType;
                    break;
                case operationActionFunction.viewExpenditure:
                case operationActionFunction.viewActualExpenditure:
                    to = operationActionFunction.viewExpenditureCategory;
                    break;
                case operationActionFunction.viewDebitOrCreditAccount:
                    to = operationActionFunction.viewAsset;
                    break;
                case operationActionFunction.viewQuotation:
                case operationActionFunction.viewInvoice:
                    from = 0;
                    to = operationActionFunction.viewIncomeType;
                    break;
                case operationActionFunction.viewPurchaseOrder:
                case operationActionFunction.viewPurchase:
                    from = 0;
                    to = operationActionFunction.viewExpenditureCategory;
                    break;
            }
        }

        public void doAdd(Form form)
        {
            if (!isOpen())
                return;
            MetaTable mt = editTable();
            int from = 0, to = 0;
            if (mt.TableName == "tran_group")
            {
                int fromTable, toTable;
                accountTables(out fromTable, out toTable);
                if (fromTable > 0 && (from = DataNavForm.doLookup(fromTable, form, "Please select the account the amount comes from")) < 0)
                    return;
                if ((to = DataNavForm.doLookup(toTable, form, "Please select the account the amount goes to")) < 0)
                    return;
            }
            // A new record takes the type of the view it is added in.
            mt.DimensionID = viewTable.DimensionID;
            mt.appendRecord();
            if (mt.TableName == "tran_group")
            {
                mt.Fields("from_account_id").AsInteger = from;
                mt.Fields("to_account_id").AsInteger = to;
            }
            mt.AppendFlag = mt.TableName == "entity";
            showEditForm(mt, form);
        }

        public void doEdit()
        {
            int id = isOpen() ? navigator.getResult() : -1;
            if (id < 0)
                return;
            MetaTable mt = editTable();
            mt.DimensionID = viewTable.DimensionID;
            mt.editRecord(id, true);
            showEditForm(mt, browseForm.MdiParent);
        }

        private void showEditForm(MetaTable mt, Form form)
        {
            switch (mt.TableName)
            {
                case "entity":
                    new FormAccount().ShowDialog(form);
                    break;
                case "comp_serv":
                    new FormStock().ShowDialog(form);
                    break;
                default:
                    if (viewTable.SingleAmount == 0)
                    {
                        // A new document is saved first: its lines and an invoice made from it
                        // refer to it.
                        if (mt.EditState == StaticUtils.eEditStates.esNew)
                        {
                            mt.doUpdate();
                            mt.editRecord(mt.CurrentID, true);
                        }
                        new FormQuotation().ShowDialog(form);
                    }
                    else if (FormAmount.showAmount(mt.getEditCaption(), form, mt))
                        mt.doUpdate();
                    break;
            }
            mt.EditState = StaticUtils.eEditStates.esNone;
            navigator.doRefresh();
        }

        public void doDelete()
        {
            if (isOpen())
                navigator.deleteSelected();
        }

        private void navigator_UserDoubleClick(object sender, EventArgs e)
        {
            doEdit();
        }

        /// <summary>
        /// Edit and Delete are enabled only while the view is open and a row is selected.
        /// </summary>
        public void handleTimer()
        {
            if (toolStrip == null)
                return;
            bool open = isOpen();
            bool selected = open && navigator.getResult() >= 0;
            toolStrip.Items["btnAdd"].Enabled = open;
            toolStrip.Items["btnEdit"].Enabled = selected;
            toolStrip.Items["btnDelete"].Enabled = selected;
        }
    }
}
