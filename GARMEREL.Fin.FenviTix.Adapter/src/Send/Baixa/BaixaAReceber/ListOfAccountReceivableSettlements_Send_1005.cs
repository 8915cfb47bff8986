/*
 * Version 1.005 of the settlement send adapter keeps every mapping of 1.004 and only switches to
 * its own XSLT resource.
 */
using GARMEREL.Eai.FenviTix.IService;
using System.Xml.Serialization;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.Baixa.BaixaAReceber
{
    [AdapterAttr("LISTOFACCOUNTRECEIVABLESETTLEMENTS", "1.005")]
    public class ListOfAccountReceivableSettlements_Send_1005 : ListOfAccountReceivableSettlements_Send_1004
    {
        protected override Eai.FenviTix.Adapter.AdapterWebServiceBase.XsltParms DoGetXsltParms()
        {
            return Eai.FenviTix.Adapter.AdapterWebServiceBase.XsltParms.CreateXsltParms<ListOfAccountReceivableSettlements_Send_1005>("Transformacao.Send.BaixaAReceber.ListOfAccountReceivableSettlements_Send_1005.xslt");
        }
    }
}
