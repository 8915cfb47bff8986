/*
 * Holds one agency's data for XML serialization: its name, number, address, contact information
 * and a list of accounts. The constructor starts the account list so that it is never null on a
 * new instance.
 */
using GARMEREL.Eai.FenviTix.Adapter.Types;
using System.Collections.Generic;

namespace GARMEREL.Fin.FenviTix.Adapter.BusinessContent.Types
{
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ListOfAgencyType_Model_V1
    {

        #region Properties

        public string Name { get; set; }
        public string Number { get; set; }
        public Adress_Model_V1 Address { get; set; }
        public ContactInformationType_Model_V1 ContactInformation { get; set; }
        public List<ListOfAccountType_Model_V1> ListOfAccount { get; set; }

        #endregion Properties

        #region Constructors

        public ListOfAgencyType_Model_V1()
        {
            // Callers can add accounts straight away without creating the list first.
            this.ListOfAccount = new List<ListOfAccountType_Model_V1>();
        }

        #endregion Constructors

    }
}
