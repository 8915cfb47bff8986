using System.Data;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Lib;
using GARMEREL.Lib.Server;

namespace GARMEREL.Fin.Facade
{
	/// <summary>Which integrations through the message-integration host are active, from its configuration.</summary>
	public class FinMensageriaUnicaFacade : RMSObject
	{
		bool Ativa(string parametro)
		{
			return RMSConvert.ToBoolean(new EAIAPIBase().GetParameter(DBS, parametro));
		}

		/// <summary>Any transaction enabled in the host.</summary>
		public bool HasIntegracaoEAI2Ativa()
		{
			return DBS.QueryFind("SELECT 1 FROM GEAITRANSACAO WHERE ATIVO = 1");
		}

		public bool HasIntegracaoTINProtheusEAI2Ativa()
		{
			return HasIntegracaoEAI2Ativa() && Ativa("INTEGRACAOTINPROTHEUS");
		}

		public bool HasIntegracaoSIGAMNTxRMEAI2Ativa()
		{
			return HasIntegracaoEAI2Ativa() && Ativa("INTEGRACAOSIGAMNT");
		}

		public bool HasIntegracaoEduBackOfficeProtheusEAI2Ativa()
		{
			return HasIntegracaoEAI2Ativa() && Ativa("INTEGRACAOEDUBACKOFFICE");
		}
	}

	/// <summary>The educational data of an entry, as the back office integration sends it.</summary>
	public class FinEducacionalFacade : RMSObject
	{
		public DataSet RetornaDadosEducacionalProtheus(int codColigada, int idLan)
		{
			var ds = new DataSet();
			DBS.QueryFill(ds, "FLANINFOEDU", "SELECT * FROM FLANINFOEDU WHERE CODCOLIGADA = :CODCOLIGADA AND IDLAN = :IDLAN", codColigada, idLan);
			return ds;
		}
	}
}
