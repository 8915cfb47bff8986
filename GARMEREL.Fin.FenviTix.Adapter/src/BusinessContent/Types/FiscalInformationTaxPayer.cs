/*
 * Describes how a tax applies to a party, with every field written as an XML attribute instead of
 * a child element. The result is one empty element carrying Mode, TaxName and isPayer attributes.
 */
namespace GARMEREL.Fin.FenviTix.Adapter.BusinessContent.Types
{
    using System.ComponentModel;
    using System.Xml.Serialization;


    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [DesignerCategory("code")]
    public class FiscalInformationTaxPayer
    {
        /// <summary>
        /// XmlAttribute places the value on the parent element, so a null string leaves the
        /// attribute out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Mode
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaxName
        {
            get;
            set;
        }

        /// <summary>
        /// The attribute keeps the lowercase name isPayer, and since bool is a value type it is
        /// always written, as true or false.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isPayer
        {
            get;
            set;
        }
    }
}
