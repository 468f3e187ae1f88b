/*
 * Edits one transaction line in a modal dialog. getQtyRateAmount opens the line for editing in the
 * TranLines meta table and publishes that table's id in AppGlobals.EditingMetaTable. The Load
 * handler reads the id back, fills the boxes from the record and recalculates. calcAmount runs on
 * load, whenever the quantity box loses focus, and again before OK writes every box back to the
 * record and saves it with doUpdate. Cancel closes without saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dalvorix;

namespace SOHOMoney
{
    /// <summary>
    /// One line of a transaction or one stock movement: description, quantity, rate, discount and
    /// tax, and the amount worked out by StockServiceAssembly. It edits the current record of the
    /// meta table in AppGlobals.EditingMetaTable and saves it on OK.
    /// </summary>
    public class FormDescrQtyRateAmount : Form
    {
        /// <summary>
        /// Set in Load from AppGlobals.EditingMetaTable, so that global must name the right table
        /// before the form is shown.
        /// </summary>
        private MetaTable metaTable;
        private StockServiceAssembly ssa = new StockServiceAssembly();
        private Label[] labels = new Label[6];
        private TextBox txtDescr = new TextBox();
        private DBText txtQty = new DBText();
        private DBText txtRate = new DBText();
        private DBText txtDiscount = new DBText();
        private DBText txtTax = new DBText();
        private Label labAmount = new Label();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public FormDescrQtyRateAmount()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            string[] captions = { "Description:", "Quantity:", "Rate:", "Discount (%):", "Tax:", "Amount:" };
            Control[] boxes = { txtDescr, txtQty, txtRate, txtDiscount, txtTax, labAmount };
            for (int i = 0; i < 6; i++)
            {
                labels[i] = new Label();
                labels[i].Location = new Point(12, 15 + 30 * i);
                labels[i].Size = new Size(90, 20);
                labels[i].Text = captions[i];
                boxes[i].Location = new Point(105, 12 + 30 * i);
                boxes[i].Size = new Size(i == 0 ? 280 : 100, 20);
                this.Controls.Add(labels[i]);
                this.Controls.Add(boxes[i]);
            }
            this.txtDescr.Name = "txtDescr";
            this.txtQty.Name = "txtQty";
            this.txtQty.Numeric = true;
            this.txtQty.MinValue = 0;
            this.txtQty.AllowEmpty = false;
            this.txtQty.Leave += new EventHandler(this.txtQty_Leave);
            this.txtRate.Name = "txtRate";
            this.txtRate.Numeric = true;
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Numeric = true;
            this.txtDiscount.MinValue = 0;
            this.txtDiscount.MaxValue = 100;
            this.txtTax.Name = "txtTax";
            this.txtTax.Numeric = true;
            this.labAmount.Name = "labAmount";
            this.btnOK.Location = new Point(229, 195);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(310, 195);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(400, 230);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormDescrQtyRateAmount";
            this.Load += new EventHandler(this.FormDescrQtyRateAmount_Load);
        }

        /// <summary>
        /// Edits transaction line lineId; true when the user pressed OK.
        /// </summary>
        public static bool getQtyRateAmount(int lineId, Form parent, string caption)
        {
            MetaTable lines = AppGlobals.MetaTables.Table((int)AppGlobals.MetaTableNames.TranLines);
            // The record is opened and its table id published before the form is created, because
            // the Load handler reads both.
            lines.editRecord(lineId, true);
            AppGlobals.EditingMetaTable = lines.MetaID;
            FormDescrQtyRateAmount f = new FormDescrQtyRateAmount();
            f.Text = caption;
            return f.ShowDialog(parent) == DialogResult.OK;
        }

        private void FormDescrQtyRateAmount_Load(object sender, EventArgs e)
        {
            metaTable = AppGlobals.MetaTables.Table(AppGlobals.EditingMetaTable);
            // An empty caption falls back to the table's own edit caption.
            if (Text.Length == 0)
                Text = metaTable.getEditCaption();
            txtDescr.Text = metaTable.Fields("tran_line_descr").AsString;
            txtQty.AsDouble = metaTable.Fields("tran_line_qty").AsDouble;
            txtRate.AsDouble = metaTable.Fields("tran_line_rate").AsDouble;
            txtDiscount.AsDouble = metaTable.Fields("tran_line_discount").AsDouble;
            txtTax.AsDouble = metaTable.Fields("tran_line_tax").AsDouble;
            // The stored amount text is shown first, but calcAmount replaces it whenever the line
            // has an item.
            labAmount.Text = metaTable.Fields("tran_line_amount").Value;
            calcAmount();
        }

        /// <summary>
        /// Keeps the quantity within the item's minimum and maximum and works out the amount and
        /// tax of the item, or of all its components for an assembly.
        /// </summary>
        private void calcAmount()
        {
            // A line with no item (id 0 or below) keeps its quantity, tax and amount as stored or
            // typed.
            int item = metaTable.Fields("comp_serv_id").AsInteger;
            if (item <= 0)
                return;
            double amt = 0, tax = 0;
            // checkStockQty may change the typed quantity, so the box is rewritten before the
            // amounts are worked out from it.
            txtQty.AsDouble = ssa.checkStockQty(item, txtQty.AsDouble);
            int assembly = AppGlobals.MetaTables.Table((int)AppGlobals.MetaTableNames.ShAssembly).DimensionID;
            // The item's dimension_id, read as text, is compared with the assembly table's
            // dimension. This decides between totalling the assembly's components and pricing the
            // item alone.
            if (AppGlobals.Connection.getFieldValue("comp_serv", "comp_serv_id", item, "dimension_id") == Convert.ToString(assembly))
                ssa.calcAssemblyTotal(item, txtQty.AsDouble, txtDiscount.AsDouble, ref amt, ref tax);
            else
                ssa.calcCompServAmounts(item, txtQty.AsDouble, txtDiscount.AsDouble, ref amt, ref tax);
            // Tax and amount come only from the service calls; the rate box plays no part in them.
            txtTax.AsDouble = tax;
            labAmount.Text = string.Format(MetaField.DoubleFormatString, amt);
        }

        private void txtQty_Leave(object sender, EventArgs e)
        {
            calcAmount();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Recalculated here because pressing Enter triggers OK without the quantity box losing
            // focus.
            calcAmount();
            metaTable.Fields("tran_line_descr").AsString = txtDescr.Text;
            metaTable.Fields("tran_line_qty").AsDouble = txtQty.AsDouble;
            metaTable.Fields("tran_line_rate").AsDouble = txtRate.AsDouble;
            metaTable.Fields("tran_line_discount").AsDouble = txtDiscount.AsDouble;
            metaTable.Fields("tran_line_tax").AsDouble = txtTax.AsDouble;
            metaTable.Fields("tran_line_amount").Value = labAmount.Text;
            // DialogResult is set only after the save, so a true result from getQtyRateAmount
            // means the line was written.
            metaTable.doUpdate();
            DialogResult = DialogResult.OK;
        }
    }
}
