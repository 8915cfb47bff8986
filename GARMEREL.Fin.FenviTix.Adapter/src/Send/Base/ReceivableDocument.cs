/*
 * Model of a receivable document sent in a trading's ListOfNewDocuments. It holds document
 * identification, bank and billing data, dates, percentages and values, customer and currency
 * identifiers, and origin and nature. Nested apportionment, accounting, other and
 * complementary-value objects complete it.
 */
using System;
using System.Collections.Generic;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.Base
{
    public class ReceivableDocument
    {
        /// <summary>
        /// All four nested members are created up front, so a new document never has null
        /// sub-objects unless they are assigned null later.
        /// </summary>
        public ReceivableDocument()
        {
            this.ApportionmentDistribution = new ApportionmentDistribution();
            this.Accounting = new AccountingType();
            this.Other = new OtherType();
            this.ListOfComplementaryValues = new List<ComplementaryValue>();
        }

        public string Event { get; set; }
        public string InternalId { get; set; }
        public string DocumentPrefix { get; set; }
        public string DocumentNumber { get; set; }
        public string DocumentParcel { get; set; }
        public string DocumentTypeCode { get; set; }
        public string HolderCode { get; set; }
        public string AgencyNumber { get; set; }
        public string AccountNumber { get; set; }
        public string ContractNumber { get; set; }
        public string OurNumber { get; set; }
        public string Barcode { get; set; }
        /// <summary>
        /// IssueDate and DueDate are non-nullable DateTime, so an unset date stays
        /// DateTime.MinValue.
        /// </summary>
        public DateTime IssueDate { get; set; }
        public decimal DiscountPercentage { get; set; }
        public decimal InterestPercentage { get; set; }
        public decimal AssessmentValue { get; set; }
        public DateTime DueDate { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerInternalId { get; set; }
        public string CustomerBankCode { get; set; }
        public decimal GrossValue { get; set; }
        public string CurrencyCode { get; set; }
        public string CurrencyInternalId { get; set; }
        public ApportionmentDistribution ApportionmentDistribution { get; set; }
        public string Observation { get; set; }
        public string Origin { get; set; }
        public string FinancialNatureInternalId { get; set; }
        public OtherType Other { get; set; }
        public AccountingType Accounting { get; set; }
        public List<ComplementaryValue> ListOfComplementaryValues { get; set; }
    }
}
