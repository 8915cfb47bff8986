/*
 * Registers version 2.002 of the CUSTOMERVENDOR outbound adapter; it keeps all of
 * CustomerVendor_Send_1000's behavior and only swaps the XSLT used to transform the message.
 */
namespace GARMEREL.Fin.FenviTix.Adapter.Send
{
    using GARMEREL.Eai.FenviTix.Adapter;
    using GARMEREL.Eai.FenviTix.IService;

    /// <summary>
    /// Customer/Vendor Adapter Message Outbond process class.
    /// </summary>
    [AdapterAttr(typeof(FenviTix.Adapter.Properties.Resources),
        "sFinCaptionTituloClienteFornecedor",
        "CUSTOMERVENDOR", "2.002")]
    public class CustomerVendor_Send_2002 : CustomerVendor_Send_1000
    {

        /// <summary>
        /// This is the only override, so the version-specific stylesheet name is the only
        /// difference from the base adapter.
        /// </summary>
        protected override AdapterWebServiceBase.XsltParms DoGetXsltParms()
        {
            return AdapterWebServiceBase.XsltParms.CreateXsltParms<CustomerVendor_Send_2002>("Transformacao.Send.ClienteFornecedor.CustomerVendor_Send_2002.xslt");
        }
    }
}
