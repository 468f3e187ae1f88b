/*
 * A tool window without a control box that shows one label of start-up hints and the version; its
 * caller sets its position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dalvorix;

namespace SOHOMoney
{
    /// <summary>
    /// The news panel beside the topic views. It has no network source: it shows the product's
    /// own notes.
    /// </summary>
    public class FormNews : Form
    {
        private Label labNews = new Label();

        public FormNews()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labNews.Dock = DockStyle.Fill;
            this.labNews.Name = "labNews";
            this.labNews.Text = "SoHoMoney " + StaticUtils.VersionNumber + "\r\n\r\n"
                + "Start with Accounts > My accounts, then record amounts received and payments made.\r\n\r\n"
                + "Make a backup every day: File > Create backup.";
            this.ClientSize = new Size(200, 300);
            this.Controls.Add(this.labNews);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "FormNews";
            this.Text = "News";
        }
    }
}
