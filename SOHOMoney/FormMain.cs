/*
 * Main window of the application. It hosts its data views as MDI children and carries a menu bar,
 * a top bar of topic icons, a left bar of Add, Edit and Delete buttons, and a status bar. Startup
 * work runs from a one-shot 1 ms timer after Load, in this order: registration, file download,
 * database checks and connection, a splash screen, a login, and then an optional news panel. Most
 * topic commands close the open child views except the news panel, ask the shared OperationTools
 * instance to build the view and its operation buttons, and re-pad the topic bar. The Add, Edit
 * and Delete buttons and a 500 ms timer then call into that same instance. Reports, CSV exports,
 * backup, restore and period closure are started directly from menu handlers, and on closing a
 * regFlag set by an abandoned startup decides whether the backup prompt and the database
 * disconnects run.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;
using dalvorix;

namespace SOHOMoney
{
    /// <summary>
    /// Apart from the designer-created controls, the window's own state is operationTools, regFlag
    /// and fNews.
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>
        /// Container the designer hands to both timers. Dispose releases it, which also disposes
        /// timer1 and editTimer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// One instance for the life of the window. Each view method passes it an
        /// operationActionFunction together with this form and the operation toolbar. Afterwards
        /// the Add, Edit and Delete handlers and editTimer call into whatever view it last set up.
        /// </summary>
        private OperationTools operationTools = new OperationTools();
        /// <summary>
        /// Set only when startup is abandoned before login: registration refused, download failed,
        /// database missing or database not opened. A failed login does not set it, so the backup
        /// prompt and the disconnects still run on that path.
        /// </summary>
        private bool regFlag = false;

        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip operationToolStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripLabel labCaption;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel labSpacer;
        private System.Windows.Forms.ToolStripButton btnAccount;
        private System.Windows.Forms.ToolStripButton btnIncome;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnExpenditure;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnComponent;
        private System.Windows.Forms.ToolStrip topicToolStrip;
        private System.Windows.Forms.ToolStripMenuItem accountsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem incomeAndExpenditureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem businessToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem componentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem servicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem quotationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invoicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.Timer editTimer;
        private System.Windows.Forms.ToolStripMenuItem categoriesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem incomeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expenditureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem myaccountsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem incomeTypesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnQuotations;
        private System.Windows.Forms.ToolStripButton btnInvoices;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btnHelp;
        private System.Windows.Forms.ToolStripMenuItem assetsAndLiabilitiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assetsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem liabilitiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem createBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreFromBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnAsset;
        private System.Windows.Forms.ToolStripButton btnLiability;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripButton btnServices;
        private System.Windows.Forms.ToolStripMenuItem assembliesToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnAssembly;
        private System.Windows.Forms.ToolStripMenuItem netWorthReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem printStockInventoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem actualIncomeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem actualExpenditureToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem printActualVsPlannedReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthEndToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem debitOrCreditAnAccountToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem printAgeAnalysisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseOrdersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goodsReceivednotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnPurchaseOrder;
        private System.Windows.Forms.ToolStripButton btnGRN;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem transferMoneyBetweenAccountsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printstatementToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem exportTransactionsToCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportAccountsToCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printActualIncomeAndExpenditureReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printIncomeByIncomeTypeReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printExpenditureByCategoryReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem printBudgetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salesReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invoicesByProductTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem salesTaxReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemusersToolStripMenuItem;
        /// <summary>
        /// News panel hosted as an MDI child. It stays null until timer1_Tick creates it after a
        /// successful login, and remains null if startup stops earlier.
        /// </summary>
        private FormNews fNews;

        /// <summary>
        /// Only builds the controls. All data and login work is deferred to timer1_Tick, which the
        /// designer-enabled timer triggers once the form is running.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
        }

        #region dispose & exit
        /// <summary>
        /// Standard designer dispose. The components container, and with it both timers, is
        /// released only when disposing is true, and then the base Form disposes its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Closing here raises FormMain_FormClosing, so an exit from the menu still goes through
        /// the backup prompt and the disconnects.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion dispose & exit

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates every menu item, toolbar item and timer, groups them into the menu bar, the 39
        /// px topic bar and the 67 px left operation bar, and wires their Click handlers. Layout is
        /// suspended for the whole build and resumed at the end, so positions are worked out after
        /// all items exist. It also enables timer1 at 1 ms and editTimer at 500 ms and makes the
        /// form an MDI container, which is what lets views and the news panel open as child
        /// windows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.createBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreFromBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.monthEndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.exportAccountsToCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportTransactionsToCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.myaccountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printstatementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.transferMoneyBetweenAccountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debitOrCreditAnAccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.printAgeAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.incomeAndExpenditureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.incomeTypesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printIncomeByIncomeTypeReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            this.categoriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printExpenditureByCategoryReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.incomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expenditureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printBudgetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.actualIncomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actualExpenditureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.printActualIncomeAndExpenditureReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printActualVsPlannedReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assetsAndLiabilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.liabilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.netWorthReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.businessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.componentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseOrdersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsReceivednotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printStockInventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.servicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.assembliesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.quotationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.invoicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invoicesByProductTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripSeparator();
            this.salesTaxReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.operationToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.labCaption = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.labSpacer = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.topicToolStrip = new System.Windows.Forms.ToolStrip();
            this.btnAccount = new System.Windows.Forms.ToolStripButton();
            this.btnIncome = new System.Windows.Forms.ToolStripButton();
            this.btnExpenditure = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAsset = new System.Windows.Forms.ToolStripButton();
            this.btnLiability = new System.Windows.Forms.ToolStripButton();
            this.btnComponent = new System.Windows.Forms.ToolStripButton();
            this.btnPurchaseOrder = new System.Windows.Forms.ToolStripButton();
            this.btnGRN = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnServices = new System.Windows.Forms.ToolStripButton();
            this.btnAssembly = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnQuotations = new System.Windows.Forms.ToolStripButton();
            this.btnInvoices = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnHelp = new System.Windows.Forms.ToolStripButton();
            this.editTimer = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.systemusersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip2.SuspendLayout();
            this.operationToolStrip.SuspendLayout();
            this.topicToolStrip.SuspendLayout();
            this.SuspendLayout();

            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.accountsToolStripMenuItem,
            this.incomeAndExpenditureToolStripMenuItem,
            this.assetsAndLiabilitiesToolStripMenuItem,
            this.businessToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip2.Location = new System.Drawing.Point(0, 0);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(866, 24);
            this.menuStrip2.TabIndex = 3;
            this.menuStrip2.Text = "menuStrip2";

            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.systemusersToolStripMenuItem,
            this.toolStripMenuItem6,
            this.createBackupToolStripMenuItem,
            this.restoreFromBackupToolStripMenuItem,
            this.toolStripMenuItem1,
            this.monthEndToolStripMenuItem,
            this.toolStripMenuItem17,
            this.exportAccountsToCSVToolStripMenuItem,
            this.exportTransactionsToCSVToolStripMenuItem,
            this.toolStripMenuItem12,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";

            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.optionsToolStripMenuItem.Text = "&Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);

            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(213, 6);

            this.createBackupToolStripMenuItem.Name = "createBackupToolStripMenuItem";
            this.createBackupToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.createBackupToolStripMenuItem.Text = "&Create backup";
            this.createBackupToolStripMenuItem.Click += new System.EventHandler(this.createBackupToolStripMenuItem_Click);

            this.restoreFromBackupToolStripMenuItem.Name = "restoreFromBackupToolStripMenuItem";
            this.restoreFromBackupToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.restoreFromBackupToolStripMenuItem.Text = "Restore from backup";
            this.restoreFromBackupToolStripMenuItem.Click += new System.EventHandler(this.restoreFromBackupToolStripMenuItem_Click);

            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(213, 6);

            this.monthEndToolStripMenuItem.Name = "monthEndToolStripMenuItem";
            this.monthEndToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.monthEndToolStripMenuItem.Text = "Close off accounting &period";
            this.monthEndToolStripMenuItem.Click += new System.EventHandler(this.monthEndToolStripMenuItem_Click);

            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(213, 6);

            this.exportAccountsToCSVToolStripMenuItem.Name = "exportAccountsToCSVToolStripMenuItem";
            this.exportAccountsToCSVToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.exportAccountsToCSVToolStripMenuItem.Text = "Export accounts to CSV";
            this.exportAccountsToCSVToolStripMenuItem.Click += new System.EventHandler(this.exportAccountsToCSVToolStripMenuItem_Click_1);

            this.exportTransactionsToCSVToolStripMenuItem.Name = "exportTransactionsToCSVToolStripMenuItem";
            this.exportTransactionsToCSVToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.exportTransactionsToCSVToolStripMenuItem.Text = "Export transactions to CSV";
            this.exportTransactionsToCSVToolStripMenuItem.Click += new System.EventHandler(this.exportTransactionsToCSVToolStripMenuItem_Click_1);

            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(213, 6);

            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);

            this.accountsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.myaccountsToolStripMenuItem,
            this.printstatementToolStripMenuItem,
            this.toolStripMenuItem14,
            this.transferMoneyBetweenAccountsToolStripMenuItem,
            this.debitOrCreditAnAccountToolStripMenuItem,
            this.toolStripMenuItem15,
            this.printAgeAnalysisToolStripMenuItem});
            this.accountsToolStripMenuItem.Name = "accountsToolStripMenuItem";
            this.accountsToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.accountsToolStripMenuItem.Text = "Accounts";

            this.myaccountsToolStripMenuItem.Name = "myaccountsToolStripMenuItem";
            this.myaccountsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.myaccountsToolStripMenuItem.Text = "My &accounts";
            this.myaccountsToolStripMenuItem.Click += new System.EventHandler(this.myaccountsToolStripMenuItem_Click);

            this.printstatementToolStripMenuItem.Name = "printstatementToolStripMenuItem";
            this.printstatementToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.printstatementToolStripMenuItem.Text = "Print &statement";
            this.printstatementToolStripMenuItem.Click += new System.EventHandler(this.printstatementToolStripMenuItem_Click);

            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(214, 6);

            this.transferMoneyBetweenAccountsToolStripMenuItem.Name = "transferMoneyBetweenAccountsToolStripMenuItem";
            this.transferMoneyBetweenAccountsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.transferMoneyBetweenAccountsToolStripMenuItem.Text = "Transfer between accounts";
            this.transferMoneyBetweenAccountsToolStripMenuItem.Click += new System.EventHandler(this.transferMoneyBetweenAccountsToolStripMenuItem_Click);

            this.debitOrCreditAnAccountToolStripMenuItem.Name = "debitOrCreditAnAccountToolStripMenuItem";
            this.debitOrCreditAnAccountToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.debitOrCreditAnAccountToolStripMenuItem.Text = "Debit and credit journals";
            this.debitOrCreditAnAccountToolStripMenuItem.Click += new System.EventHandler(this.debitOrCreditAnAccountToolStripMenuItem_Click);

            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(214, 6);

            this.printAgeAnalysisToolStripMenuItem.Name = "printAgeAnalysisToolStripMenuItem";
            this.printAgeAnalysisToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.printAgeAnalysisToolStripMenuItem.Text = "Print debtors' age analysis";
            this.printAgeAnalysisToolStripMenuItem.Click += new System.EventHandler(this.printAgeAnalysisToolStripMenuItem_Click);

            this.incomeAndExpenditureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.incomeTypesToolStripMenuItem,
            this.printIncomeByIncomeTypeReportToolStripMenuItem,
            this.toolStripMenuItem16,
            this.categoriesToolStripMenuItem,
            this.printExpenditureByCategoryReportToolStripMenuItem,
            this.toolStripMenuItem5,
            this.incomeToolStripMenuItem,
            this.expenditureToolStripMenuItem,
            this.printBudgetToolStripMenuItem,
            this.toolStripMenuItem4,
            this.actualIncomeToolStripMenuItem,
            this.actualExpenditureToolStripMenuItem,
            this.toolStripMenuItem11,
            this.printActualIncomeAndExpenditureReportToolStripMenuItem,
            this.printActualVsPlannedReportToolStripMenuItem});
            this.incomeAndExpenditureToolStripMenuItem.Name = "incomeAndExpenditureToolStripMenuItem";
            this.incomeAndExpenditureToolStripMenuItem.Size = new System.Drawing.Size(136, 20);
            this.incomeAndExpenditureToolStripMenuItem.Text = "Income and expenditure";

            this.incomeTypesToolStripMenuItem.Name = "incomeTypesToolStripMenuItem";
            this.incomeTypesToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.incomeTypesToolStripMenuItem.Text = "Income types";
            this.incomeTypesToolStripMenuItem.Click += new System.EventHandler(this.incomeTypesToolStripMenuItem_Click);

            this.printIncomeByIncomeTypeReportToolStripMenuItem.Name = "printIncomeByIncomeTypeReportToolStripMenuItem";
            this.printIncomeByIncomeTypeReportToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.printIncomeByIncomeTypeReportToolStripMenuItem.Text = "Print income by income type report";
            this.printIncomeByIncomeTypeReportToolStripMenuItem.Click += new System.EventHandler(this.printIncomeByIncomeTypeReportToolStripMenuItem_Click);

            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(287, 6);

            this.categoriesToolStripMenuItem.Name = "categoriesToolStripMenuItem";
            this.categoriesToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.categoriesToolStripMenuItem.Text = "Expenditure &categories";
            this.categoriesToolStripMenuItem.Click += new System.EventHandler(this.categoriesToolStripMenuItem_Click);

            this.printExpenditureByCategoryReportToolStripMenuItem.Name = "printExpenditureByCategoryReportToolStripMenuItem";
            this.printExpenditureByCategoryReportToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.printExpenditureByCategoryReportToolStripMenuItem.Text = "Print expenditure by category report";
            this.printExpenditureByCategoryReportToolStripMenuItem.Click += new System.EventHandler(this.printExpenditureByCategoryReportToolStripMenuItem_Click);

            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(287, 6);

            this.incomeToolStripMenuItem.Name = "incomeToolStripMenuItem";
            this.incomeToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.incomeToolStripMenuItem.Text = "Budgeted income";
            this.incomeToolStripMenuItem.Click += new System.EventHandler(this.incomeToolStripMenuItem_Click);

            this.expenditureToolStripMenuItem.Name = "expenditureToolStripMenuItem";
            this.expenditureToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.expenditureToolStripMenuItem.Text = "Budgeted expenditure";
            this.expenditureToolStripMenuItem.Click += new System.EventHandler(this.expenditureToolStripMenuItem_Click);

            this.printBudgetToolStripMenuItem.Name = "printBudgetToolStripMenuItem";
            this.printBudgetToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.printBudgetToolStripMenuItem.Text = "Print budget";
            this.printBudgetToolStripMenuItem.Click += new System.EventHandler(this.printBudgetToolStripMenuItem_Click);

            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(287, 6);

            this.actualIncomeToolStripMenuItem.Name = "actualIncomeToolStripMenuItem";
            this.actualIncomeToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.actualIncomeToolStripMenuItem.Text = "Amounts received";
            this.actualIncomeToolStripMenuItem.Click += new System.EventHandler(this.actualIncomeToolStripMenuItem_Click);

            this.actualExpenditureToolStripMenuItem.Name = "actualExpenditureToolStripMenuItem";
            this.actualExpenditureToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.actualExpenditureToolStripMenuItem.Text = "Payments made";
            this.actualExpenditureToolStripMenuItem.Click += new System.EventHandler(this.actualExpenditureToolStripMenuItem_Click);

            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(287, 6);

            this.printActualIncomeAndExpenditureReportToolStripMenuItem.Name = "printActualIncomeAndExpenditureReportToolStripMenuItem";
            this.printActualIncomeAndExpenditureReportToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.printActualIncomeAndExpenditureReportToolStripMenuItem.Text = "Print actual income and expenditure report";
            this.printActualIncomeAndExpenditureReportToolStripMenuItem.Click += new System.EventHandler(this.printActualIncomeAndExpenditureReportToolStripMenuItem_Click);

            this.printActualVsPlannedReportToolStripMenuItem.Name = "printActualVsPlannedReportToolStripMenuItem";
            this.printActualVsPlannedReportToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.printActualVsPlannedReportToolStripMenuItem.Text = "Print actual vs budgeted report";
            this.printActualVsPlannedReportToolStripMenuItem.Click += new System.EventHandler(this.printActualVsPlannedReportToolStripMenuItem_Click);

            this.assetsAndLiabilitiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.assetsToolStripMenuItem,
            this.toolStripMenuItem7,
            this.liabilitiesToolStripMenuItem,
            this.toolStripMenuItem8,
            this.netWorthReportToolStripMenuItem});
            this.assetsAndLiabilitiesToolStripMenuItem.Name = "assetsAndLiabilitiesToolStripMenuItem";
            this.assetsAndLiabilitiesToolStripMenuItem.Size = new System.Drawing.Size(114, 20);
            this.assetsAndLiabilitiesToolStripMenuItem.Text = "Assets and liabilities";

            this.assetsToolStripMenuItem.Name = "assetsToolStripMenuItem";
            this.assetsToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.assetsToolStripMenuItem.Text = "&Assets";
            this.assetsToolStripMenuItem.Click += new System.EventHandler(this.assetsToolStripMenuItem_Click);

            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(221, 6);
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);

            this.liabilitiesToolStripMenuItem.Name = "liabilitiesToolStripMenuItem";
            this.liabilitiesToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.liabilitiesToolStripMenuItem.Text = "&Liabilities";
            this.liabilitiesToolStripMenuItem.Click += new System.EventHandler(this.liabilitiesToolStripMenuItem_Click);

            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(221, 6);

            this.netWorthReportToolStripMenuItem.Name = "netWorthReportToolStripMenuItem";
            this.netWorthReportToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.netWorthReportToolStripMenuItem.Text = "Print Assets and Liabilities list";
            this.netWorthReportToolStripMenuItem.Click += new System.EventHandler(this.netWorthReportToolStripMenuItem_Click);

            this.businessToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.componentsToolStripMenuItem,
            this.purchaseOrdersToolStripMenuItem,
            this.goodsReceivednotesToolStripMenuItem,
            this.printStockInventoryToolStripMenuItem,
            this.toolStripMenuItem10,
            this.servicesToolStripMenuItem,
            this.toolStripMenuItem9,
            this.assembliesToolStripMenuItem,
            this.toolStripMenuItem2,
            this.quotationsToolStripMenuItem,
            this.toolStripMenuItem13,
            this.invoicesToolStripMenuItem,
            this.salesReportToolStripMenuItem,
            this.invoicesByProductTypeToolStripMenuItem,
            this.toolStripMenuItem18,
            this.salesTaxReportToolStripMenuItem});
            this.businessToolStripMenuItem.Name = "businessToolStripMenuItem";
            this.businessToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.businessToolStripMenuItem.Text = "Business";

            this.componentsToolStripMenuItem.Name = "componentsToolStripMenuItem";
            this.componentsToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.componentsToolStripMenuItem.Text = "&Stock and consumables";
            this.componentsToolStripMenuItem.Click += new System.EventHandler(this.componentsToolStripMenuItem_Click);

            this.purchaseOrdersToolStripMenuItem.Name = "purchaseOrdersToolStripMenuItem";
            this.purchaseOrdersToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.purchaseOrdersToolStripMenuItem.Text = "&Purchase orders";
            this.purchaseOrdersToolStripMenuItem.Click += new System.EventHandler(this.purchaseOrdersToolStripMenuItem_Click);

            this.goodsReceivednotesToolStripMenuItem.Name = "goodsReceivednotesToolStripMenuItem";
            this.goodsReceivednotesToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.goodsReceivednotesToolStripMenuItem.Text = "Goods received &notes";
            this.goodsReceivednotesToolStripMenuItem.Click += new System.EventHandler(this.goodsReceivednotesToolStripMenuItem_Click);

            this.printStockInventoryToolStripMenuItem.Name = "printStockInventoryToolStripMenuItem";
            this.printStockInventoryToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.printStockInventoryToolStripMenuItem.Text = "Print stock &inventory";
            this.printStockInventoryToolStripMenuItem.Click += new System.EventHandler(this.printStockInventoryToolStripMenuItem_Click);

            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(202, 6);

            this.servicesToolStripMenuItem.Name = "servicesToolStripMenuItem";
            this.servicesToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.servicesToolStripMenuItem.Text = "S&ervices";
            this.servicesToolStripMenuItem.Click += new System.EventHandler(this.servicesToolStripMenuItem_Click);

            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(202, 6);

            this.assembliesToolStripMenuItem.Name = "assembliesToolStripMenuItem";
            this.assembliesToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.assembliesToolStripMenuItem.Text = "&Assemblies";
            this.assembliesToolStripMenuItem.Click += new System.EventHandler(this.assembliesToolStripMenuItem_Click);

            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(202, 6);

            this.quotationsToolStripMenuItem.Name = "quotationsToolStripMenuItem";
            this.quotationsToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.quotationsToolStripMenuItem.Text = "&Quotations / estimates";
            this.quotationsToolStripMenuItem.Click += new System.EventHandler(this.quotationsToolStripMenuItem_Click);

            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(202, 6);

            this.invoicesToolStripMenuItem.Name = "invoicesToolStripMenuItem";
            this.invoicesToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.invoicesToolStripMenuItem.Text = "In&voices";
            this.invoicesToolStripMenuItem.Click += new System.EventHandler(this.invoicesToolStripMenuItem_Click);

            this.salesReportToolStripMenuItem.Name = "salesReportToolStripMenuItem";
            this.salesReportToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.salesReportToolStripMenuItem.Text = "Sales &report";
            this.salesReportToolStripMenuItem.Click += new System.EventHandler(this.salesReportToolStripMenuItem_Click);

            this.invoicesByProductTypeToolStripMenuItem.Name = "invoicesByProductTypeToolStripMenuItem";
            this.invoicesByProductTypeToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.invoicesByProductTypeToolStripMenuItem.Text = "Invoices by &product type";
            this.invoicesByProductTypeToolStripMenuItem.Click += new System.EventHandler(this.invoicesByProductTypeToolStripMenuItem_Click);

            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(202, 6);

            this.salesTaxReportToolStripMenuItem.Name = "salesTaxReportToolStripMenuItem";
            this.salesTaxReportToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.salesTaxReportToolStripMenuItem.Text = "Sales tax report";
            this.salesTaxReportToolStripMenuItem.Click += new System.EventHandler(this.salesTaxReportToolStripMenuItem_Click);

            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.toolStripMenuItem3,
            this.contentsToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";

            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);

            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(126, 6);

            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.contentsToolStripMenuItem.Text = "&Contents";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);

            this.timer1.Enabled = true;
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            this.statusStrip1.Location = new System.Drawing.Point(0, 594);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(866, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";

            this.operationToolStrip.Dock = System.Windows.Forms.DockStyle.Left;
            this.operationToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.operationToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.operationToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripLabel2,
            this.labCaption,
            this.toolStripSeparator1,
            this.btnAdd,
            this.btnEdit,
            this.btnDelete});
            this.operationToolStrip.Location = new System.Drawing.Point(0, 63);
            this.operationToolStrip.Name = "operationToolStrip";
            this.operationToolStrip.Size = new System.Drawing.Size(67, 531);
            this.operationToolStrip.TabIndex = 8;
            this.operationToolStrip.Text = "toolStrip2";

            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(64, 0);

            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(64, 0);

            this.labCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labCaption.Name = "labCaption";
            this.labCaption.Size = new System.Drawing.Size(64, 0);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(64, 6);

            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(64, 28);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);

            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(64, 28);
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);

            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(64, 28);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);

            this.labSpacer.Name = "labSpacer";
            this.labSpacer.Size = new System.Drawing.Size(0, 36);

            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);

            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);

            this.topicToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.topicToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.topicToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labSpacer,
            this.btnAccount,
            this.toolStripSeparator2,
            this.btnIncome,
            this.btnExpenditure,
            this.toolStripSeparator7,
            this.btnAsset,
            this.btnLiability,
            this.toolStripSeparator3,
            this.btnComponent,
            this.btnPurchaseOrder,
            this.btnGRN,
            this.toolStripSeparator5,
            this.btnServices,
            this.btnAssembly,
            this.toolStripSeparator4,
            this.btnQuotations,
            this.btnInvoices,
            this.toolStripSeparator6,
            this.btnHelp});
            this.topicToolStrip.Location = new System.Drawing.Point(0, 24);
            this.topicToolStrip.Name = "topicToolStrip";
            this.topicToolStrip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.topicToolStrip.Size = new System.Drawing.Size(866, 39);
            this.topicToolStrip.TabIndex = 7;
            this.topicToolStrip.Text = "toolStrip1";

            this.btnAccount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAccount.Image = ((System.Drawing.Image)(resources.GetObject("btnAccount.Image")));
            this.btnAccount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAccount.Name = "btnAccount";
            this.btnAccount.Size = new System.Drawing.Size(36, 36);
            this.btnAccount.Text = "Accounts";
            this.btnAccount.Click += new System.EventHandler(this.btnAccount_Click_1);

            this.btnIncome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnIncome.Image = ((System.Drawing.Image)(resources.GetObject("btnIncome.Image")));
            this.btnIncome.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnIncome.Name = "btnIncome";
            this.btnIncome.Size = new System.Drawing.Size(36, 36);
            this.btnIncome.Text = "Income";
            this.btnIncome.ToolTipText = "Receipts";
            this.btnIncome.Click += new System.EventHandler(this.btnIncome_Click);

            this.btnExpenditure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExpenditure.Image = ((System.Drawing.Image)(resources.GetObject("btnExpenditure.Image")));
            this.btnExpenditure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExpenditure.Name = "btnExpenditure";
            this.btnExpenditure.Size = new System.Drawing.Size(36, 36);
            this.btnExpenditure.Text = "toolStripButton3";
            this.btnExpenditure.ToolTipText = "Payments";
            this.btnExpenditure.Click += new System.EventHandler(this.btnExpenditure_Click);

            this.toolStripSeparator7.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 39);

            this.btnAsset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAsset.Image = ((System.Drawing.Image)(resources.GetObject("btnAsset.Image")));
            this.btnAsset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAsset.Name = "btnAsset";
            this.btnAsset.Size = new System.Drawing.Size(36, 36);
            this.btnAsset.ToolTipText = "Assets";
            this.btnAsset.Click += new System.EventHandler(this.btnAsset_Click);

            this.btnLiability.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLiability.Image = ((System.Drawing.Image)(resources.GetObject("btnLiability.Image")));
            this.btnLiability.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLiability.Name = "btnLiability";
            this.btnLiability.Size = new System.Drawing.Size(36, 36);
            this.btnLiability.Text = "Liabilities";
            this.btnLiability.Click += new System.EventHandler(this.btnLiability_Click);

            this.btnComponent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnComponent.Image = ((System.Drawing.Image)(resources.GetObject("btnComponent.Image")));
            this.btnComponent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnComponent.Name = "btnComponent";
            this.btnComponent.Size = new System.Drawing.Size(36, 36);
            this.btnComponent.Text = "Stock / consumables";
            this.btnComponent.Click += new System.EventHandler(this.btnComponent_Click);

            this.btnPurchaseOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPurchaseOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnPurchaseOrder.Image")));
            this.btnPurchaseOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPurchaseOrder.Name = "btnPurchaseOrder";
            this.btnPurchaseOrder.Size = new System.Drawing.Size(36, 36);
            this.btnPurchaseOrder.Text = "toolStripButton1";
            this.btnPurchaseOrder.ToolTipText = "Purchase orders";
            this.btnPurchaseOrder.Click += new System.EventHandler(this.btnPurchaseOrder_Click);

            this.btnGRN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGRN.Image = ((System.Drawing.Image)(resources.GetObject("btnGRN.Image")));
            this.btnGRN.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGRN.Name = "btnGRN";
            this.btnGRN.Size = new System.Drawing.Size(36, 36);
            this.btnGRN.Text = "Goods received notes";
            this.btnGRN.Click += new System.EventHandler(this.btnGRN_Click);

            this.toolStripSeparator5.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);

            this.btnServices.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnServices.Image = ((System.Drawing.Image)(resources.GetObject("btnServices.Image")));
            this.btnServices.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnServices.Name = "btnServices";
            this.btnServices.Size = new System.Drawing.Size(36, 36);
            this.btnServices.Text = "toolStripButton1";
            this.btnServices.ToolTipText = "Services - (e.g. professional services, time)";
            this.btnServices.Click += new System.EventHandler(this.btnServices_Click);

            this.btnAssembly.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAssembly.Image = ((System.Drawing.Image)(resources.GetObject("btnAssembly.Image")));
            this.btnAssembly.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAssembly.Name = "btnAssembly";
            this.btnAssembly.Size = new System.Drawing.Size(36, 36);
            this.btnAssembly.Text = "toolStripButton1";
            this.btnAssembly.ToolTipText = "Assemblies (collections of stock and services)";
            this.btnAssembly.Click += new System.EventHandler(this.btnAssembly_Click);

            this.toolStripSeparator4.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);

            this.btnQuotations.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnQuotations.Image = ((System.Drawing.Image)(resources.GetObject("btnQuotations.Image")));
            this.btnQuotations.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnQuotations.Name = "btnQuotations";
            this.btnQuotations.Size = new System.Drawing.Size(36, 36);
            this.btnQuotations.ToolTipText = "Quotations / estimates";
            this.btnQuotations.Click += new System.EventHandler(this.btnQuotations_Click);

            this.btnInvoices.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInvoices.Image = ((System.Drawing.Image)(resources.GetObject("btnInvoices.Image")));
            this.btnInvoices.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInvoices.Name = "btnInvoices";
            this.btnInvoices.Size = new System.Drawing.Size(36, 36);
            this.btnInvoices.ToolTipText = "Invoices";
            this.btnInvoices.Click += new System.EventHandler(this.btnInvoices_Click);

            this.toolStripSeparator6.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);

            this.btnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(36, 36);
            this.btnHelp.ToolTipText = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);

            this.editTimer.Enabled = true;
            this.editTimer.Interval = 500;
            this.editTimer.Tick += new System.EventHandler(this.editTimer_Tick);

            this.systemusersToolStripMenuItem.Name = "systemusersToolStripMenuItem";
            this.systemusersToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.systemusersToolStripMenuItem.Text = "System &users";
            this.systemusersToolStripMenuItem.Click += new System.EventHandler(this.systemusersToolStripMenuItem_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(866, 616);
            this.Controls.Add(this.operationToolStrip);
            this.Controls.Add(this.topicToolStrip);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "FormMain";
            this.Text = "SoHoMoney";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.operationToolStrip.ResumeLayout(false);
            this.operationToolStrip.PerformLayout();
            this.topicToolStrip.ResumeLayout(false);
            this.topicToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Show splashscreen
        private void showSplash()
        {
            // The splash form is shown modally with this window as owner. It is used both at
            // startup, before login, and from Help > About.
            FormSplash f = new FormSplash();
            f.ShowDialog(this);
        }
        #endregion

        #region database
        /// <summary>
        /// Builds a path under the user's roaming application data folder. No separator is added
        /// after "SOHOMoney", so filename must begin with a backslash. For example, "\data.mdb"
        /// becomes "...\SOHOMoney\data.mdb".
        /// </summary>
        private string getAppFile(string filename)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            sb.Append(@"\SOHOMoney");

            sb.Append(filename);
            return sb.ToString();
        }
        #endregion database

        #region Load & timer events
        private void FormMain_Load(object sender, EventArgs e)
        {
            // The wait cursor set here stays until timer1_Tick resets it at the start of the
            // startup sequence.
            this.Cursor = Cursors.WaitCursor;
            // Sizes the window to 80% by 90% of the screen containing the origin point. A
            // 1920x1080 screen gives 1536x972.
            this.Width = (int)(Screen.GetBounds(new Point()).Width * 0.8);
            this.Height = (int)(Screen.GetBounds(new Point()).Height * 0.9);

            // Add, Edit and Delete stay hidden until a topic view calls operationTools.Setup,
            // which decides which operations apply.
            foreach (ToolStripItem t in operationToolStrip.Items)
                t.Visible = false;

            // Centres the window on that screen. Continuing the example, Left = (1920 - 1536) / 2
            // = 192 and Top = (1080 - 972) / 2 = 54.
            Left = (Screen.GetBounds(new Point()).Width - this.Width)/2;
            Top = (Screen.GetBounds(new Point()).Height - this.Height)/2;
        }

        /// <summary>
        /// Runs once, shortly after the form is shown, because the timer is enabled with a 1 ms
        /// interval. Registration, database checks and login happen here rather than in Load so
        /// their dialogs can use the visible main window as owner.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turn the timer off before anything else. Modal dialogs below keep pumping messages,
            // and a timer still running would fire this handler again in the middle of the startup
            // sequence.
            timer1.Enabled = false;

            #region Cursor stuff
            // Startup work begins here with the cursor restored, so the dialogs that follow show
            // the normal pointer.
            this.Cursor = Cursors.Default;
            //Check registration
            this.Cursor = Cursors.WaitCursor;
            this.Cursor = Cursors.Default;
            #endregion

            #region Checks
            // From here on isRegistered holds the success of each startup check in turn, not only
            // registration. The stored registration is checked first, and the registration dialog
            // is offered only when that fails.
            bool isRegistered = StaticUtils.isRegistered();
            if (!isRegistered)
            {
                FormRegister fRegister = new FormRegister();
                // doRegister shows the registration dialog owned by this form and returns whether
                // registration now holds.
                isRegistered = fRegister.doRegister(this);
                if (!isRegistered)
                {
                    // regFlag tells FormMain_FormClosing that startup stopped before the databases
                    // were in use. Closing then skips the backup prompt and the disconnect calls.
                    regFlag = true;
                    // Close raises FormClosing, which reads regFlag. The return is still needed,
                    // because Close does not end this handler and the remaining checks would
                    // otherwise run.
                    Close();
                    return;
                }
            }


            // Folders are created before DownloadFiles runs. DownloadFiles reports its result as a
            // bool, and false ends startup the same way as a refused registration.
            VersionChecker.CreateFolders();
            isRegistered = VersionChecker.DownloadFiles(this);
            if (!isRegistered)
            {
                regFlag = true;
                Close();
                return;
            }

            // checkDatabases must pass before doConnect is tried. Each of the two failures shows a
            // notice, records a usage message, opens the download address through the shell and
            // closes with regFlag set.
            isRegistered = StaticUtils.checkDatabases();
            if (!isRegistered)
            {
                MessageBox.Show("SoHoMoney database could not be found. Application will now exit.  The download of the latest version will start now. Please uninstall and reinstall SoHoMoney once the download is complete.", "Data file not found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Constructed with the failure text. The object itself is not kept.
                new UsageSender("Could not find database");
                Process.Start("http://www.product.example/sohomoney.zip");
                regFlag = true;
                Close();
                return;
            }
            // Opens the local configuration database. updateLocalDB below runs only after this
            // succeeds.
            isRegistered = AppGlobals.LocalConfig.doConnect();
            if (!isRegistered)
            {
                MessageBox.Show("SoHoMoney local database could not be opened. Application will now exit.  The download of the latest version will start now. Please uninstall and reinstall SoHoMoney once the download is complete.", "Data file could not be opened", MessageBoxButtons.OK, MessageBoxIcon.Information);
                new UsageSender("Could not open local database");
                Process.Start("http://www.product.example/sohomoney.zip");
                regFlag = true;
                Close();
                return;
            }
            AppGlobals.LocalConfig.updateLocalDB();

            AppGlobals.MetaTables.Table((int)MetaTablesClass.eMetaTables.kMetaProfile).editRecord(1, true);

            string RegFlag = "";
            // checkReg writes the registration name and email into the AppGlobals fields through
            // ref, and the local RegFlag receives its third output.
            StaticUtils.checkReg(ref AppGlobals.RegisteredTo, ref AppGlobals.RegToEmail, ref RegFlag);
            #endregion
            #region Login
            // The splash screen is modal, so login waits until the user dismisses it.
            showSplash();
            // Usage is sent after the splash closes and before login, so it is sent even when the
            // login that follows fails.
            StaticUtils.sendUsage();
            // Any login result other than lrSuccess ends the application.
            isRegistered = FormLogin.doLogin(this) == FormLogin.eLoginResult.lrSuccess;
            if (!isRegistered)
            {
                // Unlike the earlier exits, regFlag stays false here. FormClosing therefore still
                // offers a backup and disconnects both connections.
                Close();
                return;
            }
            #endregion
            #region News items
            // The news panel is optional. Any exception while creating or placing it is swallowed
            // so the main window stays usable. fNews may then be left null or only partly set up.
            try
            {
                fNews = new FormNews();
                // Hidden first so the panel does not appear as an MDI child before setupNews has
                // sized and placed it.
                fNews.Visible = false;
                // Making the panel an MDI child means closeMDIChildren has to skip it by name.
                fNews.MdiParent = this;
                setupNews();
                // Show is the last step, after the parent is set and the panel has been
                // positioned.
                fNews.Show();
            }
            catch (Exception) { }
            #endregion
        }
        #endregion Load & timer events

        #region Internal functions
        ///<summary>
        ///Close all child forms except the news panel
        ///</summary>
        private void closeMDIChildren()
        {
            // Only forms named "FormNews" survive. The news panel stays open across topic switches
            // while every data view is closed.
            foreach (Form f in this.MdiChildren)
            {
                // The match is on the form's Name property, not its type, so renaming FormNews
                // would let this loop close the news panel too.
                if (f.Name.CompareTo("FormNews") != 0)
                    f.Close();
            }
        }

        ///<summary>
        ///Pads the topic toolbar so that its icons start past the width of the operation toolbar
        ///</summary>
        private void adjustSpacer()
        {
            // One space per three pixels of operation toolbar width pushes the topic icons past
            // the left toolbar. For example, the designer width of 67 gives 22 spaces.
            int count = operationToolStrip.Width / 3;
            StringBuilder sb = new StringBuilder("");
            for (int i = 0; i < count; i++)
                sb.Append(" ");

            // labSpacer is the first item of the topic bar, so the width of this text is what
            // shifts every topic icon to the right.
            labSpacer.Text = sb.ToString();
            // Moves focus onto the operation toolbar after each topic switch.
            btnAdd.Select();
            // Re-places the news panel, because switching topics can change toolbar widths.
            setupNews();
        }

        ///<summary>
        ///Puts the news panel in the correct position.
        ///</summary>
        private void setupNews()
        {
            // The panel is missing when the start could not create it.
            if (fNews == null)
                return;
            // Right-aligns the panel inside the client area, clear of the operation toolbar with a
            // 10 px gap. For example, client width 866, panel width 200 and toolbar 67 put Left at
            // 866 - 200 - 10 - 67 = 589.
            fNews.Location = new Point(this.ClientSize.Width - fNews.Width - 10 - operationToolStrip.Width, 0);
            // The height fills the space left below the menu and topic bars and above the status
            // bar, less 15 px. With the designer sizes, 616 - 39 - 24 - 22 - 15 = 516.
            fNews.Height = this.ClientSize.Height - topicToolStrip.Height - menuStrip2.Height - statusStrip1.Height - 15;
        }
        #endregion Internal functions


        #region Forms
        #region Form displays
        /// <summary>
        /// Every topic view follows the same three steps. First close the current child views, then
        /// let operationTools build the view and its toolbar, then re-pad the topic bar and place
        /// the news panel.
        /// </summary>
        private void viewAccount()
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewAccount, this, operationToolStrip);
            adjustSpacer();
        }
        private void viewIncomeTypes()
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewIncomeType, this, operationToolStrip);
            adjustSpacer();
        }
        private void viewExpenditureCategories()
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewExpenditureCategory, this, operationToolStrip);
            adjustSpacer();
        }
        private void viewIncome()
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewIncome, this, operationToolStrip);
            adjustSpacer();
        }
        private void viewExpenditure()
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewExpenditure, this, operationToolStrip);
            adjustSpacer();
        }
        private void viewBudgets()
        {
            closeMDIChildren();
            // The budget view uses the personal budget kind in operationTools.
            operationTools.Setup(operationActionFunction.viewPersonalBudget, this, operationToolStrip);
            adjustSpacer();
        }
        private void viewQuotations()
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewQuotation, this, operationToolStrip);
            adjustSpacer();
        }
        private void viewInvoices()
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewInvoice, this, operationToolStrip);
            adjustSpacer();
        }
        #endregion Form displays

        #region button clicks (not menu items)
        /// <summary>
        /// Toolbar counterpart of Accounts &gt; My accounts. Both open the same account view.
        /// </summary>
        private void btnAccount_Click_1(object sender, EventArgs e)
        {
            viewAccount();
        }
        #endregion


        #region help / about
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showSplash();
        }
        #endregion
        #region operation buttons
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // doAdd is given this form, while doEdit and doDelete below take no arguments and act
            // on the view that operationTools last set up.
            operationTools.doAdd(this);
        }

        /// <summary>
        /// Polled every 500 ms so the operation buttons can follow the state of the active view.
        /// </summary>
        private void editTimer_Tick(object sender, EventArgs e)
        {
            // Each tick lets operationTools update the operation buttons for the view it currently
            // holds. The null check skips the call if the field is unset.
            if (operationTools != null)
                operationTools.handleTimer();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            operationTools.doEdit();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            operationTools.doDelete();
        }
        #endregion

        #region Menu items
        #region Accounts
        private void myaccountsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewAccount();
        }
        #endregion accounts
        #region income and expenditure
        private void incomeTypesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewIncomeTypes();
        }
        private void categoriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewExpenditureCategories();
        }
        private void btnExpenditure_Click(object sender, EventArgs e)
        {
            // The Payments icon opens actual expenditure (payments made). The Budgeted expenditure
            // menu item below opens the budget view instead.
            viewActualExpenditure();
        }
        private void expenditureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewExpenditure();
        }
        private void btnIncome_Click(object sender, EventArgs e)
        {
            // Likewise, the Receipts icon opens actual income (amounts received), not the budgeted
            // income view that incomeToolStripMenuItem opens.
            viewActualIncome();
        }
        private void incomeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewIncome();
        }
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Options opens directly as an MDI child, not through operationTools.Setup, and
            // adjustSpacer is not called. The operation toolbar and spacer therefore keep whatever
            // the previous view left.
            closeMDIChildren();
            FormOptions f = new FormOptions();
            f.MdiParent = this;
            f.Show();
        }
        #endregion income and expenditure
        #region Assets and liabilities
        private void viewAssets()
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewAsset, this, operationToolStrip);
            adjustSpacer();
        }
        private void assetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewAssets();
        }
        private void viewLiabilities()
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewLiability, this, operationToolStrip);
            adjustSpacer();
        }
        private void liabilitiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewLiabilities();
        }
        private void createBackupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only success is reported here; when createBackup returns false this handler shows
            // nothing. FormMain_FormClosing also calls this handler when the user accepts the
            // closing prompt.
            BackupRestoreObject backup = new BackupRestoreObject();
            if (backup.createBackup())
                MessageBox.Show("Backup created successfully", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void restoreFromBackupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restore also needs two confirmations, because it overwrites everything done since
            // the last backup.
            if (MessageBox.Show("Warning! You will OVERWRITE all work done since the last backup. Are you sure?", "Restore Backup", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
            {
                if (MessageBox.Show("Please note - restoring a backup is irreversible and may lead to data loss. Are you sure?", "Restore Backup", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                {
                    BackupRestoreObject restore = new BackupRestoreObject();
                    // As with backup, only a successful restore is announced.
                    if (restore.restoreBackup())
                        MessageBox.Show("Backup restored successfully", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// The backup prompt and the disconnects depend on regFlag. When startup was abandoned
        /// early, no connection was opened to close and there is nothing worth backing up.
        /// StaticUtils.IsDev suppresses only the prompt, not the disconnect.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the early exits from startup, before regFlag is
            // checked.
            StaticUtils.sendClosing();
            if (!regFlag && !StaticUtils.IsDev)
            {
                if (MessageBox.Show("It is good practice to make backups on a daily basis. Make a backup now?", "Backup", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Reuses the menu handler, so the user sees the same "Backup created
                    // successfully" message while the app is closing.
                    createBackupToolStripMenuItem_Click(sender, e);
                }
            }
            if (!regFlag)
            {
                AppGlobals.Connection.Disconnect();
                AppGlobals.ReportConnection.Disconnect();
            }
        }
        /// <summary>
        /// The asset and liability icons open the same views as the Assets and Liabilities menu
        /// items.
        /// </summary>
        private void btnAsset_Click(object sender, EventArgs e)
        {
            viewAssets();
        }
        private void btnLiability_Click(object sender, EventArgs e)
        {
            viewLiabilities();
        }
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {

        }

        private void printAssetListToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Help
        private void showHelp()
        {
            // Opens the help file whose path StaticUtils supplies, with this window as parent.
            // Help > Contents and the toolbar help icon both call this method.
            Help.ShowHelp(this, StaticUtils.getHelpFile());
        }
        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showHelp();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            showHelp();
        }


        #endregion
        #region Business
        #region Components
        private void viewComponents()
        {
            // Stock and consumables need a fresh login each time they are opened. A failed login
            // leaves the current view unchanged.
            if (FormLogin.doLogin(this) == FormLogin.eLoginResult.lrSuccess)
            {
                closeMDIChildren();
                operationTools.Setup(operationActionFunction.viewComponent, this, operationToolStrip);
                adjustSpacer();
            }
        }
        private void componentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewComponents();
        }

        private void btnComponent_Click(object sender, EventArgs e)
        {
            viewComponents();
        }
        #endregion Components
        #region Services
        private void viewServices()
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewService, this, operationToolStrip);
            adjustSpacer();
        }
        private void servicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewServices();
        }

        private void btnServices_Click(object sender, EventArgs e)
        {
            viewServices();
        }

        /// <summary>
        /// Opens the stock adjustment view without the extra login that viewComponents asks for.
        /// </summary>
        private void stocktakeonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewStockAdjustment, this, operationToolStrip);
            adjustSpacer();
        }

        /// <summary>
        /// Non-stock counterpart of the handler above, using the same close, setup and spacing
        /// steps.
        /// </summary>
        private void stockWriteoffReductionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewNonStockAdjustment, this, operationToolStrip);
            adjustSpacer();
        }
        #endregion
        #region Assemblies
        private void viewAssemblies()
        {
            // Assemblies are reached from both the toolbar icon and the Assemblies menu item
            // through this method.
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewAssembly, this, operationToolStrip);
            adjustSpacer();
        }

        private void btnAssembly_Click(object sender, EventArgs e)
        {
            viewAssemblies();
        }

        private void assembliesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewAssemblies();
        }
        #endregion
        /// <summary>
        /// The actual income and expenditure views are reached both from the Amounts received and
        /// Payments made menu items and from the Receipts and Payments toolbar icons.
        /// </summary>
        private void viewActualIncome()
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewActualIncome, this, operationToolStrip);
            adjustSpacer();
        }
        private void viewActualExpenditure()
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewActualExpenditure, this, operationToolStrip);
            adjustSpacer();
        }
        private void actualIncomeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewActualIncome();
        }

        private void actualExpenditureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewActualExpenditure();
        }
        #endregion


        /// <summary>
        /// Only the horizontal position follows a resize; the height set by setupNews is not
        /// recalculated here. The gap subtracted here is 20 px, against 10 px in setupNews. With
        /// client width 866, panel width 200 and toolbar width 67, Left becomes 866 - 200 - 67 - 20
        /// = 579.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            // Resize can fire before the startup timer has created the news panel, hence the null
            // check.
            if (fNews != null)
                fNews.Location = new Point(this.ClientSize.Width - fNews.Width - operationToolStrip.Width - 20, 0);
        }




        /// <summary>
        /// Quotations are reached from both the toolbar icon and the Quotations / estimates menu
        /// item through this method.
        /// </summary>
        private void viewQuotation()
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewQuotation, this, operationToolStrip);
            adjustSpacer();
        }
        private void btnQuotations_Click(object sender, EventArgs e)
        {
            viewQuotation();
        }

        private void quotationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewQuotation();
        }

        #endregion

        private void monthEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Two separate confirmations are required, because closing a period makes all
            // transactions up to now non-editable.
            if (MessageBox.Show("Warning! Closing a period renders all transactions done up to now non-editable. Proceed?", "Month End", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
            {
                if (MessageBox.Show("Please note - a period closure is irreversible. Are you sure? (Please note you will be asked to log in again.)", "Month end", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Period closure asks for credentials again, and a failed login shuts down the
                    // whole application rather than just cancelling.
                    bool loggedIn = FormLogin.doLogin(this) == FormLogin.eLoginResult.lrSuccess;
                    if (!loggedIn)
                    {
                        // Close raises FormClosing with regFlag still false, so the backup prompt
                        // and the disconnects still run.
                        Close();
                        return;
                    }

                    // doMonthEnd runs only after both confirmations and a successful login, and
                    // the success message follows it directly.
                    MonthEndPeriod monthEnd = new MonthEndPeriod();
                    monthEnd.doMonthEnd();
                    MessageBox.Show("Period closure performed successfully", "Month end", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Invoices open through viewInvoices from both the toolbar icon and the Invoices menu
        /// item.
        /// </summary>
        private void btnInvoices_Click(object sender, EventArgs e)
        {
            viewInvoices();
        }

        private void invoicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewInvoices();
        }


        #region UI for advance & receive
        /// <summary>
        /// Customer payment view. It is reached through the two handlers below.
        /// </summary>
        private void viewPayments()
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewCustomerPayment, this, operationToolStrip);
            adjustSpacer();
        }
        private void btnPayment_Click(object sender, EventArgs e)
        {
            viewPayments();
        }

        private void receivePaymentForInvoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewPayments();
        }
        #endregion

        /// <summary>
        /// The journal view opens without a helper method, using the same close, setup and spacing
        /// steps as the view methods.
        /// </summary>
        private void debitOrCreditAnAccountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewDebitOrCreditAccount, this, operationToolStrip);
            adjustSpacer();
        }

        private void printAccountListToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #region purchases
        /// <summary>
        /// Purchase orders are opened from both the menu item and the toolbar icon.
        /// </summary>
        private void showPurchaseOrders()
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewPurchaseOrder, this, operationToolStrip);
            adjustSpacer();
        }
        private void purchaseOrdersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showPurchaseOrders();
        }

        private void btnPurchaseOrder_Click(object sender, EventArgs e)
        {
            showPurchaseOrders();
        }
        #endregion

        #region GRNs
        /// <summary>
        /// Goods received notes map to the viewPurchase kind in operationTools.
        /// </summary>
        private void showGRNs()
        {
            closeMDIChildren();
            operationTools.Setup(operationActionFunction.viewPurchase, this, operationToolStrip);
            adjustSpacer();
        }
        private void goodsReceivednotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showGRNs();
        }

        private void btnGRN_Click(object sender, EventArgs e)
        {
            showGRNs();
        }
        #endregion

        #region transfer
        private void showTransfer()
        {
            closeMDIChildren();
            // The transfer view uses the viewAccountTranfer member, spelled as it is declared.
            operationTools.Setup(operationActionFunction.viewAccountTranfer, this, operationToolStrip);
            adjustSpacer();
        }
        private void transferMoneyBetweenAccountsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showTransfer();
        }
        #endregion

        private void printstatementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The account picked in the lookup dialog is passed straight to the statement report.
            ReportWrapperClass.printStatement(this, DataNavForm.doLookup(operationActionFunction.viewAccount, this, "Please select the account"));
        }

        private void exportAccountsToCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void exportTransactionsToCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void exportTransactionsToCSVToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // The save dialog is shared by both exports, so its filter, default name and extension
            // are reset every time it is used.
            saveFileDialog1.Filter = "CSV files (*.csv)|*.csv";
            saveFileDialog1.FileName = "transactions.csv";
            saveFileDialog1.DefaultExt = "csv";
            // Nothing is exported when the dialog is cancelled, and the chosen path is read back
            // from the dialog.
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CSVExporter export = new CSVExporter();
                // Exports whatever the qTransCSV query returns.
                export.doExport("select * from qTransCSV", saveFileDialog1.FileName);

                MessageBox.Show("Export transactions completed", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Same steps as the transactions export, with accounts.csv as the default name and the
        /// accounts query as the source.
        /// </summary>
        private void exportAccountsToCSVToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "CSV files (*.csv)|*.csv";
            saveFileDialog1.FileName = "accounts.csv";
            saveFileDialog1.DefaultExt = "csv";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CSVExporter export = new CSVExporter();
                // Exports whatever the qAccountCSV query returns.
                export.doExport("select * from qAccountCSV", saveFileDialog1.FileName);

                MessageBox.Show("Export accounts completed", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void printAgeAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The wait cursor covers both the balance recalculation and the preview call.
            this.Cursor = Cursors.WaitCursor;
            // Balances are recalculated before previewing so the age analysis reflects current
            // transactions.
            ReportWrapperClass.calculateAllBalances();
            // The age analysis and stock inventory previews pass a fifth false argument that the
            // other report calls leave out.
            ReportWrapperClass.previewReport(ReportWrapperClass.eReport.ageAnalysis, "", 0, "Age analysis", false);
            this.Cursor = Cursors.Default;
        }

        private void netWorthReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Defaults to today. Cancelling the date dialog produces no report.
            DateTime impliedDate = DateTime.Now;
            // GetDate can change impliedDate through ref and returns whether the user confirmed
            // the dialog.
            if (FormDates.GetDate("Net worth at date", ref impliedDate))
            {
                this.Cursor = Cursors.WaitCursor;
                TransactionObject t = new TransactionObject();
                // Asset and liability values are computed as at the chosen date before the report
                // reads them.
                t.calculateAssetLiabValues(impliedDate);
                // The cursor is reset before the preview starts, so it covers only the
                // calculation.
                this.Cursor = Cursors.Default;
                // This overload takes the chosen date in place of the empty string and zero that
                // the undated reports pass.
                ReportWrapperClass.previewReport(ReportWrapperClass.eReport.netWorth, "Net worth", impliedDate);
            }
        }

        private void printActualIncomeAndExpenditureReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each undated preview passes a report kind, an empty string, zero and a caption. This
            // report and the two that follow share the caption "Income and expenditure".
            ReportWrapperClass.previewReport(ReportWrapperClass.eReport.ActualIncomeAndExpenditure, "", 0, "Income and expenditure");
        }

        private void printIncomeByIncomeTypeReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportWrapperClass.previewReport(ReportWrapperClass.eReport.IncomeByType, "", 0, "Income and expenditure");
        }

        private void printExpenditureByCategoryReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportWrapperClass.previewReport(ReportWrapperClass.eReport.ExpenditureByCategory, "", 0, "Income and expenditure");
        }

        private void printBudgetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The budget report and the actual vs budgeted report below share the caption
            // "Budget".
            ReportWrapperClass.previewReport(ReportWrapperClass.eReport.Budget, "", 0, "Budget");
        }

        private void printActualVsPlannedReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportWrapperClass.previewReport(ReportWrapperClass.eReport.ActualVsPlannedIncomeExpenditure, "", 0, "Budget");
        }

        private void printStockInventoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportWrapperClass.previewReport(ReportWrapperClass.eReport.stockLevel, "", 0, "Stock inventory", false);
        }

        private void salesReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both sales reports share the caption "Sales report".
            ReportWrapperClass.previewReport(ReportWrapperClass.eReport.productSalesReport, "", 0, "Sales report");
        }

        private void invoicesByProductTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportWrapperClass.previewReport(ReportWrapperClass.eReport.salesByProductType, "", 0, "Sales report");
        }

        /// <summary>
        /// In this edition the menu item only shows a notice. No report is produced.
        /// </summary>
        private void salesTaxReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, "This report is only available in the Professional version of SoHoMoney. Please visit http://www.product.example for more information.", "Not available", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region Multiuser UI
        private void viewUsers()
        {
            // The edition check comes before the login prompt, so freeware users are never asked
            // for credentials here.
            if (StaticUtils.IsFreeware)
            {
                MessageBox.Show("Multi-user functionality is only available in the Professional version.", "Not allowed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Viewing users needs a fresh login. Cancelling keeps the current view.
            if (FormLogin.doLogin(this) == FormLogin.eLoginResult.lrSuccess)
            {
                closeMDIChildren();
                // The users view is set up only after the edition check and a fresh login have
                // both passed.
                operationTools.Setup(operationActionFunction.viewUser, this, operationToolStrip);
                adjustSpacer();
            }
        }
        private void systemusersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewUsers();
        }
        #endregion
        #endregion Forms

    }
}
