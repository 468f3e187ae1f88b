/*
 * Runs the whole program through Session.Run and drives the main window's menu items and topic
 * buttons, checking where each one lands. The views table pairs each control name with the caption
 * the operation tool strip should show. The options test runs the program twice to see saved
 * values come back. The help test replaces the help viewer with a shell script and reads what it
 * was handed, and the changed profile and environment are put back in finally blocks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using dalvorix;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What the main window's menus and topic buttons open.
    /// </summary>
    public class MenuTests
    {
        /// <summary>
        /// Entries come in pairs: a menu item or button name, then the caption its view must show,
        /// so the array is read two at a time.
        /// </summary>
        private static readonly string[] views =
        {
            "myaccountsToolStripMenuItem", "My accounts", "btnAccount", "My accounts",
            "incomeTypesToolStripMenuItem", "Income types", "categoriesToolStripMenuItem", "Expenditure categories",
            "incomeToolStripMenuItem", "Budgeted income", "expenditureToolStripMenuItem", "Budgeted expenditure",
            "actualIncomeToolStripMenuItem", "Amounts received", "btnIncome", "Amounts received",
            "actualExpenditureToolStripMenuItem", "Payments made", "btnExpenditure", "Payments made",
            "transferMoneyBetweenAccountsToolStripMenuItem", "Transfers", "debitOrCreditAnAccountToolStripMenuItem", "Debit/credit journals",
            "assetsToolStripMenuItem", "Assets", "btnAsset", "Assets", "liabilitiesToolStripMenuItem", "Liabilities", "btnLiability", "Liabilities",
            "servicesToolStripMenuItem", "Services", "btnServices", "Services", "assembliesToolStripMenuItem", "Assemblies", "btnAssembly", "Assemblies",
            "quotationsToolStripMenuItem", "Quotations", "btnQuotations", "Quotations", "invoicesToolStripMenuItem", "Invoices", "btnInvoices", "Invoices",
            "purchaseOrdersToolStripMenuItem", "Purchase orders", "btnPurchaseOrder", "Purchase orders",
            "goodsReceivednotesToolStripMenuItem", "Goods received notes", "btnGRN", "Goods received notes",
            "componentsToolStripMenuItem", "Stock and consumables", "btnComponent", "Stock and consumables"
        };

        [Fact]
        public void EveryMenuItemAndTopicButtonOpensItsView()
        {
            Session.Run(ui =>
            {
                // The news window appears at start and needs no action here.
                ui.On("FormNews", f => { });
                for (int i = 0; i < views.Length; i += 2)
                {
                    string item = views[i];
                    string caption = views[i + 1];
                    // Queues the click of this pair's control by its name.
                    ui.After(0, () => Ui.Menu(Session.Main, item));
                    // Only the stock view asks for a login first, and Session.Login answers it.
                    if (caption == "Stock and consumables")
                        ui.On("FormLogin", Session.Login);
                    // When the window with this caption appears, the check reads the labCaption
                    // item of the main window's operation tool strip.
                    ui.On(caption, f => Assert.Equal(caption, ((ToolStrip)Ui.Find(Session.Main, "operationToolStrip")).Items["labCaption"].Text));
                }
            });
        }

        [Fact]
        public void OptionsAreSavedAndShownAgainAtTheNextStart()
        {
            try
            {
                // First run: open Options from the news window, set a sales tax rate of 20 and a
                // profile name, then close the form, which must save them.
                Session.Run(ui => ui
                    .On("FormNews", f => Ui.Menu(Session.Main, "optionsToolStripMenuItem"))
                    .On("FormOptions", f => { Ui.Set(f, "profile_salestaxrate", "20"); Ui.Set(f, "profile_name", "Acme Ltd"); f.Close(); }));
                string shown = null;
                // The second run reopens Options and records what the two fields show.
                Session.Run(ui => ui
                    .On("FormNews", f => Ui.Menu(Session.Main, "optionsToolStripMenuItem"))
                    .On("FormOptions", f => { shown = Ui.Find(f, "profile_salestaxrate").Text + " " + Ui.Find(f, "profile_name").Text; f.Close(); }));
                // The rate comes back with two decimals, so 20 shows as 20.00.
                Assert.Equal("20.00 Acme Ltd", shown);
            }
            finally
            {
                // Puts the tax rate of profile 1 back to 15 even if the test fails; the name is
                // not reset.
                AppGlobals.Connection.ExecSQL("update profile set profile_salestaxrate=15 where profile_id=1");
            }
        }

        [Fact]
        public void TheProfessionalEditionNoticesAnswerAndHelpHandsTheHelpFileToTheViewer()
        {
            // The help viewer is a script that records the file it is given.
            string viewer = Path.Combine(Path.GetTempPath(), "helpviewer.sh");
            // The script writes its argument here. The file is deleted first so an old copy cannot
            // pass the test.
            string given = Path.Combine(Path.GetTempPath(), "helpviewer.arg");
            File.Delete(given);
            // The script writes to a .part file and then renames it, so the file named given never
            // appears half written.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > " + given + ".part && mv " + given + ".part " + given + "\n");
            Process.Start("chmod", "+x " + viewer).WaitForExit();
            // With this variable set, the help menu runs the script.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            try
            {
                // Two menu items are refused with messages answered OK before Contents opens the
                // help.
                Session.Run(ui => ui
                    .On("FormNews", f => Ui.Menu(Session.Main, "systemusersToolStripMenuItem"))
                    .Answer("Not allowed", "OK")
                    .After(0, () => Ui.Menu(Session.Main, "salesTaxReportToolStripMenuItem"))
                    .Answer("Not available", "OK")
                    .After(0, () => Ui.Menu(Session.Main, "contentsToolStripMenuItem")));
                // Polls up to 50 times at 100 ms, about 5 seconds, because the viewer runs as a
                // separate process.
                for (int i = 0; i < 50 && !File.Exists(given); i++)
                    Thread.Sleep(100);
                Assert.Equal("/SOHOMoney/help/sohomoney.chm", File.ReadAllText(given).Trim());
            }
            finally
            {
                // Clears the variable so later tests do not inherit the script.
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
            }
        }
    }
}
