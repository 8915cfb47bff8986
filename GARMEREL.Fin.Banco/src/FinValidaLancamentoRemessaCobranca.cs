using GARMEREL.Fin.Banco.Properties;
using GARMEREL.Fin.Lib;
using System;
using System.Text;

namespace GARMEREL.Fin.Banco
{
	/// <summary>
	/// Validador de lançamentos para as listas de lançamentos do boleto de cobrança.
	/// </summary>
	public class FinValidaLancamentoRemessaCobranca : FinRemValidaLancamentoRemessa<FinRemLancamentosBoleto>
	{
		/// <summary>
		/// Stays null with the parameterless constructor; then settled entries are refused.
		/// </summary>
		private FinRemessaCobrancaParamsProc _paramsProc = null;
		private StringBuilder _msgError = new StringBuilder();
		public FinValidaLancamentoRemessaCobranca() : base()
		{
		}

		public FinValidaLancamentoRemessaCobranca(FinRemessaCobrancaParamsProc paramsProc): this()
		{
			_paramsProc = paramsProc;
		}

		public override string MsgError
		{
			get { return _msgError.ToString(); }
		}

		/// <summary>
		/// Turns the exception Validar throws into false, appending its text; each call appends to
		/// the same buffer, so messages pile up.
		/// </summary>
		public override Boolean IsValid
		{
			get
			{
				try
				{
					return Validar();
				}
				catch (Exception e)
				{
					if (e.Message != _msgError.ToString())
						_msgError.Append(e.Message);
					return false;
				}
			}
		}

		/// <summary>
		/// Collects every failing rule before throwing once, so the message lists all reasons
		/// together.
		/// </summary>
		public override Boolean Validar()
		{
			bool retorno = true;
			string nomeRemessa = Resources.SFinCaptionREMCOB;

			// Não realiza a validacao quando o lançamento é null.
			if (ObjValidacao == null)
			{
				_msgError.Append(Resources.SFinLancamentoSerValidadoEstaNull);
				throw new NullReferenceException(_msgError.ToString());
			}

			// Retorna mensagem e falso quando o lançamento é de pagar
			if (Lancamento.PagRec != FinLanPagRecEnum.Receber)
			{
				// Only receivables may be sent in a collection remittance.
				retorno = false;
				_msgError.AppendLine(String.Format(Resources.SFinLancamentosPagarNaoPodemSerRemetidos, nomeRemessa));
			}

			#region Regras do lançamento

			// Lançamento baixado
			if (_paramsProc == null || !_paramsProc.Baixados)
				if (Lancamento.StatusLan == FinLanStatusEnum.Baixado || Lancamento.StatusLan == FinLanStatusEnum.BaixadoParcialmente)
				{
					retorno = false;
					_msgError.AppendLine(String.Format(Resources.SFinLancamentosBaixadosNaoPodemSerRemetidos, nomeRemessa));
				}
			// Lançamento bloqueado
			if (Lancamento.NumBloqueios != 0)
			{
				retorno = false;
				_msgError.AppendLine(String.Format(Resources.SFinLancamentosBloqueadosNaoPodemSerRemetidos, nomeRemessa));
			}
			// Lançamento com baixa pendente
			if (Lancamento.BaixaPendente != FinLanBaixaPendenteEnum.Nao)
			{
				retorno = false;
				_msgError.AppendLine(String.Format(Resources.SFinLancamentosComBaixaPendenteNaoPodem, nomeRemessa));
			}
			// Lançamento com tipo cartao de credito
			if (Lancamento.FormaPagamento == (int)FinLanFormaPagamentoEnum.TipoCartaoCredito)
			{
				retorno = false;
				_msgError.AppendLine(String.Format(Resources.SFinLancamentosTipoCartaoCreditoNaoPodem, nomeRemessa));
			}
			// Lançamento em previsão
			if (Lancamento.EDevolucao == (int)FinLanStatusPrevisaoJuncaoEnum.EmPrevisao)
			{
				retorno = false;
				_msgError.AppendLine(String.Format(Resources.SFinLancamentosPrevisaoNaoPodemSerRemetidos, nomeRemessa));
			} 

			#endregion

			// Throws a plain Exception, unlike the other validators, which throw
			// RMSValidateException.
			if (retorno)
				return true;
			else
				throw new Exception(this.MsgError);
		}
	}
}
