/*
 * Accounting data sent with a receivable document. For each of account, cost center, accounting
 * item and class value it holds debit and credit pairs, each as an internal id and a code.
 */
namespace GARMEREL.Fin.FenviTix.Adapter.Send.Base
{
    public class AccountingType
    {
        public string DebitAccountInternalId { get; set; }
        public string DebitAccountCode { get; set; }
        public string CreditAccountInternalId { get; set; }
        public string CreditAccountCode { get; set; }
        public string DebitCostCenterInternalId { get; set; }
        public string DebitCostCenterCode { get; set; }
        public string CreditCostCenterInternalId { get; set; }
        public string CreditCostCenterCode { get; set; }
        public string DebitAccountingItemInternalId { get; set; }
        public string DebitAccountingItemCode { get; set; }
        public string CreditAccountingItemInternalId { get; set; }
        public string CreditAccountingItemCode { get; set; }
        public string DebitClassValueInternalId { get; set; }
        public string DebitClassValueCode { get; set; }
        public string CreditClassValueInternalId { get; set; }
        public string CreditClassValueCode { get; set; }
    }
}
