namespace GARMEREL.Fin.FenviTix.Adapter
{
    /// <summary>
    /// Transaction names of the finance adapters, and the table of the entries they send.
    /// </summary>
    public static class AdapterInformation
    {
        public const string AccountPayableDocument = "ACCOUNTPAYABLEDOCUMENT";
        public const string AccountReceivableDocument = "ACCOUNTRECEIVABLEDOCUMENT";
        public const string AccountReceivableDocumentReplace = "ACCOUNTRECEIVABLEDOCUMENTREPLACE";
        public const string FinLan = "FLAN";
    }
}
