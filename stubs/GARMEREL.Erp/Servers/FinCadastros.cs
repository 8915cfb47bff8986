// Stand-ins for the ERP's finance data servers of currencies, customers/suppliers and their payment data.
using System.Data;

namespace GARMEREL.Erp
{
	/// <summary>Currencies (GMOEDA), keyed by symbol.</summary>
	public class FinMoedaData : TableDataServer
	{
		protected override ServerTable[] Tables
		{
			get { return new[] { new ServerTable("GMOEDA", "SIMBOLO") }; }
		}
	}

	/// <summary>Customers and suppliers (FCFO); a code that comes empty or 0 gets the next number of the company.</summary>
	public class FinCFODataBR : TableDataServer
	{
		protected override ServerTable[] Tables
		{
			get { return new[] { new ServerTable("FCFO", "CODCOLIGADA|CODCFO", identity: "CODCFO") }; }
		}
	}

	/// <summary>Payment data of a customer or supplier (FDADOSPGTO), numbered per customer/supplier.</summary>
	public class FinDadosPgtoDataBR : TableDataServer
	{
		protected override ServerTable[] Tables
		{
			get { return new[] { new ServerTable("FDADOSPGTO", "CODCOLIGADA|CODCOLCFO|CODCFO|IDPGTO", identity: "IDPGTO") }; }
		}
	}
}

namespace GARMEREL.Erp
{
	/// <summary>Quotations of a currency (GCOTACAO), one per date and reference currency.</summary>
	public class FinCotacaoMoedaData : TableDataServer
	{
		protected override ServerTable[] Tables
		{
			get { return new[] { new ServerTable("GCOTACAO", "SIMBOLO|DATA|SIMBOLOREF") }; }
		}
	}
}

namespace GARMEREL.Erp
{
	/// <summary>Payable and receivable entries (FLAN).</summary>
	public class FinLanDataBR : TableDataServer
	{
		protected override ServerTable[] Tables
		{
			get { return new[] { new ServerTable("FLAN", "CODCOLIGADA|IDLAN") }; }
		}
	}
}

namespace GARMEREL.Erp
{
	/// <summary>Stand-in for the real-estate module's data server of components (XCOMPONENTE), keyed by component code.</summary>
	public class ImbComponenteData : TableDataServer
	{
		protected override ServerTable[] Tables
		{
			get { return new[] { new ServerTable("XCOMPONENTE", "COD_COMPN") }; }
		}
	}
}
