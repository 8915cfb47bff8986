/*
 * Bank receive adapter for version 2.000, inheriting all Bank_Receive_1000 behaviour and changing
 * only the name of the XSLT transform resource it returns.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;

namespace GARMEREL.Fin.FenviTix.Adapter.Receive.Banco
{
    [AdapterAttr("BANK", "2.000")]
    public class Bank_Receive_2000 : Bank_Receive_1000
    {
        protected override string GetXsltFileName()
        {
            return "Transformacao.Receive.Banco.Bank_Receive_2000.xslt";
        }
    }
}
