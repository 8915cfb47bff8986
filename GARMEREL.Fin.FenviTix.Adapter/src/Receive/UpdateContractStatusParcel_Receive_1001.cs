/*
 * Version 1.001 of UPDATECONTRACTSTATUSPARCEL inherits everything from 1.000, including the
 * mappings, the bank-number check, the status copy and the sharing validation, and changes only
 * the transformation resource.
 */
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Lib.Data;
using Server = GARMEREL.Lib.Server;


using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Lib;



namespace GARMEREL.Fin.FenviTix.Adapter.Receive
{
    [Eai.FenviTix.IService.AdapterAttr("UPDATECONTRACTSTATUSPARCEL", "1.001")]
    public class UpdateContractStatusParcel_Receive_1001 : UpdateContractStatusParcel_Receive_1000
    {
        /// <summary>
        /// Only the resource name differs, so both versions must produce the same FLAN columns.
        /// </summary>
        protected override string GetXsltFileName()
        {
            return "Transformacao.Receive.StatusParcela.UpdateContractStatusParcel_Received_1001.xslt";
        }
    }
}
