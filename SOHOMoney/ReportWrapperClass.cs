using System;
using System.Windows.Forms;
using dalvorix;
using SoHoMoneyReports;

namespace SOHOMoney
{
    /// <summary>
    /// Static facade over clsWrapperClass; each call builds a fresh wrapper and drops it, so no
    /// report state carries between calls.
    /// </summary>
    public class ReportWrapperClass
    {
        /// <summary>
        /// Report numbers in shmreports.dat.
        /// </summary>
        public class eReport
        {
            public const int statement = 1;
            public const int ageAnalysis = 2;
            public const int netWorth = 3;
            public const int ActualIncomeAndExpenditure = 4;
            public const int IncomeByType = 5;
            public const int ExpenditureByCategory = 6;
            public const int Budget = 7;
            public const int ActualVsPlannedIncomeExpenditure = 8;
            public const int stockLevel = 9;
            public const int productSalesReport = 10;
            public const int salesByProductType = 11;
        }

// Preview a report of values worked out at a date
        public static void previewReport(int rptNum, string sCaption, DateTime date)
        {
            previewReport(rptNum, "", 0, sCaption + " at " + date.ToShortDateString(), false);
        }

// Preview a report via lookup, not modal
        public static void previewReport(int rptNum, string fldName, int fldVal, string sCaption)
        {
            previewReport(rptNum, fldName, fldVal, sCaption, false);
        }

        /// <summary>
        /// The statement of one account; an account id below 0 (a cancelled lookup) shows nothing.
        /// </summary>
        public static void printStatement(Form form, int accountId)
        {
            if (accountId < 0)
                return;
            string name = AppGlobals.Connection.getFieldValue("entity", "entity_id", accountId, "entity_fullname");
            previewReport(eReport.statement, "account_id", accountId, "Statement: " + name, true);
        }

        /// <summary>
        /// Stores in every account its balance today and the parts of it that are 30, 60 and 90
        /// days old or older, for the age analysis.
        /// </summary>
        public static void calculateAllBalances()
        {
            TransactionObject.storeBalances(DateTime.Now, "1=1");
        }


// Print a report file to the default printer
        public static void printReportByFile(string fileName, string doModal, int id, string filterExpression)
        {
            new clsWrapperClass().printReportByFile(fileName, doModal, id, filterExpression);
        }

// Print a report via lookup to the default printer
        public static void printReportByLookup(int rptNum, string keyVal)
        {
            new clsWrapperClass().printReportByLookup(rptNum, keyVal);
        }


// Preview a report via lookup
        public static void previewReport(int rptNum, string fldName, int fldVal, string sCaption, bool doModal)
        {
            new clsWrapperClass().previewReport(rptNum, fldName, fldVal, sCaption,doModal);
        }

        /// <summary>
        /// Prints report rptNum with the default settings; the arguments are passed to the wrapper
        /// unchanged.
        /// </summary>
        public static void printReportDefault(int rptNum, int tableNo,int keyField)
        {
            new clsWrapperClass().printReportDefault(rptNum, tableNo, keyField);
        }


    }
}
