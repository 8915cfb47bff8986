/*
 * Version 1.001 of the status-parcel sender swaps in its own XSLT and adds a required bank-account
 * mapping to the FLAN DePara entry.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Fin.FenviTix.Adapter.Properties;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.StatusParcela
{
   [AdapterAttr("UPDATECONTRACTSTATUSPARCEL", "1.001")]
   internal class UpdateContractStatusParcel_Send_1001 : UpdateContractStatusParcel_Send_1000
   {
      protected override AdapterWebServiceBase.XsltParms DoGetXsltParms()
      {
         return XsltParms.CreateXsltParms<UpdateContractStatusParcel_Send_1000>("Transformacao.Send.StatusParcela.UpdateContractStatusParcel_Send_1001.xslt");
      }

      protected override ListInfoTableDePara DoGetInfoTableDePara()
      {
         ListInfoTableDePara list = base.DoGetInfoTableDePara();

         //FLAN
         var infoTableFLAN = list.Find(dp => dp.TableName == "FLAN");
         // BankInternalId points at FCONTA's CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA through
         // FLAN's CODCOLCONTA|NUMBANCO|NUMAGENCIA|NROCONTA, and its foreign key is mandatory.
         infoTableFLAN.ColumnsName.Add(new InfoColumnDePara("BankInternalId", "CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA", "FCONTA") { ForeignKeyDePara = true, FieldsForeignKey = "CODCOLCONTA|NUMBANCO|NUMAGENCIA|NROCONTA", ColumnCaptionCode = "NUMBANCO", ColumnCaption = Resources.sFinCaptionContaBancaria, InternalIdForeignKeyObrigatorio = true });
         return list;
      }
   }
}
