/*
 * Represents one contact of a customer or vendor, with an address and optional communication
 * details. It is nested under the ListOfContacts list.
 */
namespace GARMEREL.Fin.FenviTix.Adapter.BusinessContent.Types {
    using GARMEREL.Eai.FenviTix.Adapter.Types;
    using System.ComponentModel;
    using System.Xml.Serialization;


    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [DesignerCategory("code")]
    public class Contact_Model_V1 {
        
        /// <summary>
        /// Only Address is created here; CommunicationInformation stays null until it is set, and a
        /// null member is left out of the XML.
        /// </summary>
        public Contact_Model_V1() {
            this.Address = new Adress_Model_V1();
        }
        
        public int Code {
            get;
            set;
        }
        
        public string Name {
            get;
            set;
        }
        
        public ContactCommunicationInformation CommunicationInformation {
            get;
            set;
        }
        
        public Adress_Model_V1 Address {
            get;
            set;
        }
    }
}
