/*
 * Edits the document record that is current in the kMetaDoc meta table. Load fills the description
 * and file-name boxes, and enables Open only when the stored size is above zero. Open extracts the
 * stored file to a local path chosen by the extension in the name box, then starts it. OK writes
 * the description directly through the connection. When the name box holds an existing path, OK
 * also writes the file's name, size and contents.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using dalvorix;

namespace SOHOMoney
{
    /// <summary>
    /// The edit form of a document (meta table 25): its description and its file, which is kept
    /// in the database. Opening the document extracts the file to the document folder and starts
    /// it.
    /// </summary>
    public class FormDocs : Form
    {
        private MetaTable metaTable;
        private Label label1 = new Label();
        private Label label2 = new Label();
        private TextBox txtDescr = new TextBox();
        private TextBox txtFile = new TextBox();
        private Button btnBrowse = new Button();
        private Button btnOpen = new Button();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();
        private OpenFileDialog openFileDialog1 = new OpenFileDialog();

        public FormDocs()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "Description:";
            this.txtDescr.Location = new Point(95, 12);
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.Size = new Size(300, 20);
            this.label2.Location = new Point(12, 45);
            this.label2.Size = new Size(80, 20);
            this.label2.Text = "File:";
            this.txtFile.Location = new Point(95, 42);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(300, 20);
            this.btnBrowse.Location = new Point(95, 70);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnOpen.Location = new Point(176, 70);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Text = "O&pen";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            this.btnOK.Location = new Point(239, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(320, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(410, 145);
            this.Controls.AddRange(new Control[] { label1, txtDescr, label2, txtFile, btnBrowse, btnOpen, btnOK, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormDocs";
            this.Text = "Document";
            this.Load += new EventHandler(this.FormDocs_Load);
        }

        private void FormDocs_Load(object sender, EventArgs e)
        {
            metaTable = AppGlobals.MetaTables.Table((int)MetaTablesClass.eMetaTables.kMetaDoc);
            txtDescr.Text = metaTable.Fields("documents_descr").AsString;
            txtFile.Text = metaTable.Fields("documents_filename").AsString;
            // A stored size of 0 or less counts as no file, so Open stays disabled even when a
            // file name is recorded.
            btnOpen.Enabled = hasFile();
        }

        private bool hasFile()
        {
            return metaTable.Fields("documents_size").AsInteger > 0;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                txtFile.Text = openFileDialog1.FileName;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Only the extension of the name box is used, so a name that was typed but not saved
            // still decides the type of the extracted copy.
            string file = AppGlobals.LocalConfig.getReportFile(StaticUtils.getExt(txtFile.Text));
            // Nothing is started when extraction fails.
            if (!metaTable.extractFile("documents_file", file))
                return;
            try
            {
                Process.Start(file);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Mono opens no document by shell association; the desktop's opener does.
                Process.Start("xdg-open", "\"" + file.Replace('\\', '/') + "\"");
            }
        }

        /// <summary>
        /// Writes the description and, when the file box names an existing file, that file; the
        /// other columns and a file already stored are left as they are.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int id = metaTable.CurrentID;
            AbstractConnection conn = AppGlobals.Connection;
            conn.updateTable(metaTable.TableName, id, "documents_descr", txtDescr.Text);
            string newFile = txtFile.Text;
            // A name that is not an existing path, such as the stored bare file name, leaves
            // everything except the description unchanged.
            if (File.Exists(newFile))
            {
                // Only the bare name is stored, and the size is written as text from the file's
                // length in bytes.
                conn.updateTable(metaTable.TableName, id, "documents_filename", Path.GetFileName(newFile));
                conn.updateTable(metaTable.TableName, id, "documents_size", Convert.ToString(new FileInfo(newFile).Length));
                metaTable.updateFile(newFile, "documents_file");
            }
            DialogResult = DialogResult.OK;
        }
    }
}
