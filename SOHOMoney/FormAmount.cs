/*
 * Modal dialog that edits one transaction-group record held in a MetaTable. doShow must run first:
 * it stores the MetaTable, copies the record's fields into the controls, shows the form, and
 * writes amount, tax values and description back only when OK was pressed. FormClosing runs on
 * every close. It pulls the bound controls back into the MetaTable and sets the payment method
 * from the radio buttons. disEnable ties the tax group box to the checkbox and locks editing when
 * the record may not be changed.
 */
using System;
using System.Windows.Forms;
using dalvorix;

namespace SOHOMoney
{
    public partial class FormAmount : Form
    {
        private Double theValue;
        private Double taxCredit = 0;
        private Double taxDeduct = 0;
        private String theDescr;
        /// <summary>
        /// Starts true, so closing by any route other than OK counts as a cancel; only btnOK_Click
        /// clears it.
        /// </summary>
        private Boolean wasCancelled = true;
        private MetaTable metaTable;

        public FormAmount()
        {
            InitializeComponent();
        }

        public Double MaxValue
        {
            set { dbText1.MaxValue = value; }
        }
        public Double MinValue
        {
            set { dbText1.MinValue = value; }
        }
        public static Boolean showAmount(String caption, Form parent, MetaTable mt)
        {
            // The form is disposed as soon as doShow returns its result.
            using (FormAmount f = new FormAmount())
                return f.doShow(caption, parent, mt);
        }
        /// <summary>
        /// Loads the record from mt into the controls, shows the dialog modally, then writes the
        /// edited values back into mt. Returns false only when wasCancelled is set, that is when
        /// the dialog is closed other than by OK.
        /// </summary>
        public Boolean doShow(String caption, Form parent, MetaTable mt)
        {
            this.Text = caption;
            this.metaTable = mt;
            this.metaTable.populateControls(tabControl1);
            disEnable();
            this.dbText1.AsDouble = this.metaTable.Fields("tran_group_total").AsDouble;
            this.txtTaxCredit.AsDouble = this.metaTable.Fields("tran_group_taxcredit").AsDouble;
            this.txtTaxDeduct.AsDouble = this.metaTable.Fields("tran_group_taxdeduct").AsDouble;
            // Any non-zero tax value ticks the box. For example, credit 0 and deduction 5 ticks
            // it. The change fires ckTax_CheckedChanged_1, which re-runs disEnable to enable
            // gbTax.
            if (this.txtTaxCredit.AsDouble > 0 || this.txtTaxDeduct.AsDouble > 0)
            {
                this.ckTax.Checked = true;
            }
            this.txtDescr.AsString = this.metaTable.Fields("tran_group_descr").AsString;
            // Codes 0 to 6 match the seven radio buttons in their order in the group box. Any
            // other code leaves the current selection, which the designer sets to electronic
            // transfer.
            switch (this.metaTable.Fields("tran_group_paymeth").AsInteger)
            {
                case 0:
                    this.rbCash.Checked = true;
                    break;
                case 1:
                    this.rbCheck.Checked = true;
                    break;
                case 2:
                    this.rbDeposit.Checked = true;
                    break;
                case 3:
                    this.rbElecTransfer.Checked = true;
                    break;
                case 4:
                    this.rbMoneyWire.Checked = true;
                    break;
                case 5:
                    this.rbBankDebit.Checked = true;
                    break;
                case 6:
                    this.rbOther.Checked = true;
                    break;
            }
            // Shows each account's entity_fullname, looked up in the entity table by entity_id.
            labFrom.Text = AppGlobals.Connection.getFieldValue("entity", "entity_id", this.metaTable.Fields("from_account_id").AsInteger, "entity_fullname");
            labTo.Text = AppGlobals.Connection.getFieldValue("entity", "entity_id", this.metaTable.Fields("to_account_id").AsInteger, "entity_fullname");
            // Blocks until the form closes, so FormClosing has already copied the control values
            // into metaTable by the time this returns.
            this.ShowDialog(parent);
            if (this.wasCancelled)
            {
                return false;
            }
            // The payment method is not written here because FormClosing has already set it.
            this.metaTable.Fields("tran_group_total").AsDouble = this.dbText1.AsDouble;
            this.metaTable.Fields("tran_group_taxcredit").AsDouble = this.txtTaxCredit.AsDouble;
            this.metaTable.Fields("tran_group_taxdeduct").AsDouble = this.txtTaxDeduct.AsDouble;
            this.metaTable.Fields("tran_group_descr").AsString = this.txtDescr.AsString;
            return true;
        }

        private void FormAmount_Load(object sender, EventArgs e)
        {
            // Centers on the screen that contains point (0,0). A 460-pixel-wide form on a
            // 1920-pixel screen gets Left = (1920 - 460) / 2 = 730.
            this.Left = (Screen.GetBounds(new System.Drawing.Point(0, 0)).Width - this.Width) / 2;
            this.Top = (Screen.GetBounds(new System.Drawing.Point(0, 0)).Height - this.Height) / 2;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.wasCancelled = false;
            this.Close();
        }

        private void FormAmount_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including a cancel. Bound fields and the payment method in
            // metaTable are updated even when doShow then returns false.
            this.metaTable.retrieveControls(tabControl1);
            this.theValue = this.dbText1.AsDouble;
            this.theDescr = this.txtDescr.AsString;
            this.taxCredit = this.txtTaxCredit.AsDouble;
            this.taxDeduct = this.txtTaxDeduct.AsDouble;
            // Buttons in one group box are mutually exclusive, so at most one of these branches
            // matches. The codes mirror the switch in doShow.
            if (this.rbCash.Checked)
            {
                metaTable.Fields("tran_group_paymeth").AsInteger = 0;
            }
            if (this.rbCheck.Checked)
            {
                metaTable.Fields("tran_group_paymeth").AsInteger = 1;
            }
            if (this.rbDeposit.Checked)
            {
                metaTable.Fields("tran_group_paymeth").AsInteger = 2;
            }
            if (this.rbElecTransfer.Checked)
            {
                metaTable.Fields("tran_group_paymeth").AsInteger = 3;
            }
            if (this.rbMoneyWire.Checked)
            {
                metaTable.Fields("tran_group_paymeth").AsInteger = 4;
            }
            if (this.rbBankDebit.Checked)
            {
                metaTable.Fields("tran_group_paymeth").AsInteger = 5;
            }
            if (this.rbOther.Checked)
            {
                metaTable.Fields("tran_group_paymeth").AsInteger = 6;
            }
        }

        private void ckTax_ChangeUICues(object sender, UICuesEventArgs e)
        {
        }
        
        /// <summary>
        /// The second check overrides the first. A record that checkAllowEdit rejects keeps every
        /// editing control disabled, and ckTax is disabled as well, so the tax box can't be
        /// re-enabled by toggling it.
        /// </summary>
        private void disEnable()
        {
            if (this.ckTax.Checked)
            {
                this.gbTax.Enabled = true;
            }
            else
            {
                this.gbTax.Enabled = false;
            }
            if (!this.metaTable.checkAllowEdit(this.metaTable.CurrentID))
            {
                this.txtDescr.Enabled = false;
                gbTax.Enabled = false;
                this.dbText1.Enabled = false;
                this.groupBox2.Enabled = false;
                this.ckTax.Enabled = false;
            }
        }
        
        private void ckTax_CheckedChanged(object sender, EventArgs e)
        {
            disEnable();
        }

        /// <summary>
        /// This is the handler the designer attaches to ckTax.CheckedChanged.
        /// </summary>
        private void ckTax_CheckedChanged_1(object sender, EventArgs e)
        {
            disEnable();        
        }

        private void FormAmount_Shown(object sender, EventArgs e)
        {
            // Puts the caret in the description field once the dialog is visible.
            this.txtDescr.SetFocus();
        }

        private void btnDocs_Click(object sender, EventArgs e)
        {

        }
    }
}
