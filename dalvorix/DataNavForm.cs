/*
 * Wraps a DataNavigator control in a fixed dialog so a user can pick one record of a metatable and
 * get its id back. Setup hands the connection, metatable id and optional edit form to the
 * navigator. After the dialog closes it returns the navigator's getResult value, captured in
 * FormClosed only while isOK is true, and -1 otherwise. The static doLookup helpers run this
 * sequence against AppGlobals.Connection with editing disabled. They skip the dialog when the
 * table has no records and store the returned id as the metatable's PreviousID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace dalvorix
{
    public partial class DataNavForm : Form
    {
        private AbstractConnection theConnection;
        private Form editForm;
        private int metaID = 0;
        private bool isOK = false;
        /// <summary>
        /// -1 means no choice, and it stays -1 unless the dialog closes with isOK set.
        /// </summary>
        private int selectedID = -1;

        public DataNavForm()
        {

            InitializeComponent();
        }

        private void DataNavForm_Load(object sender, EventArgs e)
        {
            doResize();
        }
        /// <summary>
        /// Centres the dialog on the screen holding point (0,0) and places the buttons either side
        /// of the middle. With Width 800 and button width 75, OK goes to 400-78.75, giving 321, and
        /// Cancel to 400+3.75, giving 404.
        /// </summary>
        private void doResize()
        {
            this.Left = (Screen.GetBounds(new Point()).Width - this.Width) / 2;
            this.Top = (Screen.GetBounds(new Point()).Height - this.Height) / 2;
            btnOK.Left = Convert.ToInt32((this.Width / 2) - 1.05 * btnOK.Width);
            btnCancel.Left = Convert.ToInt32((this.Width / 2) + 0.05 * btnOK.Width);
        }
        public static int doLookup(int metaid, Form parent)
        {
            DataNavForm frmNav = new DataNavForm();
            frmNav.Setup(AppGlobals.Connection, metaid, null);
            frmNav.DisableEdit();
            // The empty check runs after Setup, so for an empty table the form is still built,
            // then disposed without being shown.
            if (AppGlobals.MetaTables.Table(metaid).getRecordCount() == 0)
            {
                MessageBox.Show("There are no records in this data set.", "Record not found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                frmNav.Dispose();
                return -1;
            }
            // isOK is false here, so only OK or a double-click yields a selection; Cancel or the
            // window's close box leave -1.
            frmNav.ShowDialog(parent);
            frmNav.Dispose();

            // selectedID is still readable after Dispose. A -1 from a cancel is stored as
            // PreviousID too.
            AppGlobals.MetaTables.Table(metaid).PreviousID = frmNav.selectedID;
            return frmNav.selectedID;

        }
        public static int doLookup(int metaid, Form parent, string caption)
        {
            DataNavForm frmNav = new DataNavForm();
            frmNav.Setup(AppGlobals.Connection, metaid, null);
            frmNav.DisableEdit();
            // Unlike the two-argument overload, this positions the navigator before the dialog
            // opens and replaces the "Select the ..." title with caption.
            frmNav.dataNavigator1.gotoCurrentID();
            frmNav.Text = caption;
            if (AppGlobals.MetaTables.Table(metaid).getRecordCount() == 0)
            {
                MessageBox.Show("There are no records in this data set.", "Record not found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                frmNav.Dispose();
                return -1;
            }
            frmNav.ShowDialog(parent);
            frmNav.Dispose();

            AppGlobals.MetaTables.Table(metaid).PreviousID = frmNav.selectedID;
            return frmNav.selectedID;

        }
        public void Setup(AbstractConnection conn, int metaid, Form form)
        {
            theConnection = conn;
            metaID = metaid;
            editForm = form;
            dataNavigator1.Setup(conn, metaid, form);
            // The title uses the metatable's Caption in lower case, so caption Customers gives
            // "Select the customers".
            Text = "Select the "+AppGlobals.MetaTables.Table(metaID).Caption.ToLower();
        }

        public void DisableEdit()
        {
            dataNavigator1.DisableEdit();
        }
        /// <summary>
        /// isOK starts true here, so closing with the window's close box still returns the
        /// navigator's result; only Cancel returns -1.
        /// </summary>
        public int ShowNavigator(Form parent)
        {
            isOK = true;
            selectedID = -1;
            ShowDialog(parent);
            if (isOK)
            {
                return selectedID;
            }
            return -1;
        }

        private void dataNavigator1_Load(object sender, EventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            isOK = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            isOK = false;
            Close();
        }

        /// <summary>
        /// Reads the navigator's result once the dialog closes, so OK, double-click and
        /// ShowNavigator all get their id from here.
        /// </summary>
        private void DataNavForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (isOK)
                selectedID = dataNavigator1.getResult();
        }

        private void bottomPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void dataNavigator1_UserDoubleClick(object sender, EventArgs e)
        {
            isOK = true;
            Close();
        }

        /// <summary>
        /// Repeats the navigator positioning once the form is visible.
        /// </summary>
        private void DataNavForm_Shown(object sender, EventArgs e)
        {
            dataNavigator1.gotoCurrentID();
 
        }
    }
}
