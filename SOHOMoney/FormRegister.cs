/*
 * Collects an organisation name and an e-mail address and records them as the registration.
 * doRegister shows the form modally, and btnOK_Click keeps it open until the organisation is not
 * blank. On OK, the trimmed name, a code generated from it and the trimmed e-mail are written. The
 * result is whatever isRegistered reports afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dalvorix;

namespace SOHOMoney
{
    /// <summary>
    /// First-run registration: the organisation and e-mail address are recorded in the
    /// registration file with StaticUtils.writeReg.
    /// </summary>
    public class FormRegister : Form
    {
        private Label label1 = new Label();
        private Label label2 = new Label();
        private TextBox txtOrg = new TextBox();
        private TextBox txtEmail = new TextBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public FormRegister()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(100, 20);
            this.label1.Text = "Organisation:";
            this.txtOrg.Location = new Point(115, 12);
            this.txtOrg.Name = "txtOrg";
            this.txtOrg.Size = new Size(220, 20);
            this.label2.Location = new Point(12, 45);
            this.label2.Size = new Size(100, 20);
            this.label2.Text = "E-mail:";
            this.txtEmail.Location = new Point(115, 42);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(220, 20);
            this.btnOK.Location = new Point(179, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(260, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(350, 115);
            this.Controls.AddRange(new Control[] { label1, txtOrg, label2, txtEmail, btnOK, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FormRegister";
            this.Text = "Register SoHoMoney";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A name of only spaces is rejected; the e-mail may be left empty.
            if (txtOrg.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter the name of your organisation.", "Registration", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns false when the user cancels, and true once the registration is recorded.
        /// </summary>
        public bool doRegister(Form owner)
        {
            if (ShowDialog(owner) != DialogResult.OK)
                return false;
            string org = txtOrg.Text.Trim();
            StaticUtils.writeReg(org, StaticUtils.genCode(org), txtEmail.Text.Trim());
            // Returns the check's own result, so a registration that was written can still yield
            // false.
            return StaticUtils.isRegistered();
        }
    }
}
