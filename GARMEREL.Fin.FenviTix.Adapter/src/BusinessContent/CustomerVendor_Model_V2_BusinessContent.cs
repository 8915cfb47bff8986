/*
 * Defines the XML message body for a customer or vendor record, registered through
 * MessageContentTypeAttr as CUSTOMERVENDOR with the number 2 and the Event type. It composes many
 * nested model types (addresses, contacts, banking, billing, vendor, fiscal and credit data) into
 * one document under the BusinessContent namespace. The constructor gives every nested object and
 * list property a value, so all of them start non-null. A freshly built instance therefore
 * serializes with those nested elements present even when no data has been filled in.
 */
namespace GARMEREL.Fin.FenviTix.Adapter.BusinessContent
{
    using GARMEREL.Eai.FenviTix.Adapter.Types;
    using GARMEREL.Eai.FenviTix.Adapter;
    using GARMEREL.Eai.FenviTix.IService;
    using GARMEREL.Fin.FenviTix.Adapter.BusinessContent.Types;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="BusinessContent", IsNullable=false)]
    [MessageContentTypeAttr("CUSTOMERVENDOR", 2, GARMEREL.Eai.FenviTix.Lib.MessageTypeEnum.Event)]
    [DesignerCategory("code")]
    public class CustomerVendor_Model_V2_BusinessContent : EAIBusinessContentModelBase {
        
        /// <summary>
        /// Because these objects exist from the start, a new instance serialized as it is still
        /// writes a CreditInformation block with CreditIndicator 0 and CreditLimitDate 0001-01-01,
        /// since that type's value-type members are always written.
        /// </summary>
        public CustomerVendor_Model_V2_BusinessContent() {
            this.MarketSegment = new MarketSegment_Model_V1();
            this.GovernmentalInformation = new System.Collections.Generic.List<GovernamentalInformation_Model_V1>();
            // Address and ShippingAddress get separate instances, so filling one does not change
            // the other.
            this.Address = new Adress_Model_V1();
            this.ShippingAddress = new Adress_Model_V1();
            this.ListOfCommunicationInformation = new ListOfCommunicationInformation_Model_V1();
            this.ListOfContacts = new System.Collections.Generic.List<Contact_Model_V1>();
            this.ListOfBankingInformation = new System.Collections.Generic.List<BankingInformation_Model_V1>();
            this.BillingInformation = new BillingInformation_Model_V1();
            this.VendorInformation = new VendorInformation_Model_V1();
            this.FiscalInformation = new FiscalInformation_Model_V1();
            this.CreditInformation = new CreditInformation_Model_V1();
        }

        public int CompanyId {
            get;
            set;
        }
        
        /// <summary>
        /// BranchId is a string here, whereas the accounts-payable message uses an int.
        /// </summary>
        public string BranchId {
            get;
            set;
        }
        
        public string CompanyInternalId {
            get;
            set;
        }
        
        public string Code {
            get;
            set;
        }
        
        /// <summary>
        /// A byte holds only 0 to 255; an XML value outside that range makes deserialization fail.
        /// </summary>
        public byte StoreId {
            get;
            set;
        }
        
        public string InternalId {
            get;
            set;
        }
        
        public string ShortName {
            get;
            set;
        }
        
        public string Name {
            get;
            set;
        }
        
        public string Type {
            get;
            set;
        }
        
        public string EntityType {
            get;
            set;
        }
        
        public MarketSegment_Model_V1 MarketSegment {
            get;
            set;
        }
        
        /// <summary>
        /// DataType date writes only the yyyy-MM-dd part and drops any time of day.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime RegisterDate {
            get;
            set;
        }
        
        public string RegisterSituation {
            get;
            set;
        }
        
        public string Comments {
            get;
            set;
        }
        
        /// <summary>
        /// Each governmental entry is written as an Id element inside the GovernmentalInformation
        /// wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Id", IsNullable=false)]
        public System.Collections.Generic.List<GovernamentalInformation_Model_V1> GovernmentalInformation {
            get;
            set;
        }
        
        public Adress_Model_V1 Address {
            get;
            set;
        }
        
        public Adress_Model_V1 ShippingAddress {
            get;
            set;
        }
        
        public ListOfCommunicationInformation_Model_V1 ListOfCommunicationInformation {
            get;
            set;
        }
        
        /// <summary>
        /// Contacts are written as Contact elements inside ListOfContacts; null entries are
        /// skipped.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Contact", IsNullable=false)]
        public System.Collections.Generic.List<Contact_Model_V1> ListOfContacts {
            get;
            set;
        }
        
        /// <summary>
        /// Banking entries are written as BankingInformation elements inside
        /// ListOfBankingInformation; null entries are skipped.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("BankingInformation", IsNullable=false)]
        public System.Collections.Generic.List<BankingInformation_Model_V1> ListOfBankingInformation {
            get;
            set;
        }
        
        public BillingInformation_Model_V1 BillingInformation {
            get;
            set;
        }

        public VendorInformation_Model_V1 VendorInformation {
            get;
            set;
        }

        public FiscalInformation_Model_V1 FiscalInformation {
            get;
            set;
        }

        public CreditInformation_Model_V1 CreditInformation {
            get;
            set;
        }

        public string PaymentConditionCode {
            get;
            set;
        }

        public string PaymentConditionInternalId {
            get;
            set;
        }

        public string PriceListHeaderItemCode {
            get;
            set;
        }

        public string PriceListHeaderItemInternalId {
            get;
            set;
        }
    }
}
