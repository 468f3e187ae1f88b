/*
 * Each test opens a topic view from the main window's menu and presses Add, Edit or Delete on its
 * tool strip through Ui.Menu. It then fills the edit form that appears and checks the saved rows
 * with SQL once the session has exited. Where a test starts a second session on the same record,
 * it checks what changed and what stayed. The first session creates the record, and the second
 * edits it, cancels an edit, or tries deletions. The period test also calls MonthEndPeriod
 * directly before its session, so that it can check how closures number the periods.
 */
using System;
using System.Data;
using System.Windows.Forms;
using dalvorix;
using SOHOMoney;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The topic views of the main window: records added, edited and deleted through
    /// OperationTools and the edit form of each kind of record.
    /// </summary>
    public class ViewTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so the install is ready and connected before
        /// every test.
        /// </summary>
        public ViewTests()
        {
            Install.Ready();
        }

        private static void menu(string item)
        {
            // This only works inside a session step, where Session.Main is the running main
            // window.
            Ui.Menu(Session.Main, item);
        }

        [Fact]
        public void AnAccountAddedInAViewTakesItsTypeAndOneTakeOnBalance()
        {
            // Adding an income type opens FormAccount and then FormAmount, where the take-on
            // balance of 250 is entered.
            Session.Run(ui => ui
                .On("FormNews", f => menu("incomeTypesToolStripMenuItem"))
                .On("Income types", f => menu("btnAdd"))
                .On("FormAccount", f => { Ui.Set(f, "entity_fullname", "Consulting fees"); Ui.Click(f, "btnOK"); })
                .On("FormAmount", f => { Ui.Set(f, "dbText1", "250"); Ui.Click(f, "btnOK"); }));
            // max picks the newest record of this name, because the databases are made only once
            // per run.
            int id = Convert.ToInt32(AppGlobals.Connection.ExecScalar("select max(entity_id) from entity where entity_fullname='Consulting fees'"));
            // The account takes dimension 2 from the view, the same as the income accounts
            // appended in other tests.
            Assert.Equal("2", Session.Value("entity", id, "dimension_id"));
            // The take-on balance is a transaction group of dimension 61 aimed at the new account.
            string takeon = "select * from tran_group where dimension_id=61 and to_account_id=" + id;
            Assert.Equal(250.0, Convert.ToDouble(AppGlobals.Connection.OpenTable(takeon).Rows[0]["tran_group_total"]));

            Session.Run(ui => ui
                .On("FormNews", f => menu("incomeTypesToolStripMenuItem"))
                .On("Income types", f => Ui.SelectRow(f, "entity_id", id))
                .After(700, () => menu("btnEdit"))
                .On("FormAccount", f => { Ui.Set(f, "entity_institution", "Acme"); Ui.Click(f, "btnOK"); }));
            Assert.Equal("Acme", Session.Value("entity", id, "entity_institution"));
            // Editing the account must not add a second take-on group.
            Assert.Equal(1, Session.Count(takeon));
        }

        [Fact]
        public void AStockItemIsAddedThroughFormStockWithTheProfilesTaxRate()
        {
            // Opening the stock view asks for a login first.
            Session.Run(ui => ui
                .On("FormNews", f => menu("componentsToolStripMenuItem"))
                .On("FormLogin", Session.Login)
                .On("Stock and consumables", f => menu("btnAdd"))
                .On("FormStock", f => { Ui.Set(f, "comp_serv_descr", "Widget"); Ui.Set(f, "comp_serv_chargeout", "12.50"); Ui.Click(f, "btnOK"); }));
            int id = Convert.ToInt32(AppGlobals.Connection.ExecScalar("select max(comp_serv_id) from comp_serv where comp_serv_descr='Widget'"));
            // An item added through this view gets dimension 31.
            Assert.Equal("31", Session.Value("comp_serv", id, "dimension_id"));
            Assert.Equal(12.5, Convert.ToDouble(Session.Value("comp_serv", id, "comp_serv_chargeout")));
            // No tax rate was entered on the form, yet the item is expected to be saved with 15.
            Assert.Equal(15.0, Convert.ToDouble(Session.Value("comp_serv", id, "comp_serv_taxrate")));
        }

        [Fact]
        public void AQuotationGetsItsCustomerAndAStockLineThroughFormQuotation()
        {
            int customer = Session.Append(40, 2, "entity_fullname", "Customer A");
            int item = Session.Append(18, 31, "comp_serv_descr", "Bolt", "comp_serv_chargeout", "2", "comp_serv_taxrate", "10", "comp_serv_defqty", "1");
            Session.Run(ui => ui
                .On("FormNews", f => menu("quotationsToolStripMenuItem"))
                .On("Quotations", f => menu("btnAdd"))
                .On("Please select the account the amount goes to", f => { Ui.SelectRow(f, "entity_id", customer); Ui.Click(f, "btnOK"); })
                .On("FormQuotation", f => Ui.Click(f, "btnStock"))
                .On("DataNavForm", f => { Ui.SelectRow(f, "comp_serv_id", item); Ui.Click(f, "btnOK"); })
                .On("FormDescrQtyRateAmount", f => { Ui.Set(f, "txtQty", "5"); Ui.Click(f, "btnOK"); })
                .On("FormQuotation", f => Ui.Click(f, "btnOK")));
            var group = AppGlobals.Connection.OpenTable("select * from tran_group where dimension_id=57 and to_account_id=" + customer).Rows[0];
            var line = AppGlobals.Connection.OpenTable("select * from tran_line where tran_group_id=" + group["tran_group_id"]).Rows[0];
            Assert.Equal(5.0, Convert.ToDouble(line["tran_line_qty"]));
            // The line comes to 5 × chargeout 2 = 10, with 10% tax of 1.0, so the group total is
            // 11.
            Assert.Equal(10.0, Convert.ToDouble(line["tran_line_amount"]));
            Assert.Equal(1.0, Convert.ToDouble(line["tran_line_tax"]));
            Assert.Equal(11.0, Convert.ToDouble(group["tran_group_total"]));
        }

        [Fact]
        public void AnAmountReceivedIsEnteredThroughFormAmountAfterChoosingBothAccounts()
        {
            int income = Session.Append(40, 2, "entity_fullname", "Salary");
            int mine = Session.Append(40, 1, "entity_fullname", "Cheque account");
            Session.Run(ui => ui
                .On("FormNews", f => menu("actualIncomeToolStripMenuItem"))
                .On("Amounts received", f => menu("btnAdd"))
                .On("Please select the account the amount comes from", f => { Ui.SelectRow(f, "entity_id", income); Ui.Click(f, "btnOK"); })
                .On("Please select the account the amount goes to", f => { Ui.SelectRow(f, "entity_id", mine); Ui.Click(f, "btnOK"); })
                .On("FormAmount", f => { Ui.Set(f, "dbText1", "1000"); Ui.Set(f, "txtDescr", "June salary"); Ui.Click(f, "btnOK"); }));
            // An amount received is a group of dimension 53 that runs from the income account to
            // the user's own account.
            var group = AppGlobals.Connection.OpenTable("select * from tran_group where dimension_id=53 and from_account_id=" + income).Rows[0];
            Assert.Equal(mine, Convert.ToInt32(group["to_account_id"]));
            Assert.Equal(1000.0, Convert.ToDouble(group["tran_group_total"]));
            Assert.Equal("June salary", group["tran_group_descr"]);

            // Closed other than by OK, the dialog changes nothing.
            int id = Convert.ToInt32(group["tran_group_id"]);
            Session.Run(ui => ui
                .On("FormNews", f => menu("actualIncomeToolStripMenuItem"))
                .On("Amounts received", f => Ui.SelectRow(f, "tran_group_id", id))
                .After(700, () => menu("btnEdit"))
                .On("FormAmount", f => { Ui.Set(f, "dbText1", "5"); f.BeginInvoke(new MethodInvoker(f.Close)); }));
            // The stored text is still "1000", unchanged by the cancelled edit.
            Assert.Equal("1000", Session.Value("tran_group", id, "tran_group_total"));
        }

        [Fact]
        public void ClosingThePeriodLocksPaidTransactionsAgainstDeletionOnly()
        {
            // This counts the periods before any closure, so the test does not depend on earlier
            // tests.
            int periods = Session.Count("select * from period");
            // Two closures by one object: each new period takes the next number, and the second
            // closure closes the period that the first opened.
            MonthEndPeriod earlier = new MonthEndPeriod();
            // This is the number of the period open before the closures begin.
            int number = Convert.ToInt32(Session.Value("period", earlier.CurrentPeriod, "period_num"));
            earlier.doMonthEnd();
            // The second closure closes the period that the first one opened.
            earlier.doMonthEnd();
            // One payment is marked paid and one is not; both are shown in the Payments made view.
            int paid = Session.Append(41, 54, "tran_group_paid", "1", "tran_group_total", "5");
            int open = Session.Append(41, 54, "tran_group_total", "6");
            // The third closure runs through the menu, with two confirmations, a login and a final
            // OK. On deleting, the paid payment gets a message answered OK, while the open one
            // gets a Delete confirmation answered Yes.
            Session.Run(ui => ui
                .On("FormNews", f => menu("monthEndToolStripMenuItem"))
                .Answer("Month End", "Yes")
                .Answer("Month end", "Yes")
                .On("FormLogin", Session.Login)
                .Answer("Month end", "OK")
                .After(0, () => menu("actualExpenditureToolStripMenuItem"))
                .On("Payments made", f => Ui.SelectRow(f, "tran_group_id", paid))
                .After(700, () => menu("btnDelete"))
                .Answer("Delete", "OK")
                .On("Payments made", f => Ui.SelectRow(f, "tran_group_id", open))
                .After(700, () => menu("btnDelete"))
                .Answer("Delete", "Yes"));
            // Three closures add three periods: two made directly and one made through the menu.
            Assert.Equal(periods + 3, Session.Count("select * from period"));
            DataTable p = AppGlobals.Connection.OpenTable("select * from period order by period_id desc");
            // The newest four periods number down from number + 3; for example, a starting number
            // of 7 gives 10, 9, 8, 7. Only the newest has no end date.
            for (int r = 0; r < 4; r++)
            {
                Assert.Equal(number + 3 - r, Convert.ToInt32(p.Rows[r]["period_num"]));
                Assert.Equal(r == 0, p.Rows[r]["period_end"] == DBNull.Value);
            }
            // The paid payment was marked with allow_delete 2 when the period closed.
            Assert.Equal("2", Session.Value("tran_group", paid, "allow_delete"));
            // The paid payment survives the deletion, while the open one is deleted.
            Assert.Equal(1, Session.Count(StaticUtils.getIDSQL("tran_group", paid)));
            Assert.Equal(0, Session.Count(StaticUtils.getIDSQL("tran_group", open)));
        }
    }
}
