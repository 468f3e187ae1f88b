/*
 * Edits one stock item record held in a shared meta table, with grids for its stock transactions
 * and its attached documents. On load, the table's fields fill the controls on the tab control. A
 * new record takes the company profile's sales tax rate. The record is then saved, and both child
 * editors are linked through its CurrentID. Stock buttons create a TransactionObject for the
 * current item and then refresh the transaction grid. Closing the form by any route copies the
 * controls back, saves, and clears the edit state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using dalvorix;

namespace SOHOMoney
{
    public partial class FormStock : Form
    {
        /// <summary>
        /// Load reads this table's EditState and CurrentID, so the caller sets both before showing
        /// the form.
        /// </summary>
        private MetaTable metaTable = AppGlobals.MetaTables.Table(18);
        /// <summary>
        /// Entry forms created with this form and handed to the child editors in Load.
        /// </summary>
        private FormDescrQtyRateAmount fDQRA = new FormDescrQtyRateAmount();
        private FormDocs fDocs = new FormDocs();
        
        
        public FormStock()
        {
            InitializeComponent();
        }

        private void FormStock_Load(object sender, EventArgs e)
        {
            metaTable.populateControls(this.tabControl1);
            
            if (metaTable.EditState == StaticUtils.eEditStates.esNew)
            {
                // Get the sales tax rate from Profile Company:
                AppGlobals.MetaTables.Table((int)MetaTablesClass.eMetaTables.kMetaProfile).CurrentID = 1;
                // populateControls has already run, so the profile rate is written to both the
                // field and its control.
                metaTable.Fields("comp_serv_taxrate").AsDouble = AppGlobals.MetaTables.Table((int)MetaTablesClass.eMetaTables.kMetaProfile).Fields("profile_salestaxrate").AsDouble;
                this.comp_serv_taxrate.AsDouble = metaTable.Fields("comp_serv_taxrate").AsDouble;
            }
            // Saves before either child editor is given CurrentID as its parent key.
            metaTable.doUpdate();

            // Link to the child editor:
            this.cedTrans.Setup(operationActionFunction.viewStockAdjustment, "stock_id", metaTable.CurrentID, fDQRA);

            // Place the table in editing mode:
            metaTable.editRecord(metaTable.CurrentID, true);

            // Link to the child editor:
            this.cedDocs.Setup((int)MetaTablesClass.eMetaTables.kMetaDoc, "parent_id", metaTable.CurrentID, fDocs);

        }

        private void FormStock_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close, including through the OK button, so edits are copied back
            // and saved here. Resetting EditState leaves the shared table idle for the next
            // caller.
            metaTable.retrieveControls(this.tabControl1);
            metaTable.doUpdate();
            metaTable.EditState = StaticUtils.eEditStates.esNone;
   
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saving happens in FormStock_FormClosing, not here.
            Close();
        }

        private void btnTakeon_Click(object sender, EventArgs e)
        {

        }

        private void btnAddTakeon_Click(object sender, EventArgs e)
        {
            // Set up a form for entry to describe the transaction (a class
            // method will return a flag indicating whether the action
            // was completed - e.g. cancelled).
            if (FormLogin.doLogin(this) != FormLogin.eLoginResult.lrSuccess)
                MessageBox.Show("Access denied", "Denied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                // The user is asked to confirm only after a successful login; choosing Cancel
                // changes nothing.
                if (MessageBox.Show("You should use purchase orders and Goods Received Notes for ordinary stock receipts. Proceed?", "Proceed", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    TransactionObject tO = new TransactionObject();
                    // CurrentID ties the new transaction to this stock item, and the refresh shows
                    // it in the grid.
                    tO.addStockTakeon(metaTable.CurrentID, this);
                    this.cedTrans.doRefresh();
                }
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            cedTrans.deleteChild();
        }

        private void btnWriteoff_Click(object sender, EventArgs e)
        {
            // Same pattern as take-on, but with no login or confirmation step.
            TransactionObject tO = new TransactionObject();
            tO.addStockWriteOff(metaTable.CurrentID, this);
            this.cedTrans.doRefresh();
            // Note that the calling routine refreshes the control.
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            TransactionObject tO = new TransactionObject();
            tO.addStockReturnToSupplier(metaTable.CurrentID, this);
            cedTrans.doRefresh();
            // Note that the calling routine refreshes the control.
        }

    

        private void btnAddDoc_Click(object sender, EventArgs e)
        {
            cedDocs.addChild();

        }

        private void btnUpdateDoc_Click(object sender, EventArgs e)
        {
            cedDocs.editChild();

        }

        private void btnRemoveDoc_Click(object sender, EventArgs e)
        {
            cedDocs.deleteChild();
            
        }

        private void FormStock_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so focus lands on the description once the controls are
            // filled.
            comp_serv_descr.SetFocus();
        }

        private void btnReturnCust_Click(object sender, EventArgs e)
        {
            TransactionObject tO = new TransactionObject();
            tO.addStockReturnFromCustomer(metaTable.CurrentID, this);
            cedTrans.doRefresh();
            // Note that the calling routine refreshes the control.
        }
    }
}
