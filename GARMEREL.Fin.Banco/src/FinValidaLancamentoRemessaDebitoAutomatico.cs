using GARMEREL.Fin.Banco.Properties;
using GARMEREL.Fin.Lib;
using GARMEREL.Lib;
using System;
using System.Text;

namespace GARMEREL.Fin.Banco
{
	/// <summary>
	/// Has no screen-parameter constructor, so settled entries are always rejected here.
	/// </summary>
	public class FinValidaLancamentoRemessaDebitoAutomatico : FinRemValidaLancamentoRemessa<FinRemLancamentosBoleto>
	{
		private StringBuilder _msgError = new StringBuilder();

		public override string MsgError
		{
			get { return _msgError.ToString(); }
		}

		/// <summary>
		/// Catches the exception Validar throws, returns false, and appends the text to MsgError.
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
		/// Valida o lançamento para uso na geração da remessa de debito automático
		/// </summary>
		/// <returns>verdadeiro quando o lançamento é válido</returns>
		public override Boolean Validar()
		{
			bool retorno = true;

			string nomeRemessa = Resources.SFinNomeRemessa;

			// Não realiza a validacao quando o lançamento é null.
			if (Lancamento == null)
			{
				_msgError.Append(Resources.SFinLancamentoSerValidadoEstaNull);
				throw new NullReferenceException(_msgError.ToString());
			}

			// Retorna mensagem e falso quando o lançamento é de pagar
			if (Lancamento.PagRec != FinLanPagRecEnum.Receber)
			{
				retorno = false;
				_msgError.AppendLine(String.Format(Resources.SFinLancamentosPagarNaoPodemSerRemetidos, nomeRemessa));
			}

			#region Regras do lançamento

			// Lançamento baixado
			if (Lancamento.StatusLan == FinLanStatusEnum.Baixado || Lancamento.StatusLan == FinLanStatusEnum.BaixadoParcialmente)
			{
				retorno = false;
				_msgError.AppendLine(String.Format(Resources.SFinLancamentosBaixadosNaoPodemSerRemetidos, nomeRemessa));
			}

			// Lançamento em cheque
			if (Lancamento.StatusExtrato == FinLanTipoExtratoEnum.Cheque)
			{
				retorno = false;
				_msgError.AppendLine(String.Format(Resources.SFinLancamentosTipoChequeNaoPodemSer, nomeRemessa));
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
			if (Lancamento.TipoFormaPagamento == (int)FinLanFormaPagamentoEnum.TipoCartaoCredito)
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

			// Throws RMSValidateException, so a direct caller of Validar must catch it; IsValid
			// turns it into false.
			if (retorno)
				return true;
			else
				throw new RMSValidateException(this.MsgError);
		}
	}
}
