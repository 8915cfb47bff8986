// Stand-in for the ERP's fiscal module (GARMEREL.Fis): the country register, with a code per classification
// (GPAISCLASSIFICACAO).
using GARMEREL.Lib;
using GARMEREL.Lib.Server;

namespace GARMEREL.Fis.Enderecos
{
	public class FisPaisMod : RMSModule, IFisPaisMod
	{
		public FisPaisMod()
		{
			DBS = RMSBroker.DefaultDbServices();
		}

		public string RetornaCodPais(int idPais, int codClassifPais)
		{
			return RMSConvert.ToString(DBS.QueryValue("", "SELECT CODPAIS FROM GPAISCLASSIFICACAO WHERE IDPAIS = :IDPAIS AND CODCLASSIFICACAO = :CODCLASSIFICACAO", idPais, codClassifPais));
		}

		public string RetornaCodPais(int idPais, string codClassifPais)
		{
			return RetornaCodPais(idPais, RMSConvert.ToInt32(codClassifPais));
		}

		/// <summary>The country's id, 0 when the code is not known in the classification.</summary>
		public int RetornaIDPais(string codPais, int codClassificacao)
		{
			return RMSConvert.ToInt32(DBS.QueryValue(0, "SELECT IDPAIS FROM GPAISCLASSIFICACAO WHERE CODPAIS = :CODPAIS AND CODCLASSIFICACAO = :CODCLASSIFICACAO", codPais, codClassificacao));
		}
	}
}
