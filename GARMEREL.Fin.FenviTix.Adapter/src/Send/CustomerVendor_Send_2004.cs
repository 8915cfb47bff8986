/*
 * Registers version 2.004 of the CUSTOMERVENDOR send adapter. It keeps all the behaviour of the
 * 2.002 adapter and changes only the XSLT resource used for the transformation.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Eai.FenviTix.IService;

namespace GARMEREL.Fin.FenviTix.Adapter.Send
{
    [AdapterAttr(typeof(Resources), "sFinCaptionTituloClienteFornecedor", "CUSTOMERVENDOR", "2.004")]
    public class CustomerVendor_Send_2004 : CustomerVendor_Send_2002
    { 
        #region Versões

        protected override XsltParms DoGetXsltParms()
        {
            return XsltParms.CreateXsltParms<CustomerVendor_Send_2004>("Transformacao.Send.ClienteFornecedor.CustomerVendor_Send_2004.xslt");
        }

        #endregion
    }
}
