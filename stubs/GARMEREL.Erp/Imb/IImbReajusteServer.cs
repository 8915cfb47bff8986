// Stand-in for the ERP's real-estate module (GARMEREL.Imb): the re-adjustment server.
using System;
using GARMEREL.Lib;

namespace GARMEREL.Imb.Reajuste.IServer
{
	public interface IImbReajusteServer : IRMSServer
	{
		DateTime GetDataUltimoReajusteLancamento(int codColigada, int idLan);

		void ReajustarParcela(int codColigada, string codUsuario, int idLan, DateTime dataReajuste, bool recalcular, bool acaoForcada);
	}
}
