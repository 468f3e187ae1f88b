using SoHoMoneyReports;

namespace SOHOMoney
{
    /// <summary>
    /// Static facade over clsWrapperClass; each call builds a fresh wrapper and drops it, so no
    /// report state carries between calls.
    /// </summary>
    public class ReportWrapperClass
    {
       


// Print a report file to the default printer
        public static void printReportByFile(string fileName, string doModal, int id, string filterExpression)
        {
            clsWrapperClass wc = new clsWrapperClass();
            wc.printReportByFile(fileName, doModal, id, filterExpression);
            wc = null;
        }

// Print a report via lookup to the default printer
        public static void printReportByLookup(int rptNum, string keyVal)
        {
            clsWrapperClass wc = new clsWrapperClass();
            wc.printReportByLookup(rptNum, keyVal);
            wc = null;
        }


// Preview a report via lookup
        public static void previewReport(int rptNum, string fldName, int fldVal, string sCaption, bool doModal)
        {
            clsWrapperClass wc = new clsWrapperClass();
            wc.previewReport(rptNum, fldName, fldVal, sCaption,doModal);
            wc = null;
        }

        /// <summary>
        /// Prints report rptNum with the default settings; the arguments are passed to the wrapper
        /// unchanged.
        /// </summary>
        public static void printReportDefault(int rptNum, int tableNo,int keyField)
        {
            clsWrapperClass wc = new clsWrapperClass();
            wc.printReportDefault(rptNum, tableNo, keyField);
            wc = null;
        }


    }
}
