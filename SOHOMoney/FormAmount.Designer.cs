namespace SOHOMoney
{
    partial class FormAmount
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
            this.btnOK = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labTo = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labFrom = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tran_group_userref = new dalvorix.DBText();
            this.label7 = new System.Windows.Forms.Label();
            this.tran_group_ref = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tran_group_dt = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbBankDebit = new System.Windows.Forms.RadioButton();
            this.tran_group_payref = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rbOther = new System.Windows.Forms.RadioButton();
            this.rbMoneyWire = new System.Windows.Forms.RadioButton();
            this.rbDeposit = new System.Windows.Forms.RadioButton();
            this.rbElecTransfer = new System.Windows.Forms.RadioButton();
            this.rbCheck = new System.Windows.Forms.RadioButton();
            this.rbCash = new System.Windows.Forms.RadioButton();
            this.gbTax = new System.Windows.Forms.GroupBox();
            this.txtTaxDeduct = new dalvorix.DBText();
            this.txtTaxCredit = new dalvorix.DBText();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ckTax = new System.Windows.Forms.CheckBox();
            this.txtDescr = new dalvorix.DBText();
            this.label2 = new System.Windows.Forms.Label();
            this.dbText1 = new dalvorix.DBText();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbTax.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(361, 464);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(3, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(442, 457);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labTo);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.labFrom);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.tran_group_userref);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.tran_group_ref);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.tran_group_dt);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.gbTax);
            this.tabPage1.Controls.Add(this.ckTax);
            this.tabPage1.Controls.Add(this.txtDescr);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.dbText1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(434, 431);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Amount";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tran_group_userref
            // 
            this.tran_group_userref.AllowEmpty = true;
            this.tran_group_userref.AsDouble = -9.0E+99D;
            this.tran_group_userref.AsString = "";
            this.tran_group_userref.FormatString = "";
            this.tran_group_userref.Location = new System.Drawing.Point(285, 43);
            this.tran_group_userref.MaxValue = 9.0E+99D;
            this.tran_group_userref.MinValue = -9.0E+99D;
            this.tran_group_userref.Name = "tran_group_userref";
            this.tran_group_userref.Numeric = false;
            this.tran_group_userref.Size = new System.Drawing.Size(144, 20);
            this.tran_group_userref.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(194, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 13);
            this.label7.TabIndex = 24;
            this.label7.Text = "Our reference:";
            // 
            // tran_group_ref
            // 
            this.tran_group_ref.AutoSize = true;
            this.tran_group_ref.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tran_group_ref.Location = new System.Drawing.Point(114, 46);
            this.tran_group_ref.Name = "tran_group_ref";
            this.tran_group_ref.Size = new System.Drawing.Size(41, 13);
            this.tran_group_ref.TabIndex = 23;
            this.tran_group_ref.Text = "label7";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 45);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Internal reference:";
            // 
            // tran_group_dt
            // 
            this.tran_group_dt.Location = new System.Drawing.Point(117, 16);
            this.tran_group_dt.Name = "tran_group_dt";
            this.tran_group_dt.Size = new System.Drawing.Size(158, 20);
            this.tran_group_dt.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "Date:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbBankDebit);
            this.groupBox2.Controls.Add(this.tran_group_payref);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.rbOther);
            this.groupBox2.Controls.Add(this.rbMoneyWire);
            this.groupBox2.Controls.Add(this.rbDeposit);
            this.groupBox2.Controls.Add(this.rbElecTransfer);
            this.groupBox2.Controls.Add(this.rbCheck);
            this.groupBox2.Controls.Add(this.rbCash);
            this.groupBox2.Location = new System.Drawing.Point(9, 169);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(411, 100);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Payment";
            // 
            // rbBankDebit
            // 
            this.rbBankDebit.AutoSize = true;
            this.rbBankDebit.Location = new System.Drawing.Point(204, 42);
            this.rbBankDebit.Name = "rbBankDebit";
            this.rbBankDebit.Size = new System.Drawing.Size(142, 17);
            this.rbBankDebit.TabIndex = 8;
            this.rbBankDebit.TabStop = true;
            this.rbBankDebit.Text = "Debit from bank account";
            this.rbBankDebit.UseVisualStyleBackColor = true;
            // 
            // tran_group_payref
            // 
            this.tran_group_payref.Location = new System.Drawing.Point(117, 74);
            this.tran_group_payref.Name = "tran_group_payref";
            this.tran_group_payref.Size = new System.Drawing.Size(197, 20);
            this.tran_group_payref.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Payment reference:";
            // 
            // rbOther
            // 
            this.rbOther.AutoSize = true;
            this.rbOther.Location = new System.Drawing.Point(350, 43);
            this.rbOther.Name = "rbOther";
            this.rbOther.Size = new System.Drawing.Size(51, 17);
            this.rbOther.TabIndex = 5;
            this.rbOther.TabStop = true;
            this.rbOther.Text = "Other";
            this.rbOther.UseVisualStyleBackColor = true;
            // 
            // rbMoneyWire
            // 
            this.rbMoneyWire.AutoSize = true;
            this.rbMoneyWire.Location = new System.Drawing.Point(117, 42);
            this.rbMoneyWire.Name = "rbMoneyWire";
            this.rbMoneyWire.Size = new System.Drawing.Size(79, 17);
            this.rbMoneyWire.TabIndex = 4;
            this.rbMoneyWire.TabStop = true;
            this.rbMoneyWire.Text = "Money wire";
            this.rbMoneyWire.UseVisualStyleBackColor = true;
            // 
            // rbDeposit
            // 
            this.rbDeposit.AutoSize = true;
            this.rbDeposit.Location = new System.Drawing.Point(8, 43);
            this.rbDeposit.Name = "rbDeposit";
            this.rbDeposit.Size = new System.Drawing.Size(90, 17);
            this.rbDeposit.TabIndex = 3;
            this.rbDeposit.Text = "Direct deposit";
            this.rbDeposit.UseVisualStyleBackColor = true;
            // 
            // rbElecTransfer
            // 
            this.rbElecTransfer.AutoSize = true;
            this.rbElecTransfer.Checked = true;
            this.rbElecTransfer.Location = new System.Drawing.Point(204, 20);
            this.rbElecTransfer.Name = "rbElecTransfer";
            this.rbElecTransfer.Size = new System.Drawing.Size(110, 17);
            this.rbElecTransfer.TabIndex = 2;
            this.rbElecTransfer.TabStop = true;
            this.rbElecTransfer.Text = "Electronic transfer";
            this.rbElecTransfer.UseVisualStyleBackColor = true;
            // 
            // rbCheck
            // 
            this.rbCheck.AutoSize = true;
            this.rbCheck.Location = new System.Drawing.Point(117, 19);
            this.rbCheck.Name = "rbCheck";
            this.rbCheck.Size = new System.Drawing.Size(56, 17);
            this.rbCheck.TabIndex = 1;
            this.rbCheck.Text = "Check";
            this.rbCheck.UseVisualStyleBackColor = true;
            // 
            // rbCash
            // 
            this.rbCash.AutoSize = true;
            this.rbCash.Location = new System.Drawing.Point(8, 20);
            this.rbCash.Name = "rbCash";
            this.rbCash.Size = new System.Drawing.Size(49, 17);
            this.rbCash.TabIndex = 0;
            this.rbCash.Text = "Cash";
            this.rbCash.UseVisualStyleBackColor = true;
            // 
            // gbTax
            // 
            this.gbTax.Controls.Add(this.txtTaxDeduct);
            this.gbTax.Controls.Add(this.txtTaxCredit);
            this.gbTax.Controls.Add(this.label4);
            this.gbTax.Controls.Add(this.label3);
            this.gbTax.Enabled = false;
            this.gbTax.Location = new System.Drawing.Point(6, 301);
            this.gbTax.Name = "gbTax";
            this.gbTax.Size = new System.Drawing.Size(414, 93);
            this.gbTax.TabIndex = 7;
            this.gbTax.TabStop = false;
            this.gbTax.Text = "Tax deduction";
            // 
            // txtTaxDeduct
            // 
            this.txtTaxDeduct.AllowEmpty = true;
            this.txtTaxDeduct.AsDouble = 0D;
            this.txtTaxDeduct.AsString = "";
            this.txtTaxDeduct.FormatString = "";
            this.txtTaxDeduct.Location = new System.Drawing.Point(188, 58);
            this.txtTaxDeduct.MaxValue = 100D;
            this.txtTaxDeduct.MinValue = 0D;
            this.txtTaxDeduct.Name = "txtTaxDeduct";
            this.txtTaxDeduct.Numeric = true;
            this.txtTaxDeduct.Size = new System.Drawing.Size(102, 20);
            this.txtTaxDeduct.TabIndex = 3;
            // 
            // txtTaxCredit
            // 
            this.txtTaxCredit.AllowEmpty = true;
            this.txtTaxCredit.AsDouble = 0D;
            this.txtTaxCredit.AsString = "";
            this.txtTaxCredit.FormatString = "";
            this.txtTaxCredit.Location = new System.Drawing.Point(188, 29);
            this.txtTaxCredit.MaxValue = 9.0E+99D;
            this.txtTaxCredit.MinValue = 0D;
            this.txtTaxCredit.Name = "txtTaxCredit";
            this.txtTaxCredit.Numeric = true;
            this.txtTaxCredit.Size = new System.Drawing.Size(102, 20);
            this.txtTaxCredit.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(185, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Tax deduction (percentage after tax): ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(151, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Tax credit (amount before tax):";
            // 
            // ckTax
            // 
            this.ckTax.AutoSize = true;
            this.ckTax.Location = new System.Drawing.Point(8, 277);
            this.ckTax.Name = "ckTax";
            this.ckTax.Size = new System.Drawing.Size(163, 17);
            this.ckTax.TabIndex = 6;
            this.ckTax.Text = "This amount is tax deductible";
            this.ckTax.UseVisualStyleBackColor = true;
            this.ckTax.CheckedChanged += new System.EventHandler(this.ckTax_CheckedChanged_1);
            // 
            // txtDescr
            // 
            this.txtDescr.AllowEmpty = true;
            this.txtDescr.AsDouble = -9.0E+99D;
            this.txtDescr.AsString = "";
            this.txtDescr.FormatString = "";
            this.txtDescr.Location = new System.Drawing.Point(117, 118);
            this.txtDescr.MaxValue = 9.0E+99D;
            this.txtDescr.MinValue = -9.0E+99D;
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.Numeric = false;
            this.txtDescr.Size = new System.Drawing.Size(312, 20);
            this.txtDescr.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Description: ";
            // 
            // dbText1
            // 
            this.dbText1.AllowEmpty = false;
            this.dbText1.AsDouble = 0.01D;
            this.dbText1.AsString = "";
            this.dbText1.FormatString = "C";
            this.dbText1.Location = new System.Drawing.Point(117, 145);
            this.dbText1.MaxValue = 9.0E+99D;
            this.dbText1.MinValue = 0.01D;
            this.dbText1.Name = "dbText1";
            this.dbText1.Numeric = true;
            this.dbText1.Size = new System.Drawing.Size(128, 20);
            this.dbText1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 145);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Enter the amount:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 69);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 13);
            this.label9.TabIndex = 25;
            this.label9.Text = "From account:";
            // 
            // labFrom
            // 
            this.labFrom.AutoSize = true;
            this.labFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFrom.Location = new System.Drawing.Point(114, 69);
            this.labFrom.Name = "labFrom";
            this.labFrom.Size = new System.Drawing.Size(41, 13);
            this.labFrom.TabIndex = 26;
            this.labFrom.Text = "label7";
            // 
            // labTo
            // 
            this.labTo.AutoSize = true;
            this.labTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTo.Location = new System.Drawing.Point(114, 91);
            this.labTo.Name = "labTo";
            this.labTo.Size = new System.Drawing.Size(39, 13);
            this.labTo.TabIndex = 28;
            this.labTo.Text = "labTo";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 91);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 27;
            this.label11.Text = "To account:";
            // 
            // FormAmount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 499);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormAmount";
            this.Text = "FormAmount";
            this.Load += new System.EventHandler(this.FormAmount_Load);
            this.Shown += new System.EventHandler(this.FormAmount_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAmount_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbTax.ResumeLayout(false);
            this.gbTax.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private dalvorix.DBText dbText1;
        private System.Windows.Forms.Label label1;
        private dalvorix.DBText txtDescr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tran_group_payref;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbOther;
        private System.Windows.Forms.RadioButton rbMoneyWire;
        private System.Windows.Forms.RadioButton rbDeposit;
        private System.Windows.Forms.RadioButton rbElecTransfer;
        private System.Windows.Forms.RadioButton rbCheck;
        private System.Windows.Forms.RadioButton rbCash;
        private System.Windows.Forms.GroupBox gbTax;
        private dalvorix.DBText txtTaxDeduct;
        private dalvorix.DBText txtTaxCredit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox ckTax;
        private System.Windows.Forms.RadioButton rbBankDebit;
        private System.Windows.Forms.DateTimePicker tran_group_dt;
        private System.Windows.Forms.Label label6;
        private dalvorix.DBText tran_group_userref;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label tran_group_ref;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labTo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labFrom;
        private System.Windows.Forms.Label label9;
    }
}
