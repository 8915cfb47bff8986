/*
 * Holds credit-limit and credit-evaluation data for a customer or vendor, serialized as a nested
 * element. Most members are value types, so they are written even when unset.
 */
namespace GARMEREL.Fin.FenviTix.Adapter.BusinessContent.Types {
    using System.ComponentModel;
    using System.Xml.Serialization;


    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [DesignerCategory("code")]
    public class CreditInformation_Model_V1 {
        
        /// <summary>
        /// Byte members accept only 0 to 255 when the XML is read.
        /// </summary>
        public byte CreditIndicator {
            get;
            set;
        }
        
        public byte CreditEvaluation {
            get;
            set;
        }
        
        public byte ShipmentCreditEvaluation {
            get;
            set;
        }
        
        public decimal CreditLimit {
            get;
            set;
        }
        
        /// <summary>
        /// This currency is a byte, while AdditionalCreditLimitCurrency below is a string, so the
        /// two accept different XML content.
        /// </summary>
        public byte CreditLimitCurrency {
            get;
            set;
        }
        
        /// <summary>
        /// Written as a date only; an unset value gives 0001-01-01.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CreditLimitDate {
            get;
            set;
        }
        
        public decimal AdditionalCreditLimit {
            get;
            set;
        }
        
        public string AdditionalCreditLimitCurrency {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime AdditionalCreditLimitDate {
            get;
            set;
        }
        
        public byte LatePeriods {
            get;
            set;
        }
        
        public decimal BalanceOfCredit {
            get;
            set;
        }
    }
}
