/*
 * Declares string constants whose values each match their own names, so callers can use a symbol
 * instead of typing the key text. Because they are const, their values are compiled into every
 * assembly that uses them, so changing a value means rebuilding those assemblies as well.
 */
namespace GARMEREL.Fin.FenviTix.Adapter.Constants
{
    public static class FinEAIConstants
    {
        /// <summary>
        /// Upper-case keys, with the words run together and no separators, as in MOEDAPADRAO.
        /// </summary>
        public const string CODNATUREZAFINANCEIRADEFAULT = "CODNATUREZAFINANCEIRADEFAULT";
        public const string SIZECODCFO = "SIZECODCFO";
        public const string SIZECODLOJA = "SIZECODLOJA";
        public const string CODCLASSIFICPAIS = "CODCLASSIFICPAIS";
        public const string MOEDAPADRAO = "MOEDAPADRAO";
        public const string CONTACAIXAAUTOINC = "CONTACAIXAAUTOINC";
        public const string CODAPLICACAOORIGEM = "CODAPLICACAOORIGEM";
        public const string CONVENIOPORCONTRATO = "CONVENIOPORCONTRATO";
        public const string AJUSTECAMPOPARCELATIN = "AJUSTECAMPOPARCELATIN";
        public const string CODMEIOPAGAMENTO = "CODMEIOPAGAMENTO";

        /// <summary>
        /// Keys named after internal identifiers, mostly ending in InternalId.
        /// </summary>
        public const string CompanyInternalId = "CompanyInternalId";
        public const string CompanyId = "CompanyId";
        public const string InternalId = "InternalId";
        public const string AccountReceivableDocumentInternalId = "AccountReceivableDocumentInternalId";
        public const string AccountPayableDocumentInternalId = "AccountPayableDocumentInternalId";
        public const string AccountingItemInternalId = "AccountingItemInternalId";
        public const string ClassValueInternalId = "ClassValueInternalId";
        /// <summary>
        /// These two values end in a lower-case d, so a case-sensitive comparison matches only this
        /// exact spelling and not the InternalId form.
        /// </summary>
        public const string CostCenterDebitInternalid = "CostCenterDebitInternalid";
        public const string CostCenterCreditInternalid = "CostCenterCreditInternalid";

        /// <summary>
        /// Debit and credit keys that put Debit or Credit after the subject name.
        /// </summary>
        public const string AccountingItemDebitInternalId = "AccountingItemDebitInternalId";
        public const string AccountingItemCreditInternalId = "AccountingItemCreditInternalId";
        public const string DepartamentDebitInternalid = "DepartamentDebitInternalid";
        public const string DepartamentCreditInternalid = "DepartamentCreditInternalid";
        public const string ClassValueDebitInternalId = "ClassValueDebitInternalId";
        public const string ClassValueCreditInternalId = "ClassValueCreditInternalId";
        public const string BankInternalId = "BankInternalId";
        public const string CurrencyInternalId = "CurrencyInternalId";
        public const string ComplementaryValueInternalId = "ComplementaryValueInternalId";
        public const string CustomerInternalId = "CustomerInternalId";
        public const string CostCenterInternalId = "CostCenterInternalId";
        public const string FinancialNatureInternalId = "FinancialNatureInternalId";
        public const string ItemInternalId = "ItemInternalId";

        /// <summary>
        /// The same subjects with Debit or Credit placed first, so these strings differ from the
        /// ones above and the two sets cannot be swapped for each other.
        /// </summary>
        public const string DebitCostCenterInternalId = "DebitCostCenterInternalId";
        public const string CreditCostCenterInternalId = "CreditCostCenterInternalId";
        public const string DebitAccountingItemInternalId = "DebitAccountingItemInternalId";
        public const string CreditAccountingItemInternalId = "CreditAccountingItemInternalId";
        public const string DebitClassValueInternalId = "DebitClassValueInternalId";
        public const string CreditClassValueInternalId = "CreditClassValueInternalId";
    }
}
