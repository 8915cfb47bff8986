/*
 * Serializable XML model of a currency message's business content, with root element
 * BusinessContent, carrying code, symbol, description and decimal places. The symbol setter
 * truncates every assigned value.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Lib;

namespace GARMEREL.Fin.FenviTix.Adapter
{

    [MessageContentTypeAttr("CURRENCY", 2)]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(ElementName = "BusinessContent", IsNullable = false)]
    [Serializable()]
    public class CurrencyModel_V1_BussinessContent : EAIBusinessContentModelBase
    {
        private string _symbol;

        public string InternalId { get; set; }

        public string Code { get; set; }

        public string Symbol
        {
            get { return _symbol; }
            // Keeps at most the first five characters; for example, "ABCDEFG" is stored as
            // "ABCDE".
            set { _symbol = value.SafeSubstring(0, 5); }
        }

        public string Description { get; set; }

        public decimal DecimalPlaces { get; set; }
    }
}
