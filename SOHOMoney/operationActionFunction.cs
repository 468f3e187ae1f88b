namespace SOHOMoney
{
    /// <summary>
    /// The topic views of the main window. Each is the id of a metatable row, so it can also be
    /// given to DataNavForm.doLookup.
    /// </summary>
    public class operationActionFunction
    {
        public const int viewAccount = 1;
        public const int viewIncomeType = 2;
        public const int viewExpenditureCategory = 3;
        public const int viewAsset = 4;
        public const int viewLiability = 5;
        public const int viewIncome = 6;
        public const int viewExpenditure = 7;
        public const int viewPersonalBudget = viewExpenditure;
        public const int viewActualIncome = 9;
        public const int viewCustomerPayment = viewActualIncome;
        public const int viewActualExpenditure = 10;
        public const int viewAccountTranfer = 11;
        public const int viewDebitOrCreditAccount = 12;
        public const int viewQuotation = 13;
        public const int viewInvoice = 14;
        public const int viewPurchaseOrder = 15;
        public const int viewPurchase = 17;
        public const int viewService = 19;
        public const int viewAssembly = 20;
        public const int viewComponent = 21;
        public const int viewUser = 23;
        public const int viewStockAdjustment = 30;
        public const int viewNonStockAdjustment = viewStockAdjustment;
    }

    /// <summary>
    /// The meta tables that the edit forms work on.
    /// </summary>
    public class MetaTablesClass
    {
        public enum eMetaTables
        {
            kMetaProfile = 16, kMetaDoc = 25, kMetaAccount = 40, kMetaTransaction = 41
        }
    }

    /// <summary>
    /// Account types: dimension rows of group 1.
    /// </summary>
    public enum eMetaAccountType
    {
        kpersonal_expense = 1, kincome = 2
    }
}
