/*
 * Defines the XML message body for an accounts-payable document, registered through
 * MessageContentTypeAttr under the name ACCOUNTPAYABLEDOCUMENT with the number 2 and the Event
 * message type. XmlSerializer writes its public properties as child elements of a root element in
 * the BusinessContent namespace. Nested cost-split lines come from ApportionmentType_Model_V1. The
 * class holds data only and adds no behaviour to its base class.
 */
namespace GARMEREL.Fin.FenviTix.Adapter.BusinessContent
{
    using GARMEREL.Eai.FenviTix.IService;
    using GARMEREL.Fin.FenviTix.Adapter.BusinessContent.Types;
    using System.ComponentModel;
    using System.Xml.Serialization;


    /// <summary>
    /// IsNullable=false on the root means a null instance produces no xsi:nil root element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="BusinessContent", IsNullable=false)]
    [MessageContentTypeAttr("ACCOUNTPAYABLEDOCUMENT", 2, GARMEREL.Eai.FenviTix.Lib.MessageTypeEnum.Event)]
    [DesignerCategory("code")]
    public class AccountPayableDocument_Model_V2_BusinessContent : GARMEREL.Eai.FenviTix.Adapter.EAIBusinessContentModelBase {
        /// <summary>
        /// XmlSerializer calls this constructor before it reads the XML, so the list is empty
        /// rather than null when the XML has no ApportionmentDistribution element.
        /// </summary>
        public AccountPayableDocument_Model_V2_BusinessContent()
        {
            this.ApportionmentDistribution = new System.Collections.Generic.List<ApportionmentType_Model_V1>();
        }

        public string InternalId {
            get;
            set;
        }
        
        public int CompanyId {
            get;
            set;
        }
        
        public string CompanyInternalId {
            get;
            set;
        }
        
        public int BranchId {
            get;
            set;
        }

        /// <summary>
        /// Value-type properties such as int and DateTime are always serialized; if never set they
        /// are written as 0 or 0001-01-01T00:00:00.
        /// </summary>
        public int DocumentNumber {
            get;
            set;
        }

        public int DocumentParcel {
            get;
            set;
        }

        public string DocumentTypeCode {
            get;
            set;
        }
        
        public int VendorCode {
            get;
            set;
        }
        
        public string VendorInternalId {
            get;
            set;
        }
        
        public System.DateTime IssueDate {
            get;
            set;
        }
        
        public System.DateTime DueDate {
            get;
            set;
        }
        
        public System.DateTime RealDueDate {
            get;
            set;
        }
        
        /// <summary>
        /// Amounts are kept as text, so this class performs no numeric parsing or validation; null
        /// strings are left out of the output.
        /// </summary>
        public string NetValue {
            get;
            set;
        }
        
        public string GrossValue {
            get;
            set;
        }
        
        public string CurrencyCode {
            get;
            set;
        }
        
        public string CurrencyInternalId {
            get;
            set;
        }
        
        public string FinancialNatureInternalId {
            get;
            set;
        }
        
        public string DocumentPrefix {
            get;
            set;
        }
        
        /// <summary>
        /// Written as an ApportionmentDistribution wrapper with one Apportionment child per entry;
        /// null entries in the list are not written.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Apportionment", IsNullable=false)]
        public System.Collections.Generic.List<ApportionmentType_Model_V1> ApportionmentDistribution {
            get;
            set;
        }
    }
}
