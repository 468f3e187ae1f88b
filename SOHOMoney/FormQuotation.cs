/*
 * Edits one quotation, the current record of the TranGroup meta table, and its line items and
 * attached documents. On load the record's fields are copied into the controls on the tab control,
 * two child editors are bound to the line and link tables by the current record id, and the
 * customer name and total are shown. The add-stock, add-service and add-assembly buttons each run
 * a lookup and pass the chosen id to doAdd, which creates a line, lets the user set quantity and
 * rate, and refreshes the grid and total. On closing, the controls are copied back and the record
 * is saved.
 */
using System;
using System.Windows.Forms;
using dalvorix;

namespace SOHOMoney
{
    public partial class FormQuotation : Form
    {
        /// <summary>
        /// Both tables come from AppGlobals when the form is built; metaTable must already point at
        /// the quotation, since Load reads its CurrentID and fields.
        /// </summary>
        MetaTable metaTable = AppGlobals.MetaTables.Table((int)AppGlobals.MetaTableNames.TranGroup);
        MetaTable lineTable = AppGlobals.MetaTables.Table((int)AppGlobals.MetaTableNames.TranLines);

        public FormQuotation()
        {
            InitializeComponent();
        }



        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormQuotation_Shown(object sender, EventArgs e)
        {
            tran_group_dt.Focus();
        }

        private void FormQuotation_Load(object sender, EventArgs e)
        {
            // Places the form at the top-left corner of the screen.
            this.Left = 0;
            this.Top = 0;
            metaTable.populateControls(tabControl1);
// setup child editors
            edItems.Setup((int)AppGlobals.MetaTableNames.TranLines, "tran_group_id", metaTable.CurrentID, this);
            // Document links use fDocs as their edit form, keyed on parent_id rather than
            // tran_group_id.
            edDocs.Setup((int)AppGlobals.MetaTableNames.TranLinks, "parent_id", metaTable.CurrentID,fDocs);

            this.Text = "Quotation for: " + AppGlobals.Connection.getFieldValue("entity", "entity_id", metaTable.Fields("to_account_id").AsInteger, "entity_fullname");
            labCustomer.Text = AppGlobals.Connection.getFieldValue("entity", "entity_id", metaTable.Fields("to_account_id").AsInteger, "entity_fullname");
            status_id.Populate(metaTable.Fields("status_id").AsInteger);
            calcTotal();

        }


        private void FormQuotation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Control values are read back before doUpdate so edits made on either tab are in the
            // record when it is saved.
            metaTable.retrieveControls(tabControl1);
            metaTable.doUpdate();
            // Reset to esNone after saving so the shared table is not left in edit state for the
            // next form.
            metaTable.EditState = StaticUtils.eEditStates.esNone;
            // fDocs lives as long as this form, so it is disposed here.
            fDocs.Dispose();
        }

        private void btnAddDoc_Click(object sender, EventArgs e)
        {
            edDocs.addChild();
        }
        private void btnUpdateDoc_Click(object sender, EventArgs e)
        {
            edDocs.editChild();
        }
        private void btnRemoveDoc_Click(object sender, EventArgs e)
        {
            edDocs.deleteChild();
        }

        /// <summary>
        /// Built with the form and shared by every add, edit and remove on the Documents tab.
        /// </summary>
        FormDocs fDocs = new FormDocs();

        /// <summary>
        /// Adds one line item for the comp_serv id compserv, with defaults copied from that item
        /// and the customer. It saves the line, reopens it by recNo, lets the user change it in the
        /// quantity/rate dialog titled caption, and saves it again.
        /// </summary>
        void doAdd(int compserv, string caption)
        {
            int recNo = lineTable.appendRecord();
            lineTable.Fields("line_type_id").AsInteger = (int)AppGlobals.LineTypes.LineItem;
            lineTable.Fields("comp_serv_id").AsInteger = compserv;
// The following blocks are required so that we can calc the monetary values.
            lineTable.Fields("tran_group_id").AsInteger = metaTable.Fields("tran_group_id").AsInteger;
            lineTable.Fields("tran_line_descr").AsString = AppGlobals.Connection.getFieldValue("comp_serv","comp_serv_id",compserv,"comp_serv_descr");
            lineTable.Fields("tran_line_code").AsString = AppGlobals.Connection.getFieldValue("comp_serv", "comp_serv_id", compserv, "comp_serv_code");
            // Quantity, tax rate and rate are set as strings taken straight from the item's
            // default quantity, tax rate and charge-out columns.
            lineTable.Fields("tran_line_qty").AsString = AppGlobals.Connection.getFieldValue("comp_serv", "comp_serv_id", compserv, "comp_serv_defqty");
            lineTable.Fields("tran_line_tax").AsString = AppGlobals.Connection.getFieldValue("comp_serv", "comp_serv_id", compserv, "comp_serv_taxrate");
            lineTable.Fields("tran_line_rate").AsString = AppGlobals.Connection.getFieldValue("comp_serv", "comp_serv_id", compserv, "comp_serv_chargeout");
            // The discount comes from the customer's entity row, found through the quotation's
            // to_account_id.
            lineTable.Fields("tran_line_discount").AsString = AppGlobals.Connection.getFieldValue("entity", "entity_id", metaTable.Fields("to_account_id").AsInteger, "entity_discount");
            lineTable.doUpdate();

            // The first doUpdate has stored the defaults; recNo from appendRecord reopens that
            // same line for the dialog.
            lineTable.editRecord(recNo, true);

            FormDescrQtyRateAmount.getQtyRateAmount(recNo, this,caption);
            lineTable.doUpdate();
  
            edItems.doRefresh();
            calcTotal();

        }
        private void addStock()
        {
            int compServ = DataNavForm.doLookup((int)AppGlobals.MetaTableNames.ShStock, this);
            // Only an id above 0 adds a line; any other lookup result adds nothing.
            if (compServ > 0)
            {
                doAdd(compServ, "Stock item");
            }
        }
        private void btnStock_Click(object sender, EventArgs e)
        {
            addStock();
        }
        private void addService()
        {
            int compServ = DataNavForm.doLookup((int)AppGlobals.MetaTableNames.ShServices, this);
            if (compServ > 0)
            {
                doAdd(compServ, "Service item");
            }
        }

        private void addAssembly()
        {
            int compServ = DataNavForm.doLookup((int)AppGlobals.MetaTableNames.ShAssembly, this);
            if (compServ > 0)
            {
                doAdd(compServ, "Assembly");
            }
        }


        private void btnRemove_Click(object sender, EventArgs e)
        {
            edItems.deleteChild();
            // Recomputed so the shown total drops the removed line.
            calcTotal();
        }

        private void btnAddService_Click(object sender, EventArgs e)
        {
            addService();
        }

        private void btnAssembly_Click(object sender, EventArgs e)
        {
            this.addAssembly();
        }
        /// <summary>
        /// Sums the saved lines of the current quotation, shows the sum in the local currency
        /// format, and stores it in tran_group_total of the current record.
        /// </summary>
        private void calcTotal()
        {
            TransactionObject t = new TransactionObject();
            labTotal.Text = "Quotation total: " + t.calcLinesTotal(metaTable.CurrentID).ToString("C");
            metaTable.Fields("tran_group_total").AsDouble = t.calcLinesTotal(metaTable.CurrentID);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Non-modal preview of the quotation report, filtered to this quotation's
            // tran_group_id.
            ReportWrapperClass.previewReport((int)AppGlobals.ReportNames.Quotation, "tran_group_id", metaTable.Fields("tran_group_id").AsInteger, "Quotation", false);
        }

        private void btnCreateInvoice_Click(object sender, EventArgs e)
        {
            TransactionObject t = new TransactionObject();
            // The success message is shown once this call returns.
            t.copyQuotationToInvoice(metaTable.CurrentID);
            MessageBox.Show("Invoice created", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
