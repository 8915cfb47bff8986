// Stand-in for the message-integration host (GARMEREL.Eai.FenviTix): the message model types shared by the transactions.
using System.Xml.Serialization;

namespace GARMEREL.Eai.FenviTix.Adapter
{
	/// <summary>A government register of a person or company: &lt;Id name="CNPJ"&gt;12345678000190&lt;/Id&gt;.</summary>
	public class GovernamentalInformation_Model_V1
	{
		[XmlAttribute]
		public string name { get; set; }

		[XmlText]
		public string Value { get; set; }
	}

	public class BankingInformation_Model_V1
	{
		public int BankCode { get; set; }
		public string BankInternalId { get; set; }
		public string BankName { get; set; }
		public string BranchCode { get; set; }
		public string BranchKey { get; set; }
		public string CheckingAccountNumber { get; set; }
		public string CheckingAccountNumberKey { get; set; }
	}
}

namespace GARMEREL.Eai.FenviTix.Adapter.Types
{
	public class CityType
	{
		public string CityCode { get; set; }
		public string CityDescription { get; set; }
	}

	public class StateType
	{
		public string StateCode { get; set; }
		public string StateDescription { get; set; }
	}

	public class CountryType
	{
		public string CountryCode { get; set; }
		public string CountryDescription { get; set; }
	}

	public class Adress_Model_V1
	{
		public string Address { get; set; }
		public string Number { get; set; }
		public string Complement { get; set; }
		public string District { get; set; }
		public string ZIPCode { get; set; }
		public string POBox { get; set; }
		public CityType City { get; set; } = new CityType();
		public StateType State { get; set; } = new StateType();
		public CountryType Country { get; set; } = new CountryType();
	}

	public class MarketSegment_Model_V1
	{
	}

	public class ListOfCommunicationInformation_Model_V1
	{
	}

	public class BillingInformation_Model_V1
	{
		public Adress_Model_V1 Address { get; set; } = new Adress_Model_V1();
	}

	public class VendorInformation_Model_V1
	{
	}

	public class FiscalInformation_Model_V1
	{
	}

	public class ContactCommunicationInformation
	{
		public string PhoneNumber { get; set; }
		public string PhoneExtension { get; set; }
		public string FaxNumber { get; set; }
		public string Email { get; set; }
	}

	public class ContactInformationType_Model_V1
	{
	}

	public class ListOfAccountType_Model_V1
	{
	}
}
