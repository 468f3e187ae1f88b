/*
 * Exports the result of a SQL query to a semicolon-separated text file, and declares two empty
 * classes, ReportSection and AbstractReportBase. CSVExporter.doExport fills exportTable through
 * AppGlobals.Connection.OpenTable and opens textWriter on the target file. It then calls
 * writeHeader once and writeRow for each row index in order. Both helpers read those two fields,
 * so they only work after doExport has set them. Exceptions from any step go to
 * StaticUtils.handleError, and doExport also passes the query text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
namespace dalvorix
{
    class ReportSection
    {
        public ReportSection()
        {
        }
    }

    public class CSVExporter
    {
        /// <summary>
        /// Set by doExport and read by writeHeader and writeRow; each call to doExport replaces
        /// both fields.
        /// </summary>
        DataTable exportTable;
        TextWriter textWriter;
        public CSVExporter()
        {
        }
        public void doExport( string sql, string csvfile)
        {
            try
            {
                exportTable = AppGlobals.Connection.OpenTable(sql);
                textWriter = new StreamWriter(csvfile);
                writeHeader();
                for (int i = 0; i < exportTable.Rows.Count; i++)
                {
                    writeRow(i);
                }
                // Closing the StreamWriter flushes its buffered output to the file once every row
                // has been written.
                textWriter.Close();
            }
            catch (Exception e)
            {
                StaticUtils.handleError("CSVExporter",e,sql);
            }
        }
        private void writeHeader()
        {
            try
            {

                // Fields are separated by semicolons; writeRow quotes a value that contains ';', a
                // quote or a line break.
                for (int i = 0; i < exportTable.Columns.Count; i++)
                {
                    if (i > 0)
                        textWriter.Write(";");

                    textWriter.Write(exportTable.Columns[i].ColumnName);
                }
                textWriter.WriteLine();
            }
            catch (Exception e)
            {
                StaticUtils.handleError("CSVExporter.writeHeader", e, "");
            }
        }
        private void writeRow(int r)
        {
            try
            {
                for (int i = 0; i < exportTable.Columns.Count; i++)
                {
                    if (i > 0)
                        textWriter.Write(";");

                    string value = Convert.ToString(exportTable.Rows[r][exportTable.Columns[i].ColumnName]);
                    // Quoting follows the usual CSV convention: a value like a;b is written as
                    // "a;b", and a"b becomes "a""b" with the inner quote doubled, while 12.5 is
                    // written unchanged.
                    if (value.IndexOfAny(new char[] { ';', '"', '\r', '\n' }) >= 0)
                        value = "\"" + value.Replace("\"", "\"\"") + "\"";
                    textWriter.Write(value);
                }
                textWriter.WriteLine();
            }
            catch (Exception e)
            {
                StaticUtils.handleError("CSVExporter", e, "");
            }
        }
        
    }

    class AbstractReportBase
    {
        public AbstractReportBase()
        {
        }

    }
}
