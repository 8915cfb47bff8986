// Stand-ins for the ERP's finance processes that settle payable and receivable entries (FLAN) and cancel
// their settlements (FLANBAIXA).
using System;
using System.Data;
using System.Linq;
using GARMEREL.Fin.Lan;
using GARMEREL.Fin.Lib;
using GARMEREL.Lib;

namespace GARMEREL.Erp
{
	/// <summary>Shared by the two processes: the status of an entry from what has been settled.</summary>
	public abstract class FinLanBaixaProcess : RMSProcess
	{
		protected DataRow Lancamento(int codColigada, int idLan)
		{
			DataTable t = DBS.QuerySelect("FLAN", "SELECT * FROM FLAN WHERE CODCOLIGADA = :CODCOLIGADA AND IDLAN = :IDLAN", codColigada, idLan);
			if (t.Rows.Count == 0)
				throw new RMSApplicationException(string.Format("Lançamento {0} da coligada {1} não encontrado.", idLan, codColigada));
			return t.Rows[0];
		}

		/// <summary>The value settled so far and the status that follows from it.</summary>
		protected void AtualizaStatus(int codColigada, int idLan)
		{
			DataRow lan = Lancamento(codColigada, idLan);
			decimal baixado = RMSConvert.ToDecimal(DBS.QueryValue(0m, "SELECT SUM(VALORBAIXA) FROM FLANBAIXA WHERE CODCOLIGADA = :CODCOLIGADA AND IDLAN = :IDLAN AND STATUS = 0", codColigada, idLan));
			decimal devido = RMSConvert.ToDecimal(lan["VALORORIGINAL"]) + RMSConvert.ToDecimal(lan["VALORJUROS"]) + RMSConvert.ToDecimal(lan["VALORMULTA"]) - RMSConvert.ToDecimal(lan["VALORDESCONTO"]);
			FinLanStatusEnum status = baixado <= 0 ? FinLanStatusEnum.EmAberto : baixado >= devido ? FinLanStatusEnum.Baixado : FinLanStatusEnum.BaixadoParcialmente;
			DBS.QueryExec("UPDATE FLAN SET VALORBAIXADO = :VALORBAIXADO, STATUSLAN = :STATUSLAN WHERE CODCOLIGADA = :CODCOLIGADA AND IDLAN = :IDLAN",
				baixado, (int)status, codColigada, idLan);
		}

		protected void Run(Action action)
		{
			try
			{
				action();
				Status = RMSProcessStatus.Ok;
			}
			catch (Exception e)
			{
				Status = RMSProcessStatus.Error;
				StatusMessage = e.Message;
			}
		}
	}

	/// <summary>Settles entries: a FLANBAIXA row per payment and entry, and the discount, interest and fine of the entry.</summary>
	public class FinLanBaixaTBCData : FinLanBaixaProcess
	{
		public override RMSParamsProc ReadParams()
		{
			return new FinLanBaixaTBCParamsProc();
		}

		public override void Execute(ref RMSParamsProc parameters)
		{
			var p = (FinLanBaixaTBCParamsProc)parameters;
			Run(() =>
			{
				foreach (FinValoresAlteracaoTBCParamsProc valores in p.ValoresAlteracao)
				{
					Lancamento(valores.CodColigada, valores.IdLan);
					DBS.QueryExec("UPDATE FLAN SET VALORDESCONTO = :VALORDESCONTO, VALORJUROS = :VALORJUROS, VALORMULTA = :VALORMULTA WHERE CODCOLIGADA = :CODCOLIGADA AND IDLAN = :IDLAN",
						valores.ValorDesconto, valores.ValorJuros, valores.ValorMulta, valores.CodColigada, valores.IdLan);
				}
				foreach (FinPagamentoBaixaTBCParamsProc pagamento in p.Pagamentos)
					foreach (int idLan in pagamento.ListIdLan)
					{
						DataRow lan = Lancamento(p.CodColigada, idLan);
						if (RMSConvert.ToInt32(lan["STATUSLAN"]) == (int)FinLanStatusEnum.Baixado)
							throw new RMSApplicationException(string.Format("Lançamento {0} da coligada {1} já está baixado.", idLan, p.CodColigada));
						int idBaixa = RMSConvert.ToInt32(DBS.QueryValue(0, "SELECT MAX(IDBAIXA) FROM FLANBAIXA WHERE CODCOLIGADA = :CODCOLIGADA AND IDLAN = :IDLAN", p.CodColigada, idLan)) + 1;
						FinValoresAlteracaoTBCParamsProc valores = p.ValoresAlteracao.FirstOrDefault(v => v.CodColigada == p.CodColigada && v.IdLan == idLan)
							?? new FinValoresAlteracaoTBCParamsProc();
						DBS.QueryExec(@"INSERT INTO FLANBAIXA (CODCOLIGADA, IDLAN, IDBAIXA, DATABAIXA, VALORBAIXA, VALORDESCONTO, VALORJUROS, VALORMULTA, CODCOLCXA, CODCXA, IDFORMAPAGTO,
  CODMOEDA, STATUS, RECCREATEDBY, RECCREATEDON)
VALUES (:CODCOLIGADA, :IDLAN, :IDBAIXA, :DATABAIXA, :VALORBAIXA, :VALORDESCONTO, :VALORJUROS, :VALORMULTA, :CODCOLCXA, :CODCXA, :IDFORMAPAGTO, :CODMOEDA, 0, :RECCREATEDBY, $DATE)",
							p.CodColigada, idLan, idBaixa, p.DataBaixa, pagamento.MeioPagamento.Valor, valores.ValorDesconto, valores.ValorJuros, valores.ValorMulta,
							pagamento.MeioPagamento.CodColCxa, pagamento.MeioPagamento.CodCxa, pagamento.MeioPagamento.IdFormaPagto, p.CodMoeda, p.CodUsuario);
						DBS.QueryExec("UPDATE FLAN SET DATABAIXA = :DATABAIXA WHERE CODCOLIGADA = :CODCOLIGADA AND IDLAN = :IDLAN", p.DataBaixa, p.CodColigada, idLan);
						AtualizaStatus(p.CodColigada, idLan);
					}
			});
		}
	}

	/// <summary>Cancels settlements: the FLANBAIXA row is marked cancelled (STATUS 1) with date and user, and the entry's status goes back.</summary>
	public class FinLanBaixaCancelamentoData : FinLanBaixaProcess
	{
		public override RMSParamsProc ReadParams()
		{
			return new FinLanCancelamentoBaixaParamsProc();
		}

		public override void Execute(ref RMSParamsProc parameters)
		{
			var p = (FinLanCancelamentoBaixaParamsProc)parameters;
			Run(() =>
			{
				foreach (FinLanBaixaPKPar baixa in p.ListIdlanIdBaixa)
				{
					int changed = DBS.QueryExec(@"UPDATE FLANBAIXA SET STATUS = 1, DATACANCELAMENTO = :DATACANCELAMENTO, USUARIOCANCELAMENTO = :USUARIO
WHERE CODCOLIGADA = :CODCOLIGADA AND IDLAN = :IDLAN AND IDBAIXA = :IDBAIXA AND STATUS = 0", p.DataCancelamento, p.Usuario, baixa.CodColigada, baixa.IdLan, baixa.IdBaixa);
					if (changed == 0)
						throw new RMSApplicationException(string.Format("Baixa {0} do lançamento {1} da coligada {2} não encontrada ou já cancelada.", baixa.IdBaixa, baixa.IdLan, baixa.CodColigada));
					AtualizaStatus(baixa.CodColigada, baixa.IdLan);
				}
			});
		}
	}
}
