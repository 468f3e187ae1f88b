using System;
using System.Data;
using System.Windows.Forms;
using dalvorix;

namespace SOHOMoney
{
    /// <summary>
    /// The money and stock movements that the forms start: take-on balances, line totals,
    /// invoices made from quotations, stock movements and asset and liability values.
    /// </summary>
    public class TransactionObject
    {
        // Transaction types and stock movement types: dimension rows of groups 2 and 4.
        private const int kTakeonBalance = 61;
        private const int kInvoice = 58;
        private const int kStockTakeon = 65;
        private const int kStockWriteOff = 66;
        private const int kStockReturnToSupplier = 67;
        private const int kStockReturnFromCustomer = 68;

        private MetaTable groupTable = AppGlobals.MetaTables.Table((int)AppGlobals.MetaTableNames.TranGroup);

        /// <summary>
        /// Asks for the opening balance of a new account and records it as a take-on transaction
        /// into that account.
        /// </summary>
        public bool appendInitial(string descr, int accountId)
        {
            groupTable.DimensionID = kTakeonBalance;
            groupTable.appendRecord();
            groupTable.Fields("tran_group_descr").AsString = descr;
            groupTable.Fields("to_account_id").AsInteger = accountId;
            bool ok = FormAmount.showAmount(groupTable.getEditCaption(), null, groupTable);
            if (ok)
                groupTable.doUpdate();
            groupTable.EditState = StaticUtils.eEditStates.esNone;
            return ok;
        }

        private DataTable getLines(int groupId)
        {
            return AppGlobals.Connection.OpenTable(StaticUtils.getParentSQL("tran_line", groupId, "tran_group"));
        }

        /// <summary>
        /// The amount and tax of all the lines of a transaction.
        /// </summary>
        public double calcLinesTotal(int groupId)
        {
            double total = 0;
            foreach (DataRow row in getLines(groupId).Rows)
                total += Convert.ToDouble(row["tran_line_amount"]) + Convert.ToDouble(row["tran_line_tax"]);
            return total;
        }

        /// <summary>
        /// Copies the quotation and its lines as a new invoice; returns the invoice's id.
        /// </summary>
        public int copyQuotationToInvoice(int groupId)
        {
            AbstractConnection conn = AppGlobals.Connection;
            int invoice = conn.copyRecord("tran_group", groupId, "dimension_id", kInvoice);
            if (invoice < 0)
                return -1;
            foreach (DataRow row in getLines(groupId).Rows)
                conn.copyRecord("tran_line", Convert.ToInt32(row["tran_line_id"]), "tran_group_id", invoice);
            return invoice;
        }

        /// <summary>
        /// Records a movement of a stock item, with its quantity and rate asked in
        /// FormDescrQtyRateAmount; a cancelled entry is removed again.
        /// </summary>
        private bool addStockMovement(int itemId, Form form, int type, string descr)
        {
            MetaTable mt = AppGlobals.MetaTables.Table(operationActionFunction.viewStockAdjustment);
            mt.ParentID = itemId;
            int id = mt.appendRecord();
            mt.Fields("comp_serv_id").AsInteger = itemId;
            mt.Fields("line_type_id").AsInteger = type;
            mt.Fields("tran_line_descr").AsString = descr;
            mt.Fields("tran_line_rate").AsString = AppGlobals.Connection.getFieldValue("comp_serv", "comp_serv_id", itemId, "comp_serv_cost");
            mt.doUpdate();
            mt.editRecord(id, true);
            AppGlobals.EditingMetaTable = mt.MetaID;
            FormDescrQtyRateAmount f = new FormDescrQtyRateAmount();
            f.Text = descr;
            if (f.ShowDialog(form) == DialogResult.OK)
                return true;
            mt.deleteRecord(id);
            return false;
        }

        public bool addStockTakeon(int itemId, Form form)
        {
            return addStockMovement(itemId, form, kStockTakeon, "Stock take-on");
        }

        public bool addStockWriteOff(int itemId, Form form)
        {
            return addStockMovement(itemId, form, kStockWriteOff, "Stock write-off");
        }

        public bool addStockReturnToSupplier(int itemId, Form form)
        {
            return addStockMovement(itemId, form, kStockReturnToSupplier, "Return to supplier");
        }

        public bool addStockReturnFromCustomer(int itemId, Form form)
        {
            return addStockMovement(itemId, form, kStockReturnFromCustomer, "Return from customer");
        }

        /// <summary>
        /// Stores in each asset and liability its value at the date: the amounts paid into it less
        /// the amounts taken from it up to that date.
        /// </summary>
        public void calculateAssetLiabValues(DateTime date)
        {
            storeBalances(date, "dimension_id in (4,5)");
        }

        /// <summary>
        /// Stores in each account of the selection (a condition on entity) its balance at the date
        /// in entity_balance: what was paid into it less what was taken from it, budgets,
        /// quotations and purchase orders left out; and the parts of the balance from
        /// transactions 30 to 59, 60 to 89, and 90 or more days old in entity_bal30, 60 and 90.
        /// </summary>
        internal static void storeBalances(DateTime date, string accounts)
        {
            AbstractConnection conn = AppGlobals.Connection;
            DataTable groups = conn.OpenTable("select * from tran_group where dimension_id not in (51,52,57,59)");
            foreach (DataRow account in conn.OpenTable("select entity_id from entity where " + accounts).Rows)
            {
                int id = Convert.ToInt32(account["entity_id"]);
                double[] bal = new double[4];
                foreach (DataRow g in groups.Rows)
                {
                    DateTime dt = g["tran_group_dt"] == DBNull.Value ? date : (DateTime)g["tran_group_dt"];
                    if (dt.Date > date.Date)
                        continue;
                    double amount = Convert.ToDouble(g["tran_group_total"]);
                    double change = (Convert.ToInt32(g["to_account_id"]) == id ? amount : 0) - (Convert.ToInt32(g["from_account_id"]) == id ? amount : 0);
                    int days = (date.Date - dt.Date).Days;
                    bal[0] += change;
                    if (days >= 90)
                        bal[3] += change;
                    else if (days >= 60)
                        bal[2] += change;
                    else if (days >= 30)
                        bal[1] += change;
                }
                conn.StartCommand("update entity set entity_balance=@0, entity_bal30=@1, entity_bal60=@2, entity_bal90=@3 where entity_id=@4");
                conn.AddParameter("@0", bal[0]);
                conn.AddParameter("@1", bal[1]);
                conn.AddParameter("@2", bal[2]);
                conn.AddParameter("@3", bal[3]);
                conn.AddParameter("@4", id);
                conn.CommitCommand("entity", "TransactionObject.storeBalances", 0);
            }
        }
    }
}
