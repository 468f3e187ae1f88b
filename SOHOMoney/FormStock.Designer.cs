namespace SOHOMoney
{
    partial class FormStock
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.comp_serv_sku = new dalvorix.DBText();
            this.label10 = new System.Windows.Forms.Label();
            this.comp_serv_taxrate = new dalvorix.DBText();
            this.label9 = new System.Windows.Forms.Label();
            this.comp_serv_chargeout = new dalvorix.DBText();
            this.label8 = new System.Windows.Forms.Label();
            this.comp_serv_cost = new dalvorix.DBText();
            this.label7 = new System.Windows.Forms.Label();
            this.comp_serv_maxqty = new dalvorix.DBText();
            this.label6 = new System.Windows.Forms.Label();
            this.comp_serv_minqty = new dalvorix.DBText();
            this.label5 = new System.Windows.Forms.Label();
            this.comp_serv_defqty = new dalvorix.DBText();
            this.label4 = new System.Windows.Forms.Label();
            this.comp_serv_units = new dalvorix.DBText();
            this.label3 = new System.Windows.Forms.Label();
            this.comp_serv_code = new dalvorix.DBText();
            this.label2 = new System.Windows.Forms.Label();
            this.comp_serv_descr = new dalvorix.DBText();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnReturnCust = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnWriteoff = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAddTakeon = new System.Windows.Forms.Button();
            this.cedTrans = new dalvorix.ChildEditor();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnUpdateDoc = new System.Windows.Forms.Button();
            this.btnRemoveDoc = new System.Windows.Forms.Button();
            this.btnAddDoc = new System.Windows.Forms.Button();
            this.cedDocs = new dalvorix.ChildEditor();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(4, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(616, 356);
            this.tabControl1.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.comp_serv_sku);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.comp_serv_taxrate);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.comp_serv_chargeout);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.comp_serv_cost);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.comp_serv_maxqty);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.comp_serv_minqty);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.comp_serv_defqty);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.comp_serv_units);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.comp_serv_code);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.comp_serv_descr);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(608, 330);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Stock item";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // comp_serv_sku
            // 
            this.comp_serv_sku.AllowEmpty = true;
            this.comp_serv_sku.AsDouble = -9E+99D;
            this.comp_serv_sku.AsString = "";
            this.comp_serv_sku.FormatString = "";
            this.comp_serv_sku.Location = new System.Drawing.Point(154, 61);
            this.comp_serv_sku.MaxValue = 9E+99D;
            this.comp_serv_sku.MinValue = -9E+99D;
            this.comp_serv_sku.Name = "comp_serv_sku";
            this.comp_serv_sku.Numeric = false;
            this.comp_serv_sku.Size = new System.Drawing.Size(120, 20);
            this.comp_serv_sku.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(130, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Stock keeping unit (SKU):";
            // 
            // comp_serv_taxrate
            // 
            this.comp_serv_taxrate.AllowEmpty = true;
            this.comp_serv_taxrate.AsDouble = 0D;
            this.comp_serv_taxrate.AsString = "";
            this.comp_serv_taxrate.FormatString = "";
            this.comp_serv_taxrate.Location = new System.Drawing.Point(154, 258);
            this.comp_serv_taxrate.MaxValue = 9E+99D;
            this.comp_serv_taxrate.MinValue = 0D;
            this.comp_serv_taxrate.Name = "comp_serv_taxrate";
            this.comp_serv_taxrate.Numeric = false;
            this.comp_serv_taxrate.Size = new System.Drawing.Size(64, 20);
            this.comp_serv_taxrate.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 258);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Sales tax rate %: ";
            // 
            // comp_serv_chargeout
            // 
            this.comp_serv_chargeout.AllowEmpty = true;
            this.comp_serv_chargeout.AsDouble = 0D;
            this.comp_serv_chargeout.AsString = "";
            this.comp_serv_chargeout.FormatString = "C";
            this.comp_serv_chargeout.Location = new System.Drawing.Point(154, 230);
            this.comp_serv_chargeout.MaxValue = 9E+99D;
            this.comp_serv_chargeout.MinValue = 0D;
            this.comp_serv_chargeout.Name = "comp_serv_chargeout";
            this.comp_serv_chargeout.Numeric = false;
            this.comp_serv_chargeout.Size = new System.Drawing.Size(120, 20);
            this.comp_serv_chargeout.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 230);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Charge-out rate:";
            // 
            // comp_serv_cost
            // 
            this.comp_serv_cost.AllowEmpty = true;
            this.comp_serv_cost.AsDouble = 0D;
            this.comp_serv_cost.AsString = "";
            this.comp_serv_cost.FormatString = "C";
            this.comp_serv_cost.Location = new System.Drawing.Point(154, 202);
            this.comp_serv_cost.MaxValue = 9E+99D;
            this.comp_serv_cost.MinValue = 0D;
            this.comp_serv_cost.Name = "comp_serv_cost";
            this.comp_serv_cost.Numeric = false;
            this.comp_serv_cost.Size = new System.Drawing.Size(120, 20);
            this.comp_serv_cost.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 204);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Internal cost: ";
            // 
            // comp_serv_maxqty
            // 
            this.comp_serv_maxqty.AllowEmpty = true;
            this.comp_serv_maxqty.AsDouble = 0D;
            this.comp_serv_maxqty.AsString = "";
            this.comp_serv_maxqty.FormatString = "";
            this.comp_serv_maxqty.Location = new System.Drawing.Point(154, 169);
            this.comp_serv_maxqty.MaxValue = 9E+99D;
            this.comp_serv_maxqty.MinValue = 0D;
            this.comp_serv_maxqty.Name = "comp_serv_maxqty";
            this.comp_serv_maxqty.Numeric = false;
            this.comp_serv_maxqty.Size = new System.Drawing.Size(120, 20);
            this.comp_serv_maxqty.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 169);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Maximum quantity:";
            // 
            // comp_serv_minqty
            // 
            this.comp_serv_minqty.AllowEmpty = true;
            this.comp_serv_minqty.AsDouble = 0D;
            this.comp_serv_minqty.AsString = "";
            this.comp_serv_minqty.FormatString = "";
            this.comp_serv_minqty.Location = new System.Drawing.Point(154, 143);
            this.comp_serv_minqty.MaxValue = 9E+99D;
            this.comp_serv_minqty.MinValue = 0D;
            this.comp_serv_minqty.Name = "comp_serv_minqty";
            this.comp_serv_minqty.Numeric = false;
            this.comp_serv_minqty.Size = new System.Drawing.Size(120, 20);
            this.comp_serv_minqty.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 143);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Minimum quantity:";
            // 
            // comp_serv_defqty
            // 
            this.comp_serv_defqty.AllowEmpty = true;
            this.comp_serv_defqty.AsDouble = 0D;
            this.comp_serv_defqty.AsString = "";
            this.comp_serv_defqty.FormatString = "";
            this.comp_serv_defqty.Location = new System.Drawing.Point(154, 117);
            this.comp_serv_defqty.MaxValue = 9E+99D;
            this.comp_serv_defqty.MinValue = 0D;
            this.comp_serv_defqty.Name = "comp_serv_defqty";
            this.comp_serv_defqty.Numeric = false;
            this.comp_serv_defqty.Size = new System.Drawing.Size(120, 20);
            this.comp_serv_defqty.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Default quantity:";
            // 
            // comp_serv_units
            // 
            this.comp_serv_units.AllowEmpty = true;
            this.comp_serv_units.AsDouble = -9E+99D;
            this.comp_serv_units.AsString = "";
            this.comp_serv_units.FormatString = "";
            this.comp_serv_units.Location = new System.Drawing.Point(154, 89);
            this.comp_serv_units.MaxValue = 9E+99D;
            this.comp_serv_units.MinValue = -9E+99D;
            this.comp_serv_units.Name = "comp_serv_units";
            this.comp_serv_units.Numeric = false;
            this.comp_serv_units.Size = new System.Drawing.Size(120, 20);
            this.comp_serv_units.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Units of measure:";
            // 
            // comp_serv_code
            // 
            this.comp_serv_code.AllowEmpty = true;
            this.comp_serv_code.AsDouble = -9E+99D;
            this.comp_serv_code.AsString = "";
            this.comp_serv_code.FormatString = "";
            this.comp_serv_code.Location = new System.Drawing.Point(154, 37);
            this.comp_serv_code.MaxValue = 9E+99D;
            this.comp_serv_code.MinValue = -9E+99D;
            this.comp_serv_code.Name = "comp_serv_code";
            this.comp_serv_code.Numeric = false;
            this.comp_serv_code.Size = new System.Drawing.Size(120, 20);
            this.comp_serv_code.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Code: ";
            // 
            // comp_serv_descr
            // 
            this.comp_serv_descr.AllowEmpty = true;
            this.comp_serv_descr.AsDouble = -9E+99D;
            this.comp_serv_descr.AsString = "";
            this.comp_serv_descr.FormatString = "";
            this.comp_serv_descr.Location = new System.Drawing.Point(154, 12);
            this.comp_serv_descr.MaxValue = 9E+99D;
            this.comp_serv_descr.MinValue = -9E+99D;
            this.comp_serv_descr.Name = "comp_serv_descr";
            this.comp_serv_descr.Numeric = false;
            this.comp_serv_descr.Size = new System.Drawing.Size(397, 20);
            this.comp_serv_descr.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Service description:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnReturnCust);
            this.tabPage2.Controls.Add(this.btnReturn);
            this.tabPage2.Controls.Add(this.btnWriteoff);
            this.tabPage2.Controls.Add(this.btnRemove);
            this.tabPage2.Controls.Add(this.btnAddTakeon);
            this.tabPage2.Controls.Add(this.cedTrans);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(608, 330);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Transactions";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnReturnCust
            // 
            this.btnReturnCust.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReturnCust.Location = new System.Drawing.Point(343, 289);
            this.btnReturnCust.Name = "btnReturnCust";
            this.btnReturnCust.Size = new System.Drawing.Size(119, 23);
            this.btnReturnCust.TabIndex = 13;
            this.btnReturnCust.Text = "Return from &customer";
            this.btnReturnCust.UseVisualStyleBackColor = true;
            this.btnReturnCust.Click += new System.EventHandler(this.btnReturnCust_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReturn.Location = new System.Drawing.Point(231, 289);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(106, 23);
            this.btnReturn.TabIndex = 12;
            this.btnReturn.Text = "&Return to supplier";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnWriteoff
            // 
            this.btnWriteoff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWriteoff.Location = new System.Drawing.Point(119, 289);
            this.btnWriteoff.Name = "btnWriteoff";
            this.btnWriteoff.Size = new System.Drawing.Size(106, 23);
            this.btnWriteoff.TabIndex = 11;
            this.btnWriteoff.Text = "Stock &write-off";
            this.btnWriteoff.UseVisualStyleBackColor = true;
            this.btnWriteoff.Click += new System.EventHandler(this.btnWriteoff_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Location = new System.Drawing.Point(483, 289);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(119, 23);
            this.btnRemove.TabIndex = 9;
            this.btnRemove.Text = "Remove transaction";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAddTakeon
            // 
            this.btnAddTakeon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddTakeon.Location = new System.Drawing.Point(7, 289);
            this.btnAddTakeon.Name = "btnAddTakeon";
            this.btnAddTakeon.Size = new System.Drawing.Size(106, 23);
            this.btnAddTakeon.TabIndex = 8;
            this.btnAddTakeon.Text = "Stock &take-on";
            this.btnAddTakeon.UseVisualStyleBackColor = true;
            this.btnAddTakeon.Click += new System.EventHandler(this.btnAddTakeon_Click);
            // 
            // cedTrans
            // 
            this.cedTrans.Location = new System.Drawing.Point(7, 7);
            this.cedTrans.Name = "cedTrans";
            this.cedTrans.Size = new System.Drawing.Size(595, 276);
            this.cedTrans.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btnUpdateDoc);
            this.tabPage3.Controls.Add(this.btnRemoveDoc);
            this.tabPage3.Controls.Add(this.btnAddDoc);
            this.tabPage3.Controls.Add(this.cedDocs);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(608, 330);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Documents";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // btnUpdateDoc
            // 
            this.btnUpdateDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateDoc.Location = new System.Drawing.Point(127, 288);
            this.btnUpdateDoc.Name = "btnUpdateDoc";
            this.btnUpdateDoc.Size = new System.Drawing.Size(146, 23);
            this.btnUpdateDoc.TabIndex = 7;
            this.btnUpdateDoc.Text = "View / update document";
            this.btnUpdateDoc.UseVisualStyleBackColor = true;
            this.btnUpdateDoc.Click += new System.EventHandler(this.btnUpdateDoc_Click);
            // 
            // btnRemoveDoc
            // 
            this.btnRemoveDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveDoc.Location = new System.Drawing.Point(279, 288);
            this.btnRemoveDoc.Name = "btnRemoveDoc";
            this.btnRemoveDoc.Size = new System.Drawing.Size(112, 23);
            this.btnRemoveDoc.TabIndex = 6;
            this.btnRemoveDoc.Text = "Remove document";
            this.btnRemoveDoc.UseVisualStyleBackColor = true;
            this.btnRemoveDoc.Click += new System.EventHandler(this.btnRemoveDoc_Click);
            // 
            // btnAddDoc
            // 
            this.btnAddDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddDoc.Location = new System.Drawing.Point(9, 288);
            this.btnAddDoc.Name = "btnAddDoc";
            this.btnAddDoc.Size = new System.Drawing.Size(112, 23);
            this.btnAddDoc.TabIndex = 5;
            this.btnAddDoc.Text = "Attach document";
            this.btnAddDoc.UseVisualStyleBackColor = true;
            this.btnAddDoc.Click += new System.EventHandler(this.btnAddDoc_Click);
            // 
            // cedDocs
            // 
            this.cedDocs.Location = new System.Drawing.Point(7, 7);
            this.cedDocs.Name = "cedDocs";
            this.cedDocs.Size = new System.Drawing.Size(595, 275);
            this.cedDocs.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(550, 369);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(66, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 404);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormStock";
            this.Text = "FormStock";
            this.Load += new System.EventHandler(this.FormStock_Load);
            this.Shown += new System.EventHandler(this.FormStock_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStock_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private dalvorix.DBText comp_serv_taxrate;
        private System.Windows.Forms.Label label9;
        private dalvorix.DBText comp_serv_chargeout;
        private System.Windows.Forms.Label label8;
        private dalvorix.DBText comp_serv_cost;
        private System.Windows.Forms.Label label7;
        private dalvorix.DBText comp_serv_maxqty;
        private System.Windows.Forms.Label label6;
        private dalvorix.DBText comp_serv_minqty;
        private System.Windows.Forms.Label label5;
        private dalvorix.DBText comp_serv_defqty;
        private System.Windows.Forms.Label label4;
        private dalvorix.DBText comp_serv_units;
        private System.Windows.Forms.Label label3;
        private dalvorix.DBText comp_serv_code;
        private System.Windows.Forms.Label label2;
        private dalvorix.DBText comp_serv_descr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label10;
        private dalvorix.DBText comp_serv_sku;
        private System.Windows.Forms.TabPage tabPage2;
        private dalvorix.ChildEditor cedTrans;
        private System.Windows.Forms.Button btnAddTakeon;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnWriteoff;
        private System.Windows.Forms.TabPage tabPage3;
        private dalvorix.ChildEditor cedDocs;
        private System.Windows.Forms.Button btnUpdateDoc;
        private System.Windows.Forms.Button btnRemoveDoc;
        private System.Windows.Forms.Button btnAddDoc;
        private System.Windows.Forms.Button btnReturnCust;
    }
}
