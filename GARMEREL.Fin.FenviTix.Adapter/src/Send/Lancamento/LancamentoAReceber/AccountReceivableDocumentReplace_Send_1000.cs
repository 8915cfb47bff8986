/*
 * Registers version 1.000 of the receivable-document replace adapter on Lancamento_Send_Base. It
 * reads FLAN and produces the message through its own replace stylesheet, and it shares the
 * receivable caption with the receivable document adapters. Unlike
 * AccountReceivableDocument_Send_2000, it changes no rows before the base preparation.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Fin.FenviTix.Adapter.BusinessContent;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.Lancamento.LancamentoAReceber
{
    [AdapterAttr(AdapterInformation.AccountReceivableDocumentReplace, "1.000")]
    public class AccountReceivableDocumentReplace_Send_1000 : Lancamento_Send_Base
    {
        protected override void DoInitializeAdapter()
        {
            base.AdapterName = AdapterInformation.AccountReceivableDocumentReplace;
            base.TableName = AdapterInformation.FinLan;
            base.DoInitializeAdapter();
        }

        protected override AdapterWebServiceBase.XsltParms DoGetXsltParms()
        {
            return AdapterWebServiceBase.XsltParms.CreateXsltParms<AccountReceivableDocument_Send_2000>("Transformacao.Send.LancamentoAReceber.AccountReceivableDocumentReplace_Send_1000.xslt");
        }

        protected override string GetDescriptioTipoLancto()
        {
            return Properties.Resources.sFinCaptionTitulosAReceber;
        }

        /// <summary>
        /// Passes preparation straight to the base, so PARCELA and the apportionment rows reach it
        /// as received.
        /// </summary>
        protected override EAIPrepareMessageResult DoPrepareMessage(EAIPrepareMessageParam parms)
        {   
            return base.DoPrepareMessage(parms);
        }
    }
}
