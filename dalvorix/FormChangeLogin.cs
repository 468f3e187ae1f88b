/*
 * Collects a new login name and the password twice, then writes them to the sys_usr row of
 * AppGlobals.LoggedInUser. The dialog closes with OK only when that update commits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace dalvorix
{
    /// <summary>
    /// "Change my login details": a new login name and password for the logged-in user.
    /// </summary>
    public class FormChangeLogin : Form
    {
        private Label label1 = new Label();
        private Label label2 = new Label();
        private Label label3 = new Label();
        private TextBox txtLogin = new TextBox();
        private TextBox txtPwd = new TextBox();
        private TextBox txtConfirm = new TextBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public FormChangeLogin()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(110, 20);
            this.label1.Text = "New login name:";
            this.txtLogin.Location = new Point(125, 12);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new Size(140, 20);
            this.label2.Location = new Point(12, 45);
            this.label2.Size = new Size(110, 20);
            this.label2.Text = "New password:";
            this.txtPwd.Location = new Point(125, 42);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new Size(140, 20);
            this.label3.Location = new Point(12, 75);
            this.label3.Size = new Size(110, 20);
            this.label3.Text = "Confirm password:";
            this.txtConfirm.Location = new Point(125, 72);
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.PasswordChar = '*';
            this.txtConfirm.Size = new Size(140, 20);
            this.btnOK.Location = new Point(109, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(190, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(280, 145);
            this.Controls.AddRange(new Control[] { label1, txtLogin, label2, txtPwd, label3, txtConfirm, btnOK, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FormChangeLogin";
            this.Text = "Change my login details";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The login name must be non-empty after trimming, and the two password boxes must
            // match; two empty boxes also match.
            if (txtLogin.Text.Trim().Length == 0 || txtPwd.Text != txtConfirm.Text)
            {
                MessageBox.Show("Please give a login name, and the same password twice.", "Change login", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            AbstractConnection conn = AppGlobals.Connection;
            conn.StartCommand("update sys_usr set sys_usr_login=@0, sys_usr_pwd=@1 where sys_usr_id=@2");
            conn.AddParameter("@0", txtLogin.Text.Trim());
            conn.AddParameter("@1", txtPwd.Text);
            conn.AddParameter("@2", AppGlobals.LoggedInUser);
            // OK has no DialogResult of its own, so a commit that fails leaves the form open.
            if (conn.CommitCommand("sys_usr", "FormChangeLogin", 0))
                DialogResult = DialogResult.OK;
        }
    }
}
