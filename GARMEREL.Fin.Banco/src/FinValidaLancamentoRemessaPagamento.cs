/*
 * Checks whether a payment bordero entry may go into a payment remittance. Validar runs a fixed
 * series of rules, appending one line per failed rule to a private StringBuilder, and ends by
 * returning true or throwing with the whole accumulated text. IsValid wraps Validar, turning any
 * exception into false, and MsgError exposes the text. The builder is never cleared in this class,
 * so calling IsValid or Validar again on the same instance keeps earlier messages and repeats
 * failed rules.
 */
using System;
using System.Linq;
using System.Text;

namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// Classe para validar o lancamento para remessa paga
    /// </summary>
    public class FinValidaLancamentoRemessaPagamento : FinRemValidaLancamentoRemessa<FinRemLancamentosBordero>
    {
        /// <summary>
        /// Lista de erros da validação.
        /// </summary>
        private StringBuilder _msgError = new StringBuilder();
        /// <summary>
        /// Retorna as mensagens de erro da validação.
        /// </summary>
        public override string MsgError
        {
            get
            {
                return _msgError.ToString();
            }
        }
        /// <summary>
        /// Retorna se o lancamento esta válido para remessa.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                try
                {
                    // Validar never returns false; a failure always arrives as an exception, so
                    // false comes only from the catch.
                    return (this.Validar());
                }
                catch (Exception ex)
                {
                    // The exception message of a failed check is the full error text already in the
                    // builder; only another exception's message is appended.
                    if (ex.Message != _msgError.ToString())
                        _msgError.Append(ex.Message);
                    return false;
                }

            }
        }
        /// <summary>
        /// Realiza a validação do lançamento para remessa.
        /// </summary>
        /// <returns>retorna se o lancamento esta válido para remessa.</returns>
        public override bool Validar()
        {
            // The flag lets every rule run before failing, so all problems are reported together;
            // for example, an entry that is both settled and blocked yields two lines.
            bool ok = true;
            if (this.Lancamento == null)
            {
                this._msgError.Append("Lançamento a ser validado esta null.");
                // The missing entry and missing bordero cases stop at once, because the later
                // rules dereference both.
                throw new NullReferenceException(this._msgError.ToString());
            }
            if (this.Lancamento.Bordero == null)
            {
                this._msgError.Append("Borderô relacionado ao lançamento a ser validado esta null.");
                throw new NullReferenceException(this._msgError.ToString());
            }
            // Only payable entries pass; every other PagRec value is rejected.
            if (this.Lancamento.PagRec != GARMEREL.Fin.Lib.FinLanPagRecEnum.Pagar)
            {
                ok = false;
                this._msgError.AppendLine("Lançamentos a receber não podem ser remetidos para Remessa Pagamento.");
            }

            
            // The entry's own bordero id must equal the id of the bordero object attached to it.
            if (this.Lancamento.IdBordero != this.Lancamento.Bordero.IdBordero)
            {
                ok = false;
                this._msgError.AppendLine("Lançamentos com idbordero diferente do borderô não podem ser remetidos para Remessa Pagamento.");
            }
            // Any bordero status other than Normal fails.
            if (this.Lancamento.Bordero.StatusRemessa != GARMEREL.Fin.Lib.FinStatusRemessaBorderoEnum.Normal)
            {
                ok = false;
                this._msgError.AppendLine("Lançamentos pendentes ou remetidos não podem ser remetidos para Remessa Pagamento.");
            }
            if (string.IsNullOrEmpty(this.Lancamento.Bordero.CodCxa))
            {
                ok = false;
                this._msgError.AppendLine("Lançamentos sem conta caixa associada não podem ser remetidos para Remessa Pagamento.");
            }
            
            // ContaCaixa and Convenio are dereferenced without a check; if either is null, the
            // runtime exception ends Validar here and IsValid appends its message.
            if (this.Lancamento.ContaCaixa.NumBanco !=  this.Lancamento.Bordero.Convenio.NumBanco)
            {
                ok = false;
                this._msgError.AppendLine("Conta caixa com banco diferente do banco do convênio não podem ser remetidos para Remessa Pagamento.");
            }
            
            // Both fully and partially settled entries are rejected.
            if (this.Lancamento.StatusLan == Fin.Lib.FinLanStatusEnum.Baixado
                || this.Lancamento.StatusLan == Fin.Lib.FinLanStatusEnum.BaixadoParcialmente)
            {
                ok = false;
                this._msgError.AppendLine("Lançamentos baixados não podem ser remetidos para Remessa Pagamento.");
            }
            if (this.Lancamento.NFOUDUP == Lib.FinFatClassificacaoEnum.Faturado)
            {
                ok = false;
                this._msgError.AppendLine("Lançamentos faturados não podem ser remetidos para Remessa Pagamento.");
            }
            
            if (this.Lancamento.StatusExtrato == Fin.Lib.FinLanTipoExtratoEnum.Cheque)
            {
                ok = false;
                this._msgError.AppendLine("Lançamentos do tipo cheque não podem ser remetidos para Remessa Pagamento.");
            }
            
            // Any nonzero block count fails, not only positive ones.
            if (this.Lancamento.NumBloqueios != 0)
            {
                ok = false;
                this._msgError.AppendLine("Lançamentos bloqueados não podem ser remetidos paraRemessa Pagamento.");
            }
            
            if (this.Lancamento.BaixaPendente != Lib.FinLanBaixaPendenteEnum.Nao)
            {
                ok = false;
                this._msgError.AppendLine("Lançamentos com baixa pendente não podem ser Remessa Pagamento.");
            }
            
            // TipoFormaPagamento is an int, so the enum is cast for the comparison.
            if(this.Lancamento.TipoFormaPagamento == (int)Lib.FinLanFormaPagamentoEnum.TipoCartaoCredito)
            {
                ok = false;
                this._msgError.AppendLine("Lançamentos do tipo cartão de crédito não podem ser remetidos paraRemessa Pagamento.");
            }

            // EDevolucao is compared with a value from the forecast-status enum, cast to int.
            if (this.Lancamento.EDevolucao == (int)Lib.FinLanStatusPrevisaoJuncaoEnum.EmPrevisao)
            {
                ok = false;
                this._msgError.AppendLine("Lançamentos de previsão não podem ser remetidos para Remessa Pagamento.");
            }

            // The thrown message is the full builder text, which is what lets IsValid's catch
            // recognise it and avoid appending it twice.
            if (ok)
                return true;
            else
                throw new Exception(this.MsgError);
        }
        
    }
}
