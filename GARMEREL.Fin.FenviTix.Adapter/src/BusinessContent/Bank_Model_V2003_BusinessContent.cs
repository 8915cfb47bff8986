/*
 * Defines the XML message body for a bank record, registered through MessageContentTypeAttr under
 * the name BANK with the number 2 and the Event type. It is serialized under the BusinessContent
 * namespace, with the agencies nested as a list.
 */
namespace GARMEREL.Fin.FenviTix.Adapter.BusinessContent {
    using GARMEREL.Eai.FenviTix.IService;
    using GARMEREL.Fin.FenviTix.Adapter.BusinessContent.Types;
    using System.ComponentModel;
    using System.Xml.Serialization;
    

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="BusinessContent", IsNullable=false)]
    [MessageContentTypeAttr("BANK", 2, GARMEREL.Eai.FenviTix.Lib.MessageTypeEnum.Event)]
    [DesignerCategory("code")]
    public class Bank_Model_V2003_BusinessContent : GARMEREL.Eai.FenviTix.Adapter.EAIBusinessContentModelBase {
        
        /// <summary>
        /// Starting with an empty agency list means callers can add agencies without a null check,
        /// and deserialized XML with no agencies still gives an empty list.
        /// </summary>
        public Bank_Model_V2003_BusinessContent() {
            this.ListOfAgency = new System.Collections.Generic.List<ListOfAgencyType_Model_V1>();
        }
        
        public int Code {
            get;
            set;
        }
        
        /// <summary>
        /// Unlike the string InternalId on the other messages, this one is an int, so it is always
        /// written and is 0 when unset.
        /// </summary>
        public int InternalId {
            get;
            set;
        }
        
        public string CompanyInternalId {
            get;
            set;
        }
        
        public string Name {
            get;
            set;
        }
        
        public string ShortName {
            get;
            set;
        }
        
        public int Febraban {
            get;
            set;
        }
        
        public string Cnpj {
            get;
            set;
        }
        
        /// <summary>
        /// With no XmlArrayItem attribute, the child elements are named by the mapping of
        /// ListOfAgencyType_Model_V1 instead of by a fixed name set here.
        /// </summary>
        public System.Collections.Generic.List<ListOfAgencyType_Model_V1> ListOfAgency {
            get;
            set;
        }
    }
}
