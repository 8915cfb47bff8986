/*
 * Checks a boleto for a direct debit remittance with a single rule: if any entry is invoiced,
 * CnabStatus must be NaoRemetido or PendenteRemessa.
 */
using GARMEREL.Fin.Lib;
using System.Text;

namespace GARMEREL.Fin.Banco
{
	public class FinValidaBoletoRemessaDebitoAutomatico : FinRemValidaBoletoRemessa<FinBoleto>
	{
		private StringBuilder _msgError = new StringBuilder();
		public override string MsgError
		{
			get { return _msgError.ToString(); }
		}

		public override bool IsValid
		{
			get
			{
				try
				{
					return Validar();
				}
				catch (System.Exception e)
				{
					// Unlike the collection validator, the message is appended even when it
					// repeats text already in the builder.
					_msgError.Append(e.Message);
					return false;
				}
			}
		}
		public override bool Validar()
		{
			bool retorno = true;

			//verificar se o status do bordero e da remessa esta ok 
			//se os lancamentos foram faturados
			if (this.ObjValidacao.ListaLancamentos.Exists(x => x.NFOUDUP == FinFatClassificacaoEnum.Faturado))
			{
				if (this.ObjValidacao.CnabStatus != FinBoletoCNABStatusEnum.NaoRemetido && this.ObjValidacao.CnabStatus != FinBoletoCNABStatusEnum.PendenteRemessa)
				{
					_msgError.AppendLine(string.Format("O Boleto {0} deve estar com status remessa igual a 'Não Remetido' ou 'Pendente Remessa' quando associado a lançamentos faturados", this.ObjValidacao.IdBoleto));
					retorno = false;
				}
			}
			// Returns false on failure instead of throwing, so IsValid sees an exception only when
			// reading the boleto itself fails.
			return retorno;
		}
	}
}
