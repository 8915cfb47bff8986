/*
 * One settlement line of a trading: the receivable document it pays, the payment value, customer
 * and financial codes, other values and complementary values.
 */
using System.Collections.Generic;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.Base
{
    public class Discharge
    {
        /// <summary>
        /// Nested objects start non-null, so an empty discharge still serializes them.
        /// </summary>
        public Discharge()
        {
            this.OtherValues = new OtherValuesType();
            this.ListOfComplementaryValues = new List<ComplementaryValue>();
        }

        public string AccountReceivableDocumentInternalId { get; set; }

        public decimal PaymentValue { get; set; }

        public string CustomerCode { get; set; }

        public string FinancialCode { get; set; }

        public string FinancialIncrease { get; set; }

        public string FinancialDecrease { get; set; }

        public OtherValuesType OtherValues { get; set; }

        public List<ComplementaryValue> ListOfComplementaryValues { get; set; }
    }
}
