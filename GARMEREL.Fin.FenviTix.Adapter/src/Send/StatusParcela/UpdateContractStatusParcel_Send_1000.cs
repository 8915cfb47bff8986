/*
 * Sends status-parcel updates over FLAN entries. It reuses the Lancamento_Send_Base behaviour and
 * supplies only the adapter name, the description caption and the XSLT resource. Its DePara info
 * is the base list, unchanged.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Lib;
using GARMEREL.Lib.Server;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.StatusParcela
{
   [AdapterAttr("UPDATECONTRACTSTATUSPARCEL", "1.000")]
   internal class UpdateContractStatusParcel_Send_1000 : Send.Lancamento.Lancamento_Send_Base
   {
      protected override void DoInitializeAdapter()
      {
         AdapterName = "UPDATECONTRACTSTATUSPARCEL";
         // The table name is set before the base initializer runs.
         this.TableName = "FLAN";

         base.DoInitializeAdapter();
      }
      protected override string GetDescriptioTipoLancto()
      {
         return Resources.sFinCaptionUpdateContractStatusParcel;
      }

      protected override AdapterWebServiceBase.XsltParms DoGetXsltParms()
      {
         return XsltParms.CreateXsltParms<UpdateContractStatusParcel_Send_1000>("Transformacao.Send.StatusParcela.UpdateContractStatusParcel_Send_1000.xslt");
      }

      protected override ListInfoTableDePara DoGetInfoTableDePara()
      {
         // Version 1.001 adds its bank-account column to the list returned here.
         ListInfoTableDePara list = base.DoGetInfoTableDePara();

         return list;
      }
   }
}
