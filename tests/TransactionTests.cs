/*
 * Each test seeds records with Session.Append, then queues the dialog answers in the order the
 * program shows them and runs a full session through Session.Run. After the session exits, the
 * test checks the tran_line and tran_group rows with SQL. Amounts, tax, quantities and line types
 * are checked against totals worked from the seeded prices. The last test restores a backup over
 * later changes, then checks that createBackup reports failure when its folder is gone.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using dalvorix;
using SOHOMoney;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Money and stock movements: quotation lines, invoices, stock movements, quantities,
    /// period closure and backups.
    /// </summary>
    public class TransactionTests
    {
        /// <summary>
        /// Session.Main is only set once Session.Run starts FormMain, so this only works inside a
        /// session step.
        /// </summary>
        private static void menu(string item)
        {
            Ui.Menu(Session.Main, item);
        }

        /// <summary>
        /// Rows come back in tran_line_id order, so the tests can index lines by the order they
        /// were added.
        /// </summary>
        private static DataTable lines(int group)
        {
            return AppGlobals.Connection.OpenTable("select * from tran_line where tran_group_id=" + group + " order by tran_line_id");
        }

        private static Action<Form> pick(string idField, int id)
        {
            // The step for a selection dialog: it makes the row with this id current in the form's
            // grid, then presses OK.
            return f => { Ui.SelectRow(f, idField, id); Ui.Click(f, "btnOK"); };
        }

        private static Action<Form> quantity(string qty)
        {
            // The step for a quantity dialog: it types the quantity and presses OK.
            return f => { Ui.Set(f, "txtQty", qty); Ui.Click(f, "btnOK"); };
        }

        [Fact]
        public void AQuotationWithStockServiceAndAssemblyLinesBecomesAnInvoice()
        {
            // The bolt, fitting and kit are picked below through the stock, service and assembly
            // buttons.
            int customer = Session.Append(40, 2, "entity_fullname", "Customer B");
            int bolt = Session.Append(18, 31, "comp_serv_descr", "Bolt", "comp_serv_chargeout", "2", "comp_serv_taxrate", "10");
            int fitting = Session.Append(18, 32, "comp_serv_descr", "Fitting", "comp_serv_chargeout", "50", "comp_serv_taxrate", "0");
            int kit = Session.Append(18, 33, "comp_serv_descr", "Kit", "comp_serv_chargeout", "0", "comp_serv_taxrate", "0");
            // This links the kit to the bolt with a count of 3. The totals below bear this out: a
            // kit prices at 3 × 2 = 6, so two kits come to 12, with the bolt's 10% tax of 1.2.
            AppGlobals.Connection.ExecSQL("insert into assem_cs values (" + AppGlobals.Connection.getNextID() + ", " + kit + ", " + bolt + ", 3, 0)");
            // Steps match forms in order, so the second DataNavForm step only answers the dialog
            // opened by btnStock, and so on down the list.
            Session.Run(ui => ui
                .On("FormNews", f => menu("quotationsToolStripMenuItem"))
                .On("Quotations", f => menu("btnAdd"))
                .On("DataNavForm", pick("entity_id", customer))
                .On("FormQuotation", f => Ui.Click(f, "btnStock"))
                .On("DataNavForm", pick("comp_serv_id", bolt))
                .On("FormDescrQtyRateAmount", quantity("5"))
                .On("FormQuotation", f => Ui.Click(f, "btnAddService"))
                .On("DataNavForm", pick("comp_serv_id", fitting))
                .On("FormDescrQtyRateAmount", quantity("1"))
                .On("FormQuotation", f => Ui.Click(f, "btnAssembly"))
                .On("DataNavForm", pick("comp_serv_id", kit))
                .On("FormDescrQtyRateAmount", quantity("2"))
                .On("FormQuotation", f =>
                {
                    // 74.20 is the bolt line (5 × 2 + 10% = 11), plus the fitting line (1 × 50,
                    // untaxed = 50), plus the kit line (12 + 1.2 = 13.2).
                    Assert.Contains("74.20", Ui.Find(f, "labTotal").Text);
                    // The fitting's line id is looked up so that it can be selected and removed;
                    // the Delete confirmation is answered Yes.
                    int service = Convert.ToInt32(AppGlobals.Connection.ExecScalar("select tran_line_id from tran_line where comp_serv_id=" + fitting));
                    Ui.SelectRow(f, "tran_line_id", service);
                    Ui.Click(f, "btnRemove");
                })
                .Answer("Delete", "Yes")
                .On("FormQuotation", f => Ui.Click(f, "btnCreateInvoice"))
                .Answer("Success", "OK")
                .On("FormQuotation", f => Ui.Click(f, "btnOK")));
            // The quotation is found by dimension 57 and its customer.
            int quote = Convert.ToInt32(AppGlobals.Connection.ExecScalar("select tran_group_id from tran_group where dimension_id=57 and to_account_id=" + customer));
            DataTable q = lines(quote);
            Assert.Equal(2, q.Rows.Count);
            // With the fitting removed, row 1 is the kit line: 2 kits × 6 = 12, with tax 1.2.
            Assert.Equal(12.0, Convert.ToDouble(q.Rows[1]["tran_line_amount"]));
            Assert.Equal(1.2, Convert.ToDouble(q.Rows[1]["tran_line_tax"]), 6);
            // The total worked from the lines (11 + 13.2 = 24.2) must match the total stored on
            // the group.
            Assert.Equal(24.2, new TransactionObject().calcLinesTotal(quote), 6);
            Assert.Equal(24.2, Convert.ToDouble(Session.Value("tran_group", quote, "tran_group_total")), 6);
            // The invoice made by btnCreateInvoice has dimension 58 and keeps the quotation's
            // lines in the same order.
            int invoice = Convert.ToInt32(AppGlobals.Connection.ExecScalar("select tran_group_id from tran_group where dimension_id=58 and to_account_id=" + customer));
            DataTable i = lines(invoice);
            Assert.Equal(2, i.Rows.Count);
            Assert.Equal(q.Rows[0]["tran_line_descr"], i.Rows[0]["tran_line_descr"]);
            Assert.Equal(24.2, new TransactionObject().calcLinesTotal(invoice), 6);
        }

        [Fact]
        public void StockTakeOnWriteOffAndReturnsAreRecordedOnTheItem()
        {
            int item = Session.Append(18, 31, "comp_serv_descr", "Paint", "comp_serv_chargeout", "4", "comp_serv_cost", "3", "comp_serv_taxrate", "0");
            // A login is asked for twice: once on opening the stock view and again before the
            // take-on. The 700 ms wait lets the main window's timer follow the selected row before
            // Edit is pressed.
            Session.Run(ui => ui
                .On("FormNews", f => menu("componentsToolStripMenuItem"))
                .On("FormLogin", Session.Login)
                .On("Stock and consumables", f => Ui.SelectRow(f, "comp_serv_id", item))
                .After(700, () => menu("btnEdit"))
                .On("FormStock", f => Ui.Click(f, "btnAddTakeon"))
                .On("FormLogin", Session.Login)
                .Answer("Proceed", "OK")
                .On("Stock take-on", quantity("10"))
                .On("FormStock", f => Ui.Click(f, "btnWriteoff"))
                .On("Stock write-off", quantity("2"))
                .On("FormStock", f => Ui.Click(f, "btnReturn"))
                .On("Return to supplier", quantity("1"))
                .On("FormStock", f => Ui.Click(f, "btnReturnCust"))
                .On("Return from customer", quantity("3"))
                .On("FormStock", f => Ui.Click(f, "btnOK")));
            // Every movement is recorded against the item through stock_id.
            DataTable moves = AppGlobals.Connection.OpenTable("select * from tran_line where stock_id=" + item + " order by tran_line_id");
            Assert.Equal(4, moves.Rows.Count);
            // These line types pair, in order, with take-on, write-off, return to supplier and
            // return from customer.
            int[] types = { 65, 66, 67, 68 };
            double[] qty = { 10, 2, 1, 3 };
            for (int r = 0; r < 4; r++)
            {
                Assert.Equal(types[r], Convert.ToInt32(moves.Rows[r]["line_type_id"]));
                Assert.Equal(qty[r], Convert.ToDouble(moves.Rows[r]["tran_line_qty"]));
            }
            // 40 is the quantity of 10 × the chargeout of 4, not × the cost of 3.
            Assert.Equal(40.0, Convert.ToDouble(moves.Rows[0]["tran_line_amount"]));
        }

        [Fact]
        public void ALineQuantityIsKeptWithinTheItemsMinimumAndMaximum()
        {
            int item = Session.Append(18, 31, "comp_serv_descr", "Tile", "comp_serv_chargeout", "1", "comp_serv_minqty", "2", "comp_serv_maxqty", "5");
            // A bare line holding only the item is made outside any session, so that the dialog
            // can be opened on its own.
            int line = Session.Append((int)AppGlobals.MetaTableNames.TranLines, 0, "comp_serv_id", Convert.ToString(item));
            // Ui.Run answers the dialog that getQtyRateAmount shows. The 10 typed in is held to
            // the item's maximum of 5.
            new Ui().On("FormDescrQtyRateAmount", quantity("10")).Run(() => FormDescrQtyRateAmount.getQtyRateAmount(line, null, ""));
            Assert.Equal(5.0, Convert.ToDouble(Session.Value("tran_line", line, "tran_line_qty")));
            // A quantity of 1 is raised to the minimum of 2, giving an amount of 2 × chargeout 1 =
            // 2.
            new Ui().On("FormDescrQtyRateAmount", quantity("1")).Run(() => FormDescrQtyRateAmount.getQtyRateAmount(line, null, ""));
            Assert.Equal(2.0, Convert.ToDouble(Session.Value("tran_line", line, "tran_line_amount")));
        }

        [Fact]
        public void ABackupIsRestoredOverLaterChanges()
        {
            int kept = Session.Append(40, 1, "entity_fullname", "Before backup");
            // This stays 0 until the After step runs inside the session.
            int later = 0;
            // After the backup is made, a record is added, then the restore is asked for and
            // confirmed twice.
            Session.Run(ui => ui
                .On("FormNews", f => menu("createBackupToolStripMenuItem"))
                .Answer("Backup", "OK")
                .After(0, () => later = Session.Append(40, 1, "entity_fullname", "After backup"))
                .After(0, () => menu("restoreFromBackupToolStripMenuItem"))
                .Answer("Restore Backup", "Yes")
                .Answer("Restore Backup", "Yes")
                .Answer("Backup", "OK"));
            Assert.Equal("Before backup", Session.Value("entity", kept, "entity_fullname"));
            // The record added after the backup is gone after the restore, so its field reads as
            // empty.
            Assert.Equal("", Session.Value("entity", later, "entity_fullname"));

            // A backup that cannot be written is not reported as made.
            string backups = Install.Folder + "backups";
            // It starts true, so only a false result from createBackup passes.
            bool made = true;
            // With the backups folder moved away, the backup cannot be written; the Exception
            // message box is answered OK.
            Directory.Move(backups, backups + ".away");
            try
            {
                new Ui().Answer("Exception", "OK").Run(() => made = new BackupRestoreObject().createBackup());
            }
            finally
            {
                // The folder is put back and the connections reopened even when the test fails,
                // because later tests need both.
                Directory.Move(backups + ".away", backups);
                Install.Ready();
            }
            Assert.False(made);
        }
    }
}
