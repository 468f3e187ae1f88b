/*
 * Edits one account record held in the shared account meta table, spread across tab pages for
 * details, banking, contacts, address and attached documents. On load it fills the controls from
 * the table's current record and looks up the account type's description in the dimension table.
 * It then adjusts the discount and banking controls by account type, seeds a new account's tax
 * rate from profile 1, saves, and binds the document list to the record. Closing by any route
 * reads the controls back and saves them. It also clears the edit state and, for a record appended
 * in this session, adds a take-on-balance transaction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dalvorix;

namespace SOHOMoney
{
    /// <summary>
    /// Summary description for FormAccount.
    /// </summary>
    public class FormAccount : System.Windows.Forms.Form
    {
		private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label label1;
		private dalvorix.DBText entity_fullname;
		private System.Windows.Forms.Label labInstitution;
		private dalvorix.DBText entity_institution;
		private System.Windows.Forms.Label labType;
        private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox entity_phys4;
        private System.Windows.Forms.TextBox entity_phys3;
        private System.Windows.Forms.TextBox entity_phys2;
        private System.Windows.Forms.TextBox entity_phys1;
        private System.Windows.Forms.TextBox entity_pcode;
        private System.Windows.Forms.TextBox entity_postal3;
        private System.Windows.Forms.TextBox entity_postal2;
        private System.Windows.Forms.TextBox entity_postal1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private DBText entity_email2;
        private System.Windows.Forms.Label label14;
        private DBText entity_email1;
        private System.Windows.Forms.Label label13;
        private DBText entity_fax;
        private System.Windows.Forms.Label label12;
        private DBText entity_cell;
        private System.Windows.Forms.Label label11;
        private DBText entity_tel2;
        private System.Windows.Forms.Label label10;
        private DBText entity_tel1;
        private System.Windows.Forms.Label label9;
        private DBText entity_contactperson;
        private System.Windows.Forms.Label label8;
        private DBText entity_legalref;
        private System.Windows.Forms.Label labLegalref;
        private System.Windows.Forms.TabPage tpBank;
        private DBText entity_bankref;
        private System.Windows.Forms.Label label17;
        private DBText entity_bankaccno;
        private System.Windows.Forms.Label label16;
        private DBText entity_bankname;
        private System.Windows.Forms.Label label15;
        private DBText entity_branchcode;
        private DBText entity_branch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage4;
        private ChildEditor edDocs;
        private System.Windows.Forms.Button btnRemoveDoc;
        private System.Windows.Forms.Button btnAddDoc;
        private System.Windows.Forms.Button btnUpdateDoc;
        private DBText entity_discount;
        private System.Windows.Forms.Label labDiscount;
        private DBText entity_taxrate;
        private System.Windows.Forms.Label label4;
        private DBText entity_taxref;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnPrintStatement;

        /// <summary>
        /// Account meta table, fetched once when the form is constructed; Load and FormClosing also
        /// repeat the same lookup inline, and both read its CurrentID, EditState and AppendFlag as
        /// already set before the form opens.
        /// </summary>
        private MetaTable metaTable = AppGlobals.MetaTables.Table((int)MetaTablesClass.eMetaTables.kMetaAccount);
        private MetaTable tranTable = AppGlobals.MetaTables.Table((int)MetaTablesClass.eMetaTables.kMetaTransaction);
        /// <summary>
        /// Editor form handed to edDocs in Load, used when a document row is added, edited or
        /// viewed.
        /// </summary>
        private FormDocs fDocs = new FormDocs();
        private FormDtCt fDtCt = new FormDtCt();
        public FormAccount()
        {
            // Builds every control and wires the Load, Shown and FormClosing handlers that carry
            // the form's behaviour; nothing else runs at construction beyond the field
            // initialisers above.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, where disposing is
            // true, and not when the finalizer runs.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            // The base Form releases its own window handle and child controls in both cases.
            base.Dispose( disposing );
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
            this.entity_taxref = new dalvorix.DBText();
            this.label18 = new System.Windows.Forms.Label();
            this.entity_taxrate = new dalvorix.DBText();
            this.label4 = new System.Windows.Forms.Label();
            this.entity_discount = new dalvorix.DBText();
            this.labDiscount = new System.Windows.Forms.Label();
            this.entity_legalref = new dalvorix.DBText();
            this.labLegalref = new System.Windows.Forms.Label();
            this.labType = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.entity_institution = new dalvorix.DBText();
            this.labInstitution = new System.Windows.Forms.Label();
            this.entity_fullname = new dalvorix.DBText();
            this.label1 = new System.Windows.Forms.Label();
            this.tpBank = new System.Windows.Forms.TabPage();
            this.entity_bankref = new dalvorix.DBText();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.entity_bankaccno = new dalvorix.DBText();
            this.entity_bankname = new dalvorix.DBText();
            this.entity_branchcode = new dalvorix.DBText();
            this.entity_branch = new dalvorix.DBText();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.entity_email2 = new dalvorix.DBText();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.entity_email1 = new dalvorix.DBText();
            this.entity_fax = new dalvorix.DBText();
            this.entity_cell = new dalvorix.DBText();
            this.entity_tel2 = new dalvorix.DBText();
            this.entity_tel1 = new dalvorix.DBText();
            this.entity_contactperson = new dalvorix.DBText();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.entity_phys4 = new System.Windows.Forms.TextBox();
            this.entity_phys3 = new System.Windows.Forms.TextBox();
            this.entity_phys2 = new System.Windows.Forms.TextBox();
            this.entity_phys1 = new System.Windows.Forms.TextBox();
            this.entity_pcode = new System.Windows.Forms.TextBox();
            this.entity_postal3 = new System.Windows.Forms.TextBox();
            this.entity_postal2 = new System.Windows.Forms.TextBox();
            this.entity_postal1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnUpdateDoc = new System.Windows.Forms.Button();
            this.btnRemoveDoc = new System.Windows.Forms.Button();
            this.btnAddDoc = new System.Windows.Forms.Button();
            this.edDocs = new dalvorix.ChildEditor();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnPrintStatement = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tpBank.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tpBank);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(4, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(673, 369);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.entity_taxref);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.entity_taxrate);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.entity_discount);
            this.tabPage1.Controls.Add(this.labDiscount);
            this.tabPage1.Controls.Add(this.entity_legalref);
            this.tabPage1.Controls.Add(this.labLegalref);
            this.tabPage1.Controls.Add(this.labType);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.entity_institution);
            this.tabPage1.Controls.Add(this.labInstitution);
            this.tabPage1.Controls.Add(this.entity_fullname);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(665, 343);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Account details";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // entity_taxref
            // 
            this.entity_taxref.AllowEmpty = true;
            this.entity_taxref.AsDouble = 0D;
            this.entity_taxref.AsString = "";
            this.entity_taxref.FormatString = "";
            this.entity_taxref.Location = new System.Drawing.Point(197, 195);
            this.entity_taxref.MaxValue = 100;
            this.entity_taxref.MinValue = 0;
            this.entity_taxref.Name = "entity_taxref";
            this.entity_taxref.Numeric = false;
            this.entity_taxref.Size = new System.Drawing.Size(194, 20);
            this.entity_taxref.TabIndex = 23;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(13, 195);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(114, 13);
            this.label18.TabIndex = 22;
            this.label18.Text = "Tax reference number:";
            // 
            // entity_taxrate
            // 
            this.entity_taxrate.AllowEmpty = false;
            this.entity_taxrate.AsDouble = 0D;
            this.entity_taxrate.AsString = "";
            this.entity_taxrate.FormatString = "";
            this.entity_taxrate.Location = new System.Drawing.Point(198, 156);
            this.entity_taxrate.MaxValue = 100;
            this.entity_taxrate.MinValue = 0;
            this.entity_taxrate.Name = "entity_taxrate";
            this.entity_taxrate.Numeric = false;
            this.entity_taxrate.Size = new System.Drawing.Size(83, 20);
            this.entity_taxrate.TabIndex = 21;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Sales tax rate %:";
            // 
            // entity_discount
            // 
            this.entity_discount.AllowEmpty = false;
            this.entity_discount.AsDouble = 0D;
            this.entity_discount.AsString = "";
            this.entity_discount.FormatString = "";
            this.entity_discount.Location = new System.Drawing.Point(198, 130);
            this.entity_discount.MaxValue = 100;
            this.entity_discount.MinValue = 0;
            this.entity_discount.Name = "entity_discount";
            this.entity_discount.Numeric = false;
            this.entity_discount.Size = new System.Drawing.Size(83, 20);
            this.entity_discount.TabIndex = 19;
            // 
            // labDiscount
            // 
            this.labDiscount.AutoSize = true;
            this.labDiscount.Location = new System.Drawing.Point(13, 130);
            this.labDiscount.Name = "labDiscount";
            this.labDiscount.Size = new System.Drawing.Size(98, 13);
            this.labDiscount.TabIndex = 18;
            this.labDiscount.Text = "Default discount %:";
            // 
            // entity_legalref
            // 
            this.entity_legalref.AllowEmpty = false;
            this.entity_legalref.AsDouble = -9E+99;
            this.entity_legalref.AsString = "";
            this.entity_legalref.FormatString = "";
            this.entity_legalref.Location = new System.Drawing.Point(198, 95);
            this.entity_legalref.MaxValue = 9E+99;
            this.entity_legalref.MinValue = -9E+99;
            this.entity_legalref.Name = "entity_legalref";
            this.entity_legalref.Numeric = false;
            this.entity_legalref.Size = new System.Drawing.Size(195, 20);
            this.entity_legalref.TabIndex = 17;
            // 
            // labLegalref
            // 
            this.labLegalref.AutoSize = true;
            this.labLegalref.Location = new System.Drawing.Point(11, 95);
            this.labLegalref.Name = "labLegalref";
            this.labLegalref.Size = new System.Drawing.Size(104, 13);
            this.labLegalref.TabIndex = 16;
            this.labLegalref.Text = "My account number:";
            // 
            // labType
            // 
            this.labType.AutoSize = true;
            this.labType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labType.Location = new System.Drawing.Point(196, 14);
            this.labType.Name = "labType";
            this.labType.Size = new System.Drawing.Size(128, 13);
            this.labType.TabIndex = 11;
            this.labType.Text = "Account description: ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Account type:";
            // 
            // entity_institution
            // 
            this.entity_institution.AllowEmpty = false;
            this.entity_institution.AsDouble = -9E+99;
            this.entity_institution.AsString = "";
            this.entity_institution.FormatString = "";
            this.entity_institution.Location = new System.Drawing.Point(198, 69);
            this.entity_institution.MaxValue = 9E+99;
            this.entity_institution.MinValue = -9E+99;
            this.entity_institution.Name = "entity_institution";
            this.entity_institution.Numeric = false;
            this.entity_institution.Size = new System.Drawing.Size(388, 20);
            this.entity_institution.TabIndex = 3;
            // 
            // labInstitution
            // 
            this.labInstitution.AutoSize = true;
            this.labInstitution.Location = new System.Drawing.Point(11, 69);
            this.labInstitution.Name = "labInstitution";
            this.labInstitution.Size = new System.Drawing.Size(141, 13);
            this.labInstitution.TabIndex = 2;
            this.labInstitution.Text = "Company / institution name: ";
            // 
            // entity_fullname
            // 
            this.entity_fullname.AllowEmpty = false;
            this.entity_fullname.AsDouble = -9E+99;
            this.entity_fullname.AsString = "[no value]";
            this.entity_fullname.FormatString = "";
            this.entity_fullname.Location = new System.Drawing.Point(198, 37);
            this.entity_fullname.MaxValue = 9E+99;
            this.entity_fullname.MinValue = -9E+99;
            this.entity_fullname.Name = "entity_fullname";
            this.entity_fullname.Numeric = false;
            this.entity_fullname.Size = new System.Drawing.Size(388, 20);
            this.entity_fullname.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Account description: ";
            // 
            // tpBank
            // 
            this.tpBank.Controls.Add(this.entity_bankref);
            this.tpBank.Controls.Add(this.label17);
            this.tpBank.Controls.Add(this.label16);
            this.tpBank.Controls.Add(this.label15);
            this.tpBank.Controls.Add(this.label3);
            this.tpBank.Controls.Add(this.label2);
            this.tpBank.Controls.Add(this.entity_bankaccno);
            this.tpBank.Controls.Add(this.entity_bankname);
            this.tpBank.Controls.Add(this.entity_branchcode);
            this.tpBank.Controls.Add(this.entity_branch);
            this.tpBank.Location = new System.Drawing.Point(4, 22);
            this.tpBank.Name = "tpBank";
            this.tpBank.Size = new System.Drawing.Size(665, 343);
            this.tpBank.TabIndex = 3;
            this.tpBank.Text = "Banking details";
            this.tpBank.UseVisualStyleBackColor = true;
            // 
            // entity_bankref
            // 
            this.entity_bankref.AllowEmpty = true;
            this.entity_bankref.AsDouble = -9E+99;
            this.entity_bankref.AsString = "";
            this.entity_bankref.FormatString = "";
            this.entity_bankref.Location = new System.Drawing.Point(201, 122);
            this.entity_bankref.MaxValue = 9E+99;
            this.entity_bankref.MinValue = -9E+99;
            this.entity_bankref.Name = "entity_bankref";
            this.entity_bankref.Numeric = false;
            this.entity_bankref.Size = new System.Drawing.Size(157, 20);
            this.entity_bankref.TabIndex = 19;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(14, 121);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(143, 13);
            this.label17.TabIndex = 18;
            this.label17.Text = "Electronic transfer reference:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(14, 95);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(115, 13);
            this.label16.TabIndex = 16;
            this.label16.Text = "Bank account number:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(14, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 13);
            this.label15.TabIndex = 14;
            this.label15.Text = "Bank name: ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Branch code: ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Branch /office name: ";
            // 
            // entity_bankaccno
            // 
            this.entity_bankaccno.AllowEmpty = true;
            this.entity_bankaccno.AsDouble = -9E+99;
            this.entity_bankaccno.AsString = "";
            this.entity_bankaccno.FormatString = "";
            this.entity_bankaccno.Location = new System.Drawing.Point(201, 96);
            this.entity_bankaccno.MaxValue = 9E+99;
            this.entity_bankaccno.MinValue = -9E+99;
            this.entity_bankaccno.Name = "entity_bankaccno";
            this.entity_bankaccno.Numeric = false;
            this.entity_bankaccno.Size = new System.Drawing.Size(157, 20);
            this.entity_bankaccno.TabIndex = 17;
            // 
            // entity_bankname
            // 
            this.entity_bankname.AllowEmpty = true;
            this.entity_bankname.AsDouble = -9E+99;
            this.entity_bankname.AsString = "[no value]";
            this.entity_bankname.FormatString = "";
            this.entity_bankname.Location = new System.Drawing.Point(201, 18);
            this.entity_bankname.MaxValue = 9E+99;
            this.entity_bankname.MinValue = -9E+99;
            this.entity_bankname.Name = "entity_bankname";
            this.entity_bankname.Numeric = false;
            this.entity_bankname.Size = new System.Drawing.Size(388, 20);
            this.entity_bankname.TabIndex = 12;
            // 
            // entity_branchcode
            // 
            this.entity_branchcode.AllowEmpty = true;
            this.entity_branchcode.AsDouble = -9E+99;
            this.entity_branchcode.AsString = "";
            this.entity_branchcode.FormatString = "";
            this.entity_branchcode.Location = new System.Drawing.Point(201, 70);
            this.entity_branchcode.MaxValue = 9E+99;
            this.entity_branchcode.MinValue = -9E+99;
            this.entity_branchcode.Name = "entity_branchcode";
            this.entity_branchcode.Numeric = false;
            this.entity_branchcode.Size = new System.Drawing.Size(107, 20);
            this.entity_branchcode.TabIndex = 13;
            // 
            // entity_branch
            // 
            this.entity_branch.AllowEmpty = true;
            this.entity_branch.AsDouble = -9E+99;
            this.entity_branch.AsString = "[no value]";
            this.entity_branch.FormatString = "";
            this.entity_branch.Location = new System.Drawing.Point(201, 44);
            this.entity_branch.MaxValue = 9E+99;
            this.entity_branch.MinValue = -9E+99;
            this.entity_branch.Name = "entity_branch";
            this.entity_branch.Numeric = false;
            this.entity_branch.Size = new System.Drawing.Size(388, 20);
            this.entity_branch.TabIndex = 12;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.entity_email2);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.entity_email1);
            this.tabPage2.Controls.Add(this.entity_fax);
            this.tabPage2.Controls.Add(this.entity_cell);
            this.tabPage2.Controls.Add(this.entity_tel2);
            this.tabPage2.Controls.Add(this.entity_tel1);
            this.tabPage2.Controls.Add(this.entity_contactperson);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(665, 343);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Contact information";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // entity_email2
            // 
            this.entity_email2.AllowEmpty = true;
            this.entity_email2.AsDouble = -9E+99;
            this.entity_email2.AsString = "";
            this.entity_email2.FormatString = "";
            this.entity_email2.Location = new System.Drawing.Point(174, 202);
            this.entity_email2.MaxValue = 9E+99;
            this.entity_email2.MinValue = -9E+99;
            this.entity_email2.Name = "entity_email2";
            this.entity_email2.Numeric = false;
            this.entity_email2.Size = new System.Drawing.Size(207, 20);
            this.entity_email2.TabIndex = 21;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(13, 202);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(43, 13);
            this.label14.TabIndex = 20;
            this.label14.Text = "email 2:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(13, 176);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(43, 13);
            this.label13.TabIndex = 18;
            this.label13.Text = "email 1:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 138);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Facsimile number:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 99);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 13);
            this.label11.TabIndex = 14;
            this.label11.Text = "Cellular phone:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 73);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Telephone 2:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Telephone 1:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Contact person name: ";
            // 
            // entity_email1
            // 
            this.entity_email1.AllowEmpty = true;
            this.entity_email1.AsDouble = -9E+99;
            this.entity_email1.AsString = "";
            this.entity_email1.FormatString = "";
            this.entity_email1.Location = new System.Drawing.Point(174, 176);
            this.entity_email1.MaxValue = 9E+99;
            this.entity_email1.MinValue = -9E+99;
            this.entity_email1.Name = "entity_email1";
            this.entity_email1.Numeric = false;
            this.entity_email1.Size = new System.Drawing.Size(207, 20);
            this.entity_email1.TabIndex = 19;
            // 
            // entity_fax
            // 
            this.entity_fax.AllowEmpty = true;
            this.entity_fax.AsDouble = -9E+99;
            this.entity_fax.AsString = "";
            this.entity_fax.FormatString = "";
            this.entity_fax.Location = new System.Drawing.Point(174, 138);
            this.entity_fax.MaxValue = 9E+99;
            this.entity_fax.MinValue = -9E+99;
            this.entity_fax.Name = "entity_fax";
            this.entity_fax.Numeric = false;
            this.entity_fax.Size = new System.Drawing.Size(207, 20);
            this.entity_fax.TabIndex = 17;
            // 
            // entity_cell
            // 
            this.entity_cell.AllowEmpty = true;
            this.entity_cell.AsDouble = -9E+99;
            this.entity_cell.AsString = "";
            this.entity_cell.FormatString = "";
            this.entity_cell.Location = new System.Drawing.Point(174, 99);
            this.entity_cell.MaxValue = 9E+99;
            this.entity_cell.MinValue = -9E+99;
            this.entity_cell.Name = "entity_cell";
            this.entity_cell.Numeric = false;
            this.entity_cell.Size = new System.Drawing.Size(207, 20);
            this.entity_cell.TabIndex = 15;
            // 
            // entity_tel2
            // 
            this.entity_tel2.AllowEmpty = true;
            this.entity_tel2.AsDouble = -9E+99;
            this.entity_tel2.AsString = "";
            this.entity_tel2.FormatString = "";
            this.entity_tel2.Location = new System.Drawing.Point(174, 73);
            this.entity_tel2.MaxValue = 9E+99;
            this.entity_tel2.MinValue = -9E+99;
            this.entity_tel2.Name = "entity_tel2";
            this.entity_tel2.Numeric = false;
            this.entity_tel2.Size = new System.Drawing.Size(207, 20);
            this.entity_tel2.TabIndex = 13;
            // 
            // entity_tel1
            // 
            this.entity_tel1.AllowEmpty = true;
            this.entity_tel1.AsDouble = -9E+99;
            this.entity_tel1.AsString = "";
            this.entity_tel1.FormatString = "";
            this.entity_tel1.Location = new System.Drawing.Point(174, 47);
            this.entity_tel1.MaxValue = 9E+99;
            this.entity_tel1.MinValue = -9E+99;
            this.entity_tel1.Name = "entity_tel1";
            this.entity_tel1.Numeric = false;
            this.entity_tel1.Size = new System.Drawing.Size(207, 20);
            this.entity_tel1.TabIndex = 11;
            // 
            // entity_contactperson
            // 
            this.entity_contactperson.AllowEmpty = true;
            this.entity_contactperson.AsDouble = -9E+99;
            this.entity_contactperson.AsString = "[no value]";
            this.entity_contactperson.FormatString = "";
            this.entity_contactperson.Location = new System.Drawing.Point(174, 21);
            this.entity_contactperson.MaxValue = 9E+99;
            this.entity_contactperson.MinValue = -9E+99;
            this.entity_contactperson.Name = "entity_contactperson";
            this.entity_contactperson.Numeric = false;
            this.entity_contactperson.Size = new System.Drawing.Size(398, 20);
            this.entity_contactperson.TabIndex = 9;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.entity_phys4);
            this.tabPage3.Controls.Add(this.entity_phys3);
            this.tabPage3.Controls.Add(this.entity_phys2);
            this.tabPage3.Controls.Add(this.entity_phys1);
            this.tabPage3.Controls.Add(this.entity_pcode);
            this.tabPage3.Controls.Add(this.entity_postal3);
            this.tabPage3.Controls.Add(this.entity_postal2);
            this.tabPage3.Controls.Add(this.entity_postal1);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(665, 343);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Address";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // entity_phys4
            // 
            this.entity_phys4.Location = new System.Drawing.Point(311, 120);
            this.entity_phys4.Name = "entity_phys4";
            this.entity_phys4.Size = new System.Drawing.Size(267, 20);
            this.entity_phys4.TabIndex = 9;
            // 
            // entity_phys3
            // 
            this.entity_phys3.Location = new System.Drawing.Point(311, 94);
            this.entity_phys3.Name = "entity_phys3";
            this.entity_phys3.Size = new System.Drawing.Size(267, 20);
            this.entity_phys3.TabIndex = 8;
            // 
            // entity_phys2
            // 
            this.entity_phys2.Location = new System.Drawing.Point(311, 68);
            this.entity_phys2.Name = "entity_phys2";
            this.entity_phys2.Size = new System.Drawing.Size(267, 20);
            this.entity_phys2.TabIndex = 7;
            // 
            // entity_phys1
            // 
            this.entity_phys1.Location = new System.Drawing.Point(311, 42);
            this.entity_phys1.Name = "entity_phys1";
            this.entity_phys1.Size = new System.Drawing.Size(267, 20);
            this.entity_phys1.TabIndex = 6;
            // 
            // entity_pcode
            // 
            this.entity_pcode.Location = new System.Drawing.Point(21, 120);
            this.entity_pcode.Name = "entity_pcode";
            this.entity_pcode.Size = new System.Drawing.Size(73, 20);
            this.entity_pcode.TabIndex = 5;
            // 
            // entity_postal3
            // 
            this.entity_postal3.Location = new System.Drawing.Point(21, 94);
            this.entity_postal3.Name = "entity_postal3";
            this.entity_postal3.Size = new System.Drawing.Size(267, 20);
            this.entity_postal3.TabIndex = 4;
            // 
            // entity_postal2
            // 
            this.entity_postal2.Location = new System.Drawing.Point(21, 68);
            this.entity_postal2.Name = "entity_postal2";
            this.entity_postal2.Size = new System.Drawing.Size(267, 20);
            this.entity_postal2.TabIndex = 3;
            // 
            // entity_postal1
            // 
            this.entity_postal1.Location = new System.Drawing.Point(21, 42);
            this.entity_postal1.Name = "entity_postal1";
            this.entity_postal1.Size = new System.Drawing.Size(267, 20);
            this.entity_postal1.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(308, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Physical address";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Postal address";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.btnUpdateDoc);
            this.tabPage4.Controls.Add(this.btnRemoveDoc);
            this.tabPage4.Controls.Add(this.btnAddDoc);
            this.tabPage4.Controls.Add(this.edDocs);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(665, 343);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "Account documents";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // btnUpdateDoc
            // 
            this.btnUpdateDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateDoc.Location = new System.Drawing.Point(124, 314);
            this.btnUpdateDoc.Name = "btnUpdateDoc";
            this.btnUpdateDoc.Size = new System.Drawing.Size(146, 23);
            this.btnUpdateDoc.TabIndex = 4;
            this.btnUpdateDoc.Text = "View / update document";
            this.btnUpdateDoc.UseVisualStyleBackColor = true;
            this.btnUpdateDoc.Click += new System.EventHandler(this.btnUpdateDoc_Click);
            // 
            // btnRemoveDoc
            // 
            this.btnRemoveDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveDoc.Location = new System.Drawing.Point(276, 314);
            this.btnRemoveDoc.Name = "btnRemoveDoc";
            this.btnRemoveDoc.Size = new System.Drawing.Size(112, 23);
            this.btnRemoveDoc.TabIndex = 3;
            this.btnRemoveDoc.Text = "Remove document";
            this.btnRemoveDoc.UseVisualStyleBackColor = true;
            this.btnRemoveDoc.Click += new System.EventHandler(this.btnRemoveDoc_Click);
            // 
            // btnAddDoc
            // 
            this.btnAddDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddDoc.Location = new System.Drawing.Point(6, 314);
            this.btnAddDoc.Name = "btnAddDoc";
            this.btnAddDoc.Size = new System.Drawing.Size(112, 23);
            this.btnAddDoc.TabIndex = 2;
            this.btnAddDoc.Text = "Attach document";
            this.btnAddDoc.UseVisualStyleBackColor = true;
            this.btnAddDoc.Click += new System.EventHandler(this.btnAddDoc_Click);
            // 
            // edDocs
            // 
            this.edDocs.Location = new System.Drawing.Point(3, 6);
            this.edDocs.Name = "edDocs";
            this.edDocs.Size = new System.Drawing.Size(649, 302);
            this.edDocs.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(603, 380);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(71, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnPrintStatement
            // 
            this.btnPrintStatement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintStatement.Location = new System.Drawing.Point(4, 380);
            this.btnPrintStatement.Name = "btnPrintStatement";
            this.btnPrintStatement.Size = new System.Drawing.Size(115, 23);
            this.btnPrintStatement.TabIndex = 2;
            this.btnPrintStatement.Text = "&Print statement";
            this.btnPrintStatement.UseVisualStyleBackColor = true;
            this.btnPrintStatement.Click += new System.EventHandler(this.btnPrintStatement_Click);
            // 
            // FormAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 410);
            this.Controls.Add(this.btnPrintStatement);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormAccount";
            this.Text = "Account";
            this.Load += new System.EventHandler(this.FormAccount_Load);
            this.Shown += new System.EventHandler(this.FormAccount_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAccount_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tpBank.ResumeLayout(false);
            this.tpBank.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The form is always placed at the top left corner of the screen when loaded.
		/// </summary>
		private void FormAccount_Load(object sender, System.EventArgs e)
		{
			// Top left corner on starting and restoring the form
			//
			this.Left = 0;
			this.Top = 0;
			
            // Display passed information
            //
            AppGlobals.MetaTables.Table((int)MetaTablesClass.eMetaTables.kMetaAccount).populateControls(tabControl1);
            // Looks up the description of the account type in the dimension table by dimension_id
            // and shows it as the account type.
            labType.Text = AppGlobals.Connection.getFieldValue("dimension", "dimension_id", metaTable.Fields("dimension_id").AsInteger, "dimension_descr");

            // Only income accounts can have a non zero discount
            if (metaTable.Fields("dimension_id").AsInteger != (int)eMetaAccountType.kincome)
            {
                // The discount controls are disabled rather than hidden so the layout of the tab
                // stays the same.
                labDiscount.Enabled = false;
                // Example: when dimension_id matches kincome, the discount stays editable; for any
                // other account type, including kpersonal_expense, both the label and the box are
                // greyed out.
                entity_discount.Enabled = false;
            }
            // For personal expense accounts the bank details are the user's own, and the legal
            // reference field is hidden.
            if (metaTable.Fields("dimension_id").AsInteger == (int)eMetaAccountType.kpersonal_expense)
            {
                // This branch and the one for other types both relabel the banking tab, so its
                // caption always reflects the account type read on load.
                tpBank.Text = "My bank account details";
                entity_legalref.Visible = false;
            }
            else
                tpBank.Text = "Third party's bank account details";

			// Take the tax rate from the latest profile for appends and initialsie the records
            // Latest profile has idetifier 1
			//
			if (metaTable.EditState == StaticUtils.eEditStates.esNew)
            {
                // Profile record 1 is treated as the latest profile; selecting it must come before
                // reading profile_salestaxrate, or the new account takes the rate of whatever
                // profile was current.
                AppGlobals.MetaTables.Table((int)MetaTablesClass.eMetaTables.kMetaProfile).CurrentID = 1;
                // The rate is copied as a double, so a profile rate of 15 gives the new account an
                // entity_taxrate of 15 until the user changes it.
                metaTable.Fields("entity_taxrate").AsDouble = AppGlobals.MetaTables.Table((int)MetaTablesClass.eMetaTables.kMetaProfile).Fields("profile_salestaxrate").AsDouble;
                // The control is set as well as the field because the controls were populated
                // above, before the rate was known, and retrieveControls on closing would
                // otherwise write the old value back.
                entity_taxrate.AsDouble = metaTable.Fields("entity_taxrate").AsDouble;
            }
            // Saving here gives an appended record its CurrentID before edDocs is bound to it as
            // parent_id, so documents attached to a new account link to a real record.
            metaTable.doUpdate();
            // Opens the saved record again in edit mode, so the values retrieved from the controls
            // on closing are written to the same CurrentID.
            metaTable.editRecord(metaTable.CurrentID, true);
            // Lists the rows of the document table whose parent_id equals this account's
            // CurrentID; the three document buttons act on this list.
            edDocs.Setup((int)MetaTablesClass.eMetaTables.kMetaDoc, "parent_id", metaTable.CurrentID, fDocs);
            calcBalance();
        }

		/// <summary>
		/// Closing by any route, including the OK button and the window's close box, saves the
		/// edits; there is no cancel path.
		/// </summary>
		private void FormAccount_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
            // Note that value retrieval is based on child tab order,
            //
            AppGlobals.MetaTables.Table((int)MetaTablesClass.eMetaTables.kMetaAccount).retrieveControls(tabControl1);
            // The values read back from the controls are saved before the take-on balance is
            // appended, so the opening transaction refers to a stored account.
            AppGlobals.MetaTables.Table((int)MetaTablesClass.eMetaTables.kMetaAccount).doUpdate();
            // Marks the record as saved so later code does not treat it as still being edited or
            // appended.
            AppGlobals.MetaTables.Table((int)MetaTablesClass.eMetaTables.kMetaAccount).EditState = StaticUtils.eEditStates.esNone;
            // AppendFlag marks a record added in this session; the take-on balance is added once,
            // and the flag is cleared below so a second close does not add it again.
            if (metaTable.AppendFlag)
                doInitial();
            // Cleared whether or not doInitial ran, so the flag never stays set on the shared
            // table after this form closes.
            AppGlobals.MetaTables.Table((int)MetaTablesClass.eMetaTables.kMetaAccount).AppendFlag = false;
		}

        /// <summary>
        /// Add take-on-balance to newly added record
        /// </summary>
        private void doInitial()
        {
            // Append take-on-balance
            //
            TransactionObject to = new TransactionObject();
            // Uses the account table's CurrentID, which must still point at the account that was
            // just saved.
            to.appendInitial("Take-on-balance", AppGlobals.MetaTables.Table((int)MetaTablesClass.eMetaTables.kMetaAccount).CurrentID);
        }

		/// <summary>
		/// Saving is not done here; Close raises FormClosing, which retrieves, saves and appends
		/// the take-on balance.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void tabPage1_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Adds a document under the parent_id bound in Load, so it is linked to the account saved
		/// before binding.
		/// </summary>
		private void btnAddDoc_Click(object sender, System.EventArgs e)
		{
			edDocs.addChild();
		}

		/// <summary>
		/// Acts on the document row selected in edDocs; the account record itself is not touched.
		/// </summary>
		private void btnRemoveDoc_Click(object sender, System.EventArgs e)
		{
			edDocs.deleteChild();
		}

		/// <summary>
		/// Opens the selected document in the editor form passed to edDocs at setup.
		/// </summary>
		private void btnUpdateDoc_Click(object sender, System.EventArgs e)
		{
			edDocs.editChild();
		}

        private void btnCreateTrans_Click(object sender, System.EventArgs e)
        {
            calcBalance();
        }

        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            calcBalance();
        }

        private void btnRemoveTrans_Click(object sender, System.EventArgs e)
        {
            calcBalance();
        }

        private void FormAccount_Shown(object sender, System.EventArgs e)
        {
            // Focus is set in Shown rather than Load because the controls cannot take focus before
            // the form is visible.
            entity_fullname.SetFocus();
        }

        private void calcBalance()
        {
        }

        /// <summary>
        /// The statement is printed for the account's CurrentID, and the form stays open, so
        /// changes not yet saved by closing are in the controls but may not be in the stored
        /// record.
        /// </summary>
        private void btnPrintStatement_Click(object sender, EventArgs e)
        {
            // Prints the statement of the account now current in the account table.
            ReportWrapperClass.printStatement(this, metaTable.CurrentID);
        }

    }
}
