/*
 * Reads a report definition from the report connection, runs its query on the main connection and
 * narrows the rows with a DataView filter. Every public method calls a loadReport overload first,
 * which sets the title and rows fields that the preview window and printing share. print then
 * pages through rows with printedRow, which doc_PrintPage advances from one page to the next.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using dalvorix;

namespace SoHoMoneyReports
{
    /// <summary>
    /// The report component. A report is a row of table report in shmreports.dat: its title, file
    /// name, key field and query. The query runs on the data, the rows are kept to those whose
    /// field equals the value given, and they are shown in a window or printed on the default
    /// printer.
    /// </summary>
    public class clsWrapperClass
    {
        private string title = "";
        private DataView rows;
        /// <summary>
        /// The next row to print, kept between PrintPage events so that each page goes on where the
        /// last one stopped.
        /// </summary>
        private int printedRow = 0;

        private bool loadReport(DataTable report, string fldName, string fldVal)
        {
            // A failed load leaves title and rows as they were.
            if (report == null || report.Rows.Count == 0)
            {
                MessageBox.Show("This report is not available.", "Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            title = Convert.ToString(report.Rows[0]["report_title"]);
            // An empty field name falls back to the report's own key field.
            if (fldName == null || fldName.Length == 0)
                fldName = Convert.ToString(report.Rows[0]["report_keyfield"]);
            rows = AppGlobals.Connection.OpenTable(Convert.ToString(report.Rows[0]["report_query"])).DefaultView;
            // The filter is set only when both name and value are non-empty, and single quotes are
            // doubled, so for example field name cust and value O'Neil give cust='O''Neil'.
            if (fldName.Length > 0 && fldVal.Length > 0)
                rows.RowFilter = fldName + "='" + fldVal.Replace("'", "''") + "'";
            return true;
        }

        private bool loadReport(int rptNum, string fldName, string fldVal)
        {
            return loadReport(AppGlobals.ReportConnection.OpenTable(StaticUtils.getIDSQL("report", rptNum)), fldName, fldVal);
        }

        public void previewReport(int rptNum, string fldName, int fldVal, string sCaption, bool doModal)
        {
            // The int value is passed only with a field name, so an empty fldName shows every row
            // of the query.
            if (!loadReport(rptNum, fldName, fldName.Length > 0 ? Convert.ToString(fldVal) : ""))
                return;
            Form f = new Form();
            f.Text = sCaption.Length > 0 ? sCaption : title;
            f.Size = new Size(800, 500);
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            grid.DataSource = rows;
            Button btnPrint = new Button();
            btnPrint.Text = "&Print";
            btnPrint.Dock = DockStyle.Bottom;
            // The button prints whatever rows holds when it is clicked.
            btnPrint.Click += new EventHandler(btnPrint_Click);
            f.Controls.Add(grid);
            f.Controls.Add(btnPrint);
            if (doModal)
                f.ShowDialog();
            else
                f.Show();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            print();
        }

        public void printReportByFile(string fileName, string doModal, int id, string filterExpression)
        {
            DataTable report = AppGlobals.ReportConnection.OpenTable(StaticUtils.getSelectPrefix("report"));
            // Takes the first report row whose report_file matches; quotes in the name are
            // doubled.
            report.DefaultView.RowFilter = "report_file='" + fileName.Replace("'", "''") + "'";
            // The id is filtered on the report's key field; a non-empty filterExpression replaces
            // that filter rather than adding to it.
            if (loadReport(report.DefaultView.ToTable(), "", Convert.ToString(id)) && filterExpression.Length > 0)
                rows.RowFilter = filterExpression;
            print();
        }

        public void printReportByLookup(int rptNum, string keyVal)
        {
            if (loadReport(rptNum, "", keyVal))
                print();
        }

        public void printReportDefault(int rptNum, int tableNo, int keyField)
        {
            // A keyField of 0 or less gives no filter.
            if (loadReport(rptNum, "", keyField > 0 ? Convert.ToString(keyField) : ""))
                print();
        }

        /// <summary>
        /// Prints the title and the rows on the default printer, a line of columns a row.
        /// </summary>
        private void print()
        {
            // Nothing has been loaded yet.
            if (rows == null)
                return;
            try
            {
                PrintDocument doc = new PrintDocument();
                doc.DocumentName = title;
                // Reset so that each print job starts at the first row.
                printedRow = 0;
                doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
                doc.Print();
            }
            catch (Exception e)
            {
                // Failures from Print, such as having no printer, are shown in a message instead
                // of being thrown.
                MessageBox.Show("The report could not be printed: " + e.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font font = new Font("Arial", 9);
            float y = e.MarginBounds.Top;
            float step = font.GetHeight(e.Graphics);
            e.Graphics.DrawString(title, new Font("Arial", 12, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, y);
            y += 2 * step;
            // A row is drawn while its top is still above the bottom margin.
            while (printedRow < rows.Count && y < e.MarginBounds.Bottom)
            {
                string line = "";
                // Uses every column of the underlying row, each followed by four spaces; the rows
                // come in the order the view gives.
                foreach (object cell in rows[printedRow].Row.ItemArray)
                    line += Convert.ToString(cell) + "    ";
                e.Graphics.DrawString(line, font, Brushes.Black, e.MarginBounds.Left, y);
                y += step;
                printedRow++;
            }
            // True makes PrintDocument raise PrintPage again, and the title is printed again at
            // the top of each page.
            e.HasMorePages = printedRow < rows.Count;
        }
    }
}
