/*
 * Describes one cost-split line of an accounts-payable document, linking an amount or percentage
 * to a cost centre, project, task, accounting item and class value. It is serialized as a nested
 * element, with no root of its own.
 */
namespace GARMEREL.Fin.FenviTix.Adapter.BusinessContent.Types
{
    using System.ComponentModel;
    using System.Xml.Serialization;


    /// <summary>
    /// With no XmlRoot, its element name comes from the containing member, as with the
    /// Apportionment item name on the accounts-payable message.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [DesignerCategory("code")]
    public class ApportionmentType_Model_V1
    {
        public string InternalId
        {
            get;
            set;
        }
        
        public string CostCenterInternalId
        {
            get;
            set;
        }

        /// <summary>
        /// The cost-centre code is a decimal, while the related identifiers are strings.
        /// </summary>
        public decimal CostCenterCode
        {
            get;
            set;
        }
        
        public string ProjectInternalId
        {
            get;
            set;
        }
        
        public string TaskInternalId
        {
            get;
            set;
        }
        
        /// <summary>
        /// Value and Percentual are kept as text with no numeric checks in this class, and they are
        /// omitted when null.
        /// </summary>
        public string Value
        {
            get;
            set;
        }
        
        public string Percentual
        {
            get;
            set;
        }
        
        public string Observation
        {
            get;
            set;
        }
        
        /// <summary>
        /// Int codes are always written and are 0 when unset.
        /// </summary>
        public int AccountingItemCode
        {
            get;
            set;
        }
        
        public string AccountingItemInternalId
        {
            get;
            set;
        }
        
        public int ClassValueCode
        {
            get;
            set;
        }
        
        public string ClassValueInternalId
        {
            get;
            set;
        }
    }
}
