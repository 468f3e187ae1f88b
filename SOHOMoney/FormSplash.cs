/*
 * A fixed dialog showing the product title and, filled in on Load, the version, a freeware marker
 * when StaticUtils.IsFreeware is set, and the registered name; OK, Enter and Escape all close it
 * with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dalvorix;

namespace SOHOMoney
{
    /// <summary>
    /// The start-up splash and the about box: product, version and registration.
    /// </summary>
    public class FormSplash : Form
    {
        private Label labTitle = new Label();
        private Label labInfo = new Label();
        private Button btnOK = new Button();

        public FormSplash()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labTitle.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            this.labTitle.Location = new Point(12, 12);
            this.labTitle.Size = new Size(360, 40);
            this.labTitle.Text = "SoHoMoney";
            this.labInfo.Location = new Point(12, 60);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new Size(360, 60);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(297, 128);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "&OK";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(384, 162);
            this.Controls.AddRange(new Control[] { labTitle, labInfo, btnOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FormSplash";
            this.Text = "About SoHoMoney";
            this.Load += new EventHandler(this.FormSplash_Load);
        }

        private void FormSplash_Load(object sender, EventArgs e)
        {
            labInfo.Text = "Small office and home accounting\nVersion " + StaticUtils.VersionNumber
                + (StaticUtils.IsFreeware ? " (freeware)" : "") + "\nRegistered to: " + AppGlobals.RegisteredTo;
        }
    }
}
