namespace SOHOMoney
{
    partial class FormQuotation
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
            this.status_id = new dalvorix.DBComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tran_group_userref = new dalvorix.DBText();
            this.label7 = new System.Windows.Forms.Label();
            this.tran_group_ref = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labTotal = new System.Windows.Forms.Label();
            this.tran_group_notes = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAssembly = new System.Windows.Forms.Button();
            this.btnAddService = new System.Windows.Forms.Button();
            this.btnStock = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.edItems = new dalvorix.ChildEditor();
            this.tran_group_descr = new dalvorix.DBText();
            this.labCustomer = new System.Windows.Forms.Label();
            this.tran_group_dt = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnUpdateDoc = new System.Windows.Forms.Button();
            this.btnRemoveDoc = new System.Windows.Forms.Button();
            this.btnAddDoc = new System.Windows.Forms.Button();
            this.edDocs = new dalvorix.ChildEditor();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCreateInvoice = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(2, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(726, 424);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.status_id);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.tran_group_userref);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.tran_group_ref);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.labTotal);
            this.tabPage1.Controls.Add(this.tran_group_notes);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.btnRemove);
            this.tabPage1.Controls.Add(this.btnAssembly);
            this.tabPage1.Controls.Add(this.btnAddService);
            this.tabPage1.Controls.Add(this.btnStock);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.edItems);
            this.tabPage1.Controls.Add(this.tran_group_descr);
            this.tabPage1.Controls.Add(this.labCustomer);
            this.tabPage1.Controls.Add(this.tran_group_dt);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(718, 398);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Quotation details";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // status_id
            // 
            this.status_id.CommandText = "select * from dimension where dim_group_id=10";
            this.status_id.CurrentID = 0;
            this.status_id.DisplayField = "dimension_descr";
            this.status_id.IDField = "dimension_id";
            this.status_id.Location = new System.Drawing.Point(105, 143);
            this.status_id.Name = "status_id";
            this.status_id.Size = new System.Drawing.Size(248, 21);
            this.status_id.TabIndex = 23;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 143);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Status: ";
            // 
            // tran_group_userref
            // 
            this.tran_group_userref.AllowEmpty = true;
            this.tran_group_userref.AsDouble = -9E+99D;
            this.tran_group_userref.AsString = "";
            this.tran_group_userref.FormatString = "";
            this.tran_group_userref.Location = new System.Drawing.Point(400, 37);
            this.tran_group_userref.MaxValue = 9E+99D;
            this.tran_group_userref.MinValue = -9E+99D;
            this.tran_group_userref.Name = "tran_group_userref";
            this.tran_group_userref.Numeric = false;
            this.tran_group_userref.Size = new System.Drawing.Size(121, 20);
            this.tran_group_userref.TabIndex = 21;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(289, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "Our reference:";
            // 
            // tran_group_ref
            // 
            this.tran_group_ref.AutoSize = true;
            this.tran_group_ref.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tran_group_ref.Location = new System.Drawing.Point(104, 35);
            this.tran_group_ref.Name = "tran_group_ref";
            this.tran_group_ref.Size = new System.Drawing.Size(41, 13);
            this.tran_group_ref.TabIndex = 19;
            this.tran_group_ref.Text = "label7";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Internal reference:";
            // 
            // labTotal
            // 
            this.labTotal.AutoSize = true;
            this.labTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTotal.Location = new System.Drawing.Point(545, 363);
            this.labTotal.Name = "labTotal";
            this.labTotal.Size = new System.Drawing.Size(53, 13);
            this.labTotal.TabIndex = 13;
            this.labTotal.Text = "labTotal";
            // 
            // tran_group_notes
            // 
            this.tran_group_notes.Location = new System.Drawing.Point(105, 98);
            this.tran_group_notes.Multiline = true;
            this.tran_group_notes.Name = "tran_group_notes";
            this.tran_group_notes.Size = new System.Drawing.Size(510, 33);
            this.tran_group_notes.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Notes: ";
            // 
            // btnRemove
            // 
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Location = new System.Drawing.Point(313, 358);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(97, 23);
            this.btnRemove.TabIndex = 11;
            this.btnRemove.Text = "Remove item";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAssembly
            // 
            this.btnAssembly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAssembly.Location = new System.Drawing.Point(212, 358);
            this.btnAssembly.Name = "btnAssembly";
            this.btnAssembly.Size = new System.Drawing.Size(97, 23);
            this.btnAssembly.TabIndex = 10;
            this.btnAssembly.Text = "Add &assembly";
            this.btnAssembly.UseVisualStyleBackColor = true;
            this.btnAssembly.Click += new System.EventHandler(this.btnAssembly_Click);
            // 
            // btnAddService
            // 
            this.btnAddService.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddService.Location = new System.Drawing.Point(109, 358);
            this.btnAddService.Name = "btnAddService";
            this.btnAddService.Size = new System.Drawing.Size(97, 23);
            this.btnAddService.TabIndex = 9;
            this.btnAddService.Text = "Add &service";
            this.btnAddService.UseVisualStyleBackColor = true;
            this.btnAddService.Click += new System.EventHandler(this.btnAddService_Click);
            // 
            // btnStock
            // 
            this.btnStock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStock.Location = new System.Drawing.Point(9, 358);
            this.btnStock.Name = "btnStock";
            this.btnStock.Size = new System.Drawing.Size(97, 23);
            this.btnStock.TabIndex = 8;
            this.btnStock.Text = "Add &stock item";
            this.btnStock.UseVisualStyleBackColor = true;
            this.btnStock.Click += new System.EventHandler(this.btnStock_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 174);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Quotation items";
            // 
            // edItems
            // 
            this.edItems.Location = new System.Drawing.Point(10, 190);
            this.edItems.Name = "edItems";
            this.edItems.Size = new System.Drawing.Size(702, 162);
            this.edItems.TabIndex = 8;
            // 
            // tran_group_descr
            // 
            this.tran_group_descr.AllowEmpty = true;
            this.tran_group_descr.AsDouble = -9E+99D;
            this.tran_group_descr.AsString = "";
            this.tran_group_descr.FormatString = "";
            this.tran_group_descr.Location = new System.Drawing.Point(105, 71);
            this.tran_group_descr.MaxValue = 9E+99D;
            this.tran_group_descr.MinValue = -9E+99D;
            this.tran_group_descr.Name = "tran_group_descr";
            this.tran_group_descr.Numeric = false;
            this.tran_group_descr.Size = new System.Drawing.Size(510, 20);
            this.tran_group_descr.TabIndex = 4;
            // 
            // labCustomer
            // 
            this.labCustomer.AutoSize = true;
            this.labCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labCustomer.Location = new System.Drawing.Point(105, 53);
            this.labCustomer.Name = "labCustomer";
            this.labCustomer.Size = new System.Drawing.Size(76, 13);
            this.labCustomer.TabIndex = 4;
            this.labCustomer.Text = "labCustomer";
            // 
            // tran_group_dt
            // 
            this.tran_group_dt.Location = new System.Drawing.Point(105, 7);
            this.tran_group_dt.Name = "tran_group_dt";
            this.tran_group_dt.Size = new System.Drawing.Size(127, 20);
            this.tran_group_dt.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Description:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Customer: ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Date: ";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnUpdateDoc);
            this.tabPage2.Controls.Add(this.btnRemoveDoc);
            this.tabPage2.Controls.Add(this.btnAddDoc);
            this.tabPage2.Controls.Add(this.edDocs);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(718, 398);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Documents";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnUpdateDoc
            // 
            this.btnUpdateDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateDoc.Location = new System.Drawing.Point(125, 335);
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
            this.btnRemoveDoc.Location = new System.Drawing.Point(277, 335);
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
            this.btnAddDoc.Location = new System.Drawing.Point(7, 335);
            this.btnAddDoc.Name = "btnAddDoc";
            this.btnAddDoc.Size = new System.Drawing.Size(112, 23);
            this.btnAddDoc.TabIndex = 5;
            this.btnAddDoc.Text = "Attach document";
            this.btnAddDoc.UseVisualStyleBackColor = true;
            this.btnAddDoc.Click += new System.EventHandler(this.btnAddDoc_Click);
            // 
            // edDocs
            // 
            this.edDocs.Location = new System.Drawing.Point(7, 7);
            this.edDocs.Name = "edDocs";
            this.edDocs.Size = new System.Drawing.Size(705, 364);
            this.edDocs.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(652, 434);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Location = new System.Drawing.Point(9, 434);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(97, 23);
            this.btnPrint.TabIndex = 12;
            this.btnPrint.Text = "&Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCreateInvoice
            // 
            this.btnCreateInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateInvoice.Location = new System.Drawing.Point(115, 434);
            this.btnCreateInvoice.Name = "btnCreateInvoice";
            this.btnCreateInvoice.Size = new System.Drawing.Size(97, 23);
            this.btnCreateInvoice.TabIndex = 13;
            this.btnCreateInvoice.Text = "Create &invoice";
            this.btnCreateInvoice.UseVisualStyleBackColor = true;
            this.btnCreateInvoice.Click += new System.EventHandler(this.btnCreateInvoice_Click);
            // 
            // FormQuotation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 464);
            this.Controls.Add(this.btnCreateInvoice);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormQuotation";
            this.Text = "FormQuotation";
            this.Load += new System.EventHandler(this.FormQuotation_Load);
            this.Shown += new System.EventHandler(this.FormQuotation_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormQuotation_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label4;
        private dalvorix.ChildEditor edItems;
        private dalvorix.DBText tran_group_descr;
        private System.Windows.Forms.Label labCustomer;
        private System.Windows.Forms.DateTimePicker tran_group_dt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAssembly;
        private System.Windows.Forms.Button btnAddService;
        private System.Windows.Forms.Button btnStock;
        private System.Windows.Forms.Button btnOK;
        private dalvorix.ChildEditor edDocs;
        private System.Windows.Forms.Button btnUpdateDoc;
        private System.Windows.Forms.Button btnRemoveDoc;
        private System.Windows.Forms.Button btnAddDoc;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnCreateInvoice;
        private System.Windows.Forms.TextBox tran_group_notes;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labTotal;
        private dalvorix.DBText tran_group_userref;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label tran_group_ref;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private dalvorix.DBComboBox status_id;
    }
}
