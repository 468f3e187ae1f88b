/*
 * Edits the profile settings held in record 1 of the kMetaProfile table, and changes the database
 * folder. Load opens that record and fills the controls inside the tab control. Closing the form
 * reads them back and saves, however the form is closed. The Database tab stores a chosen folder
 * and reconnects at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dalvorix;

namespace SOHOMoney
{
    /// <summary>
    /// File > Options: the profile settings that the forms read (record 1 of the profile table),
    /// saved when the form closes, and the location of the database.
    /// </summary>
    public class FormOptions : Form
    {
        /// <summary>
        /// Looked up when the form is constructed, so the meta tables must already exist before
        /// FormOptions is created.
        /// </summary>
        private MetaTable metaTable = AppGlobals.MetaTables.Table((int)MetaTablesClass.eMetaTables.kMetaProfile);
        private TabControl tabControl1 = new TabControl();
        private TabPage tabPage1 = new TabPage();
        private TabPage tabPage2 = new TabPage();
        private Label label1 = new Label();
        private Label label2 = new Label();
        private TextBox profile_name = new TextBox();
        private DBText profile_salestaxrate = new DBText();
        private Label labLocation = new Label();
        private Button btnLocation = new Button();
        private FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

        public FormOptions()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(120, 20);
            this.label1.Text = "Organisation:";
            this.profile_name.Location = new Point(140, 12);
            this.profile_name.Name = "profile_name";
            this.profile_name.Size = new Size(250, 20);
            this.label2.Location = new Point(12, 45);
            this.label2.Size = new Size(120, 20);
            this.label2.Text = "Sales tax rate (%):";
            this.profile_salestaxrate.Location = new Point(140, 42);
            this.profile_salestaxrate.Name = "profile_salestaxrate";
            this.profile_salestaxrate.Numeric = true;
            this.profile_salestaxrate.AllowEmpty = false;
            this.profile_salestaxrate.MinValue = 0;
            this.profile_salestaxrate.MaxValue = 100;
            this.profile_salestaxrate.Size = new Size(80, 20);
            this.tabPage1.Controls.AddRange(new Control[] { label1, profile_name, label2, profile_salestaxrate });
            this.tabPage1.Text = "Profile";
            this.labLocation.Location = new Point(12, 15);
            this.labLocation.Name = "labLocation";
            this.labLocation.Size = new Size(380, 40);
            this.btnLocation.Location = new Point(12, 60);
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.Size = new Size(150, 23);
            this.btnLocation.Text = "Change &location...";
            this.btnLocation.Click += new EventHandler(this.btnLocation_Click);
            this.tabPage2.Controls.AddRange(new Control[] { labLocation, btnLocation });
            this.tabPage2.Text = "Database";
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.ClientSize = new Size(420, 200);
            this.Controls.Add(this.tabControl1);
            this.Name = "FormOptions";
            this.Text = "Options";
            this.Load += new EventHandler(this.FormOptions_Load);
            this.FormClosing += new FormClosingEventHandler(this.FormOptions_FormClosing);
        }

        private void FormOptions_Load(object sender, EventArgs e)
        {
            metaTable.editRecord(1, true);
            metaTable.populateControls(tabControl1);
            labLocation.Text = "Database folder: " + AppGlobals.LocalConfig.getDBLocation();
        }

        private void FormOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            metaTable.retrieveControls(tabControl1);
            metaTable.doUpdate();
        }

        private void btnLocation_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                AppGlobals.LocalConfig.updateDBLocation(folderBrowserDialog1.SelectedPath);
                AppGlobals.LocalConfig.doConnect();
                // The label is refreshed from the config after reconnecting, not from the folder
                // that was picked.
                labLocation.Text = "Database folder: " + AppGlobals.LocalConfig.getDBLocation();
            }
        }
    }
}
