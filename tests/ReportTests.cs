/*
 * Enters transactions and items through Session.Append and the program's classes, opens each
 * report through ReportWrapperClass, and checks the rows of its preview grid or the printed PDF
 * text. report captures the grid's DataView from the window with a given caption and closes that
 * window. row finds a row by a column's text, and money appends a transaction between two accounts
 * with an amount and a date. Days45 dates the older entries 45 days before today's.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using dalvorix;
using SOHOMoney;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The reports, on data entered through the program's classes, and the CSV exports.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Computed once, when the class is first used, so every test shares the same date 45 days
        /// before that moment.
        /// </summary>
        private static readonly string Days45 = DateTime.Now.AddDays(-45).ToString();

        public ReportTests()
        {
            Install.Ready();
        }

        /// <summary>
        /// The rows a report shows in its preview window.
        /// </summary>
        private static DataView report(string caption, Action show)
        {
            // Stays null if no window with that caption is shown.
            DataView rows = null;
            new Ui().On(caption, f => { rows = (DataView)Ui.Grid(f).DataSource; f.Close(); }).Run(show);
            return rows;
        }

        private static DataRowView row(DataView rows, string column, object value)
        {
            // Values are compared as strings, so an int id matches a column holding the same
            // number.
            foreach (DataRowView r in rows)
                if (Convert.ToString(r[column]) == Convert.ToString(value))
                    return r;
            // No match throws, naming the value sought, instead of returning null.
            throw new ArgumentException("no row " + value);
        }

        private static int money(int type, int from, int to, double amount, string date)
        {
            // Amounts and account ids are stored as text, and the id Session.Append gives the new
            // transaction is returned.
            return Session.Append(41, type, "from_account_id", Convert.ToString(from), "to_account_id", Convert.ToString(to),
                "tran_group_total", Convert.ToString(amount), "tran_group_dt", date);
        }

        [Fact]
        public void AStatementRunsTheAccountsBalance()
        {
            int account = Session.Append(40, 1, "entity_fullname", "Statement account");
            // 100 comes into the account, 30 goes out of it and 50 comes in, so the third and last
            // row's balance is 100 - 30 + 50 = 120.
            money(61, 0, account, 100, Days45);
            money(54, account, 0, 30, DateTime.Now.ToString());
            money(53, 0, account, 50, DateTime.Now.ToString());
            DataView rows = report("Statement: Statement account", () => ReportWrapperClass.printStatement(null, account));
            Assert.Equal(3, rows.Count);
            Assert.Equal(120.0, Convert.ToDouble(rows[2]["Balance"]));
        }

        /// <summary>
        /// The default printer is CUPS's PDF printer (.ci/run sets it up), which writes ~/PDF/*.pdf.
        /// </summary>
        [Fact]
        public void APrintedStatementReachesThePdfPrinterWithItsBalance()
        {
            int account = Session.Append(40, 1, "entity_fullname", "Printed account");
            money(61, 0, account, 400, Days45);
            money(54, account, 0, 125, DateTime.Now.ToString());
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Only files stamped from one second before the print on count, so a PDF left by an
            // earlier job is ignored.
            DateTime started = DateTime.Now.AddSeconds(-1);
            new Ui().Run(() => ReportWrapperClass.printReportByLookup(ReportWrapperClass.eReport.statement, Convert.ToString(account)));
            string pdf = null;
            // Waits up to 60 × 500 ms, 30 seconds, for the printer to produce the file.
            for (int i = 0; i < 60 && pdf == null; i++)
            {
                Thread.Sleep(500);
                if (Directory.Exists(folder))
                    pdf = Directory.GetFiles(folder, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= started);
            }
            Assert.NotNull(pdf);
            Thread.Sleep(1000);
            // -layout keeps the columns on their lines, and '-' sends the text to standard output,
            // which is read fully before waiting for exit.
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Contains("Account statement", text);
            // The line of the 125 payment shows -125 and then the balance, 400 - 125 = 275.
            Assert.Matches(@"-125\s+275\b", text);
        }

        [Fact]
        public void TheAgeAnalysisPutsAnOldInvoiceInItsBucket()
        {
            int debtor = Session.Append(40, 2, "entity_fullname", "Slow payer");
            // A 200 entry 45 days old and a 50 entry dated today fall on the same debtor.
            money(58, 0, debtor, 200, Days45);
            money(53, debtor, 0, 50, DateTime.Now.ToString());
            // Balances are recalculated before the report reads them.
            ReportWrapperClass.calculateAllBalances();
            DataRowView r = row(report("Age analysis", () => ReportWrapperClass.previewReport(ReportWrapperClass.eReport.ageAnalysis, "", 0, "Age analysis", false)), "Debtor", "Slow payer");
            // The balance is 200 - 50 = 150. The 45-day-old 200 lands in Days30, and today's 50
            // shows as -50 in Current.
            Assert.Equal(150.0, Convert.ToDouble(r["Balance"]));
            Assert.Equal(200.0, Convert.ToDouble(r["Days30"]));
            Assert.Equal(-50.0, Convert.ToDouble(r["Current"]));
        }

        [Fact]
        public void NetWorthAtADateLeavesOutLaterTransactions()
        {
            int house = Session.Append(40, 4, "entity_fullname", "Flat");
            int loan = Session.Append(40, 5, "entity_fullname", "Bond");
            money(61, 0, house, 1000, Days45);
            money(61, 0, loan, 300, Days45);
            // This 500 is dated five days ahead, so a report at today's date must leave it out of
            // the flat's value.
            money(55, 0, house, 500, DateTime.Now.AddDays(5).ToString());
            DataView rows = null;
            // The date dialog is confirmed with btnOK, and the report window's caption carries
            // today's short date.
            Session.Run(ui => ui
                .On("FormNews", f => Ui.Menu(Session.Main, "netWorthReportToolStripMenuItem"))
                .Answer("Net worth at date", "btnOK")
                .On("Net worth at " + DateTime.Now.ToShortDateString(), f => { rows = (DataView)Ui.Grid(f).DataSource; f.Close(); }));
            Assert.Equal(1000.0, Convert.ToDouble(row(rows, "Account", "Flat")["Value"]));
            // Net worth is the flat's 1000 less the bond's 300, which is 700.
            Assert.Equal(700.0, Convert.ToDouble(row(rows, "AccountType", "Net worth")["Value"]));
        }

        [Fact]
        public void TheStockInventoryCountsTheMovementsOfAnItem()
        {
            int item = Session.Append(18, 31, "comp_serv_descr", "Counted item");
            // Pairs of line type and quantity, each appended as a stock line of the item.
            string[] moves = { "65", "10", "66", "2", "67", "1", "68", "3" };
            for (int i = 0; i < moves.Length; i += 2)
                Session.Append(30, 0, "stock_id", Convert.ToString(item), "line_type_id", moves[i], "tran_line_qty", moves[i + 1]);
            DataView rows = report("Stock inventory", () => ReportWrapperClass.previewReport(ReportWrapperClass.eReport.stockLevel, "", 0, "Stock inventory", false));
            // The four movements of 10, 2, 1 and 3 must net to 10 on hand.
            Assert.Equal(10.0, Convert.ToDouble(row(rows, "comp_serv_id", item)["OnHand"]));
        }

        [Fact]
        public void TheIncomeAndExpenditureReportsTotalActualAndBudgetedAmounts()
        {
            int wages = Session.Append(40, 2, "entity_fullname", "Wages");
            int food = Session.Append(40, 3, "entity_fullname", "Food");
            // Wages gets 900 of one kind and 1000 of another. Food gets 200 of one kind and two
            // entries of another, 150 and 100.
            money(51, wages, 0, 900, Days45);
            money(53, wages, 0, 1000, Days45);
            money(52, 0, food, 200, Days45);
            money(54, 0, food, 150, Days45);
            money(54, 0, food, 100, DateTime.Now.ToString());
            // Food's actual amount is 150 + 100 = 250, so the 200 of the other kind is not in it.
            Assert.Equal(250.0, Convert.ToDouble(row(report("Income and expenditure", () => ReportWrapperClass.previewReport(ReportWrapperClass.eReport.ActualIncomeAndExpenditure, "", 0, "Income and expenditure")), "Account", "Food")["Amount"]));
            Assert.Equal(1000.0, Convert.ToDouble(row(report("Income", () => ReportWrapperClass.previewReport(ReportWrapperClass.eReport.IncomeByType, "", 0, "Income")), "IncomeType", "Wages")["Amount"]));
            DataView spent = report("Expenditure", () => ReportWrapperClass.previewReport(ReportWrapperClass.eReport.ExpenditureByCategory, "", 0, "Expenditure"));
            spent.RowFilter = "Category='Food'";
            // The filter leaves the two Food entries appended with type 54.
            Assert.Equal(2, spent.Count);
            // The budget column holds Food's 200.
            Assert.Equal(200.0, Convert.ToDouble(row(report("Budget", () => ReportWrapperClass.previewReport(ReportWrapperClass.eReport.Budget, "", 0, "Budget")), "Account", "Food")["Budget"]));
            DataRowView vs = row(report("Budget", () => ReportWrapperClass.previewReport(ReportWrapperClass.eReport.ActualVsPlannedIncomeExpenditure, "", 0, "Budget")), "Account", "Wages");
            // Wages' difference is 1000 - 900 = 100.
            Assert.Equal(100.0, Convert.ToDouble(vs["Difference"]));
        }

        [Fact]
        public void TheSalesReportsAndTheQuotationShowInvoicedLines()
        {
            int customer = Session.Append(40, 2, "entity_fullname", "Buyer");
            int item = Session.Append(18, 32, "comp_serv_descr", "Sold service", "comp_serv_chargeout", "40");
            int quote = Session.Append(41, 57, "to_account_id", Convert.ToString(customer));
            // One line of 3 units at 120 with 12 tax is tied to the quotation through
            // tran_group_id.
            Session.Append((int)AppGlobals.MetaTableNames.TranLines, 64, "tran_group_id", Convert.ToString(quote), "comp_serv_id", Convert.ToString(item),
                "tran_line_qty", "3", "tran_line_amount", "120", "tran_line_tax", "12");
            DataView q = report("Quotation", () => ReportWrapperClass.previewReport((int)AppGlobals.ReportNames.Quotation, "tran_group_id", quote, "Quotation", false));
            // The total row adds the tax: 120 + 12 = 132.
            Assert.Equal(132.0, Convert.ToDouble(row(q, "Description", "Total")["Amount"]));
            // Copying the quotation to an invoice is what the sales reports below must reflect.
            new TransactionObject().copyQuotationToInvoice(quote);
            Assert.Equal(3.0, Convert.ToDouble(row(report("Sales report", () => ReportWrapperClass.previewReport(ReportWrapperClass.eReport.productSalesReport, "", 0, "Sales report")), "comp_serv_id", item)["Quantity"]));
            // Only a lower bound is checked: at least the line's 120.
            Assert.True(Convert.ToDouble(row(report("Sales report", () => ReportWrapperClass.previewReport(ReportWrapperClass.eReport.salesByProductType, "", 0, "Sales report")), "ProductType", "Service")["Amount"]) >= 120);
        }

        [Fact]
        public void TheCsvExportsWriteAHeaderAndARowPerRecord()
        {
            int account = Session.Append(40, 1, "entity_fullname", "Exported account");
            money(53, 0, account, 75, DateTime.Now.ToString());
            string file = Path.Combine(Path.GetTempPath(), "export.csv");
            // Each export writes the query's column names as a header line, then one
            // semicolon-separated line per row.
            new CSVExporter().doExport("select * from qAccountCSV", file);
            string[] lines = File.ReadAllLines(file);
            Assert.StartsWith("entity_id;dimension_id;Name;", lines[0]);
            // The account's line begins with its id, then 1, then its name.
            Assert.Contains(lines, l => l.StartsWith(account + ";1;Exported account;"));
            new CSVExporter().doExport("select * from qTransCSV", file);
            lines = File.ReadAllLines(file);
            Assert.StartsWith("tran_group_id;dimension_id;TranDate;", lines[0]);
            // The transaction's line holds the account's name followed by the amount 75.
            Assert.Contains(lines, l => l.Contains(";Exported account;75;"));
        }
    }
}
