// Stand-in for the ERP's real-estate module (GARMEREL.Imb): the re-adjustment server. It keeps each
// re-adjustment asked for in IMBREAJUSTELAN; the re-adjustment itself belongs to that module.
using System;
using GARMEREL.Lib;

namespace GARMEREL.Imb.Reajuste.IServer
{
	public class ImbReajusteServer : RMSServer, IImbReajusteServer
	{
		/// <summary>The date of the entry's last re-adjustment, DateTime.MinValue when it has none.</summary>
		public DateTime GetDataUltimoReajusteLancamento(int codColigada, int idLan)
		{
			object last = DBS.QueryValue(null, "SELECT MAX(DATAREAJUSTE) FROM IMBREAJUSTELAN WHERE CODCOLIGADA = :CODCOLIGADA AND IDLAN = :IDLAN", codColigada, idLan);
			return last == null ? DateTime.MinValue : RMSConvert.ToDateTime(last);
		}

		public void ReajustarParcela(int codColigada, string codUsuario, int idLan, DateTime dataReajuste, bool recalcular, bool acaoForcada)
		{
			int id = RMSConvert.ToInt32(DBS.QueryValue(0, "SELECT MAX(IDREAJUSTE) FROM IMBREAJUSTELAN WHERE CODCOLIGADA = :CODCOLIGADA AND IDLAN = :IDLAN", codColigada, idLan)) + 1;
			DBS.QueryExec("INSERT INTO IMBREAJUSTELAN (CODCOLIGADA, IDLAN, IDREAJUSTE, DATAREAJUSTE, CODUSUARIO, RECALCULAR, FORCADO) VALUES (:CODCOLIGADA, :IDLAN, :IDREAJUSTE, :DATAREAJUSTE, :CODUSUARIO, :RECALCULAR, :FORCADO)",
				codColigada, idLan, id, dataReajuste, codUsuario, recalcular ? 1 : 0, acaoForcada ? 1 : 0);
		}
	}
}
