/*
 * A modal dialog for picking one date: GetDate builds a new form, seeds its picker with the
 * caller's date and shows it, and the picked date reaches the caller through the ref parameter
 * only when the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SOHOMoney
{
    /// <summary>
    /// Asks for one date.
    /// </summary>
    public class FormDates : Form
    {
        private DateTimePicker dtDate = new DateTimePicker();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public FormDates()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dtDate.Location = new Point(12, 12);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new Size(200, 20);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(56, 45);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "&OK";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(137, 45);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(224, 80);
            this.Controls.AddRange(new Control[] { dtDate, btnOK, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FormDates";
        }

        /// <summary>
        /// Shows the date given; on OK it is replaced by the date chosen and true is returned.
        /// </summary>
        public static bool GetDate(string caption, ref DateTime date)
        {
            FormDates f = new FormDates();
            f.Text = caption;
            f.dtDate.Value = date;
            // On Cancel or Escape the ref argument is left untouched.
            if (f.ShowDialog() != DialogResult.OK)
                return false;
            date = f.dtDate.Value;
            return true;
        }
    }
}
