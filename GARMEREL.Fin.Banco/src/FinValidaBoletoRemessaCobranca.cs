/*
 * Checks one FinBoleto before a collection remittance is generated. Validar first applies screen
 * filters from an optional FinRemessaCobrancaParamsProc, then fixed boleto rules, and appends one
 * line per failed rule to a shared StringBuilder. It returns true or throws RMSValidateException
 * carrying all those lines. IsValid wraps Validar and turns any exception into false, leaving the
 * text in MsgError. ObjValidacao must be set first, as FinBoleto.Validar does, before either
 * member is called.
 */
using GARMEREL.Fin.Banco.Properties;
using GARMEREL.Fin.Lib;
using GARMEREL.Lib;
using System;
using System.Text;

namespace GARMEREL.Fin.Banco
{
	/// <summary>
	/// Validador de BOLETOS para para geraçăo de remessa
	/// </summary>
	public class FinValidaBoletoRemessaCobranca : FinRemValidaBoletoRemessa<FinBoleto>
	{
		private FinRemessaCobrancaParamsProc _paramsProc = null;
		/// <summary>
		/// Never cleared, so lines from earlier Validar calls on the same instance stay in
		/// MsgError.
		/// </summary>
		private StringBuilder _msgError = new StringBuilder();

		public FinValidaBoletoRemessaCobranca() : base()
		{
		}

		public FinValidaBoletoRemessaCobranca(FinRemessaCobrancaParamsProc paramsProc): this()
		{
			// Used only by the filter block. With the parameterless constructor it stays null.
			_paramsProc = paramsProc;
		}

		public override string MsgError
		{
			get { return _msgError.ToString(); }
		}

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
					// Validar's own exceptions carry the whole builder text as their message, so
					// this check keeps that text from being appended twice. Other exceptions add
					// their message.
					if (e.Message != _msgError.ToString())
						_msgError.Append(e.Message);
					return false;
				}
			}
		}

		public override Boolean Validar()
		{
			bool retorno = true;

			// Não realiza a validacao quando o boleto é null.
			if (ObjValidacao == null)
			{
				_msgError.Append(Resources.SFinBoletoSerValidadoEstaNull);
				throw new NullReferenceException(_msgError.ToString());
			}

			#region Filtros da tela

			// Without parameters the screen filters are skipped and only the boleto rules run. The
			// else-if chain stops at the first branch whose full condition holds, so a Status
			// branch is reached only when no CnabStatus branch fired. For example, a boleto with
			// CnabStatus Remetido and Status Cancelado, with Remetidos on and Cancelados off,
			// passes the Remetido branch because Remetidos is on, and is then rejected by the
			// Cancelado branch.
			if (_paramsProc != null)
			{
				// Boletos Remetidos
				if (ObjValidacao.CnabStatus == FinBoletoCNABStatusEnum.Remetido
					&& !_paramsProc.Remetidos && !_paramsProc.Baixados
					&& !_paramsProc.Cancelados && !_paramsProc.Inativos)
				{
					retorno = false;
					_msgError.AppendLine(String.Format(Resources.SFinBoletoEstaComStatusRemetido, ObjValidacao.IdBoleto));
				}
				// Boletos Năo Remetidos
				else if (ObjValidacao.CnabStatus == FinBoletoCNABStatusEnum.NaoRemetido
					&& !_paramsProc.NaoRemetidos && !_paramsProc.Baixados
					&& !_paramsProc.Cancelados && !_paramsProc.Inativos)
				{
					retorno = false;
					_msgError.AppendLine(String.Format(Resources.SFinBoletoEstaComStatusNaoRemetido, ObjValidacao.IdBoleto));
				}
				// Boletos Recusados
				else if (ObjValidacao.CnabStatus == FinBoletoCNABStatusEnum.Recusado
					&& !_paramsProc.Recusados && !_paramsProc.NaoRemetidos
					&& !_paramsProc.Baixados && !_paramsProc.Cancelados && !_paramsProc.Inativos)
				{
					retorno = false;
					_msgError.AppendLine(String.Format(Resources.SFinBoletoEstaComStatusRecusado, ObjValidacao.IdBoleto));
				}
				// Boletos Registrados
				else if (ObjValidacao.CnabStatus == FinBoletoCNABStatusEnum.Registrado
					&& !_paramsProc.Registrados && !_paramsProc.NaoRemetidos
					&& !_paramsProc.Baixados && !_paramsProc.Cancelados && !_paramsProc.Inativos)
				{
					retorno = false;
					_msgError.AppendLine(String.Format(Resources.SFinBoletoEstaComStatusRegistrado, ObjValidacao.IdBoleto));
				}
				// Boletos Pendente Autorizaçăo
				else if (ObjValidacao.CnabStatus == FinBoletoCNABStatusEnum.PendenteDeAutorizacao
					&& !_paramsProc.PendenteAutorizacao && !_paramsProc.NaoRemetidos
					&& !_paramsProc.Baixados && !_paramsProc.Cancelados && !_paramsProc.Inativos)
				{
					retorno = false;
					_msgError.AppendLine(String.Format(Resources.SFinBoletoEstaComStatusPendenteAutorizacao, ObjValidacao.IdBoleto));
				}
				// Lançamentos Baixados, valida status do boleto
				else if ((ObjValidacao.Status == FinStatusBoletoEnum.Baixado
					|| ObjValidacao.Status == FinStatusBoletoEnum.BaixadoParcialmente)
					&& !_paramsProc.Baixados)
				{
					retorno = false;
					_msgError.AppendLine(String.Format(Resources.SFinBoletoEstaComStatusBaixadoBaixadoParcialmente, ObjValidacao.IdBoleto));
				}
				// Lançamentos Cancelados
				else if (ObjValidacao.Status == FinStatusBoletoEnum.Cancelado
					&& !_paramsProc.Cancelados)
				{
					retorno = false;
					_msgError.AppendLine(String.Format(Resources.SFinBoletoEstaComStatusCancelado, ObjValidacao.IdBoleto));
				}
				// Lançamentos Inativo
				else if (ObjValidacao.Status == FinStatusBoletoEnum.Inativo
					&& !_paramsProc.Inativos)
				{
					retorno = false;
					_msgError.AppendLine(String.Format(Resources.SFinBoletoEstaComStatusInativo, ObjValidacao.IdBoleto));
				}

				//verificar se o status do bordero e da remessa esta ok 
				//se os lancamentos foram faturados
				if (this.ObjValidacao.ListaLancamentos != null && this.ObjValidacao.ListaLancamentos.Exists(x => x.NFOUDUP == FinFatClassificacaoEnum.Faturado))
				{
					// When any entry is invoiced, the boleto must still be NaoRemetido or
					// PendenteRemessa, whatever the filters allow.
					if (this.ObjValidacao.CnabStatus != FinBoletoCNABStatusEnum.NaoRemetido && this.ObjValidacao.CnabStatus != FinBoletoCNABStatusEnum.PendenteRemessa)
					{
						retorno = false;
						_msgError.AppendLine(string.Format(Resources.SFinBoletoStatusRemessaNaoRemetidoOuPendenteRemessaLancamentosFaturados, this.ObjValidacao.IdBoleto));
					}
				}
			}
			#endregion

			#region Regras do boleto

			// Boleto de cobrança
			if (ObjValidacao.Tipo != FinTipoBoletoEnum.Cobranca)
			{
				// This rule and the ones below run with or without parameters.
				retorno = false;
				_msgError.AppendLine(String.Format(Resources.SFinBoletoDeveSerTipoCobranca, ObjValidacao.IdBoleto));
			}

			// Boleto năo pode estar sem lançamentos 
			if (ObjValidacao.ListaLancamentos == null || ObjValidacao.ListaLancamentos.Count == 0)
			{
				retorno = false;
				_msgError.AppendLine(String.Format(Resources.SFinNaoExisteLancamentosBoleto, ObjValidacao.IdBoleto));
			}
			else
			{
				// Validacao dos lancamentos para serem gerados no Boleto
				foreach (FinRemLancamentosBoleto lancamentosBoleto in ObjValidacao.ListaLancamentos)
				{
					// Every entry must belong to the boleto's payer, with the same company code
					// and the same code after trimming. Each entry that does not match adds its
					// own line.
					if (ObjValidacao.CodColSacado != lancamentosBoleto.CodColCFO || ObjValidacao.Sacado.Trim() != lancamentosBoleto.CodCFO.Trim())
					{
						retorno = false;
						_msgError.AppendLine(String.Format(Resources.SFinLancamentosBoleto0DevemSerClienteFornecedor1, ObjValidacao.IdBoleto, ObjValidacao.Sacado));
					}
				}
			}

			// Boleto sem nosso numero
			if (ObjValidacao.Convenio.TipoNossoNumero != FinLanModoGeracaoNossoNumeroEnum.COrdemCliente && string.IsNullOrEmpty(ObjValidacao.NossoNumero))
			{
				// NossoNumero may be empty only when the agreement's TipoNossoNumero is
				// COrdemCliente.
				retorno = false;
				_msgError.AppendLine(String.Format(Resources.SFinBoletoNaoPossuiNossoNumero, ObjValidacao.IdBoleto));
			}
			#endregion

			// Validar never returns false. A failure always leaves as an exception whose message
			// is the accumulated text.
			if (retorno)
				return true;
			else
				throw new RMSValidateException(this.MsgError);
		}
	}
}
