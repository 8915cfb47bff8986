/*
 * Two versions of the currency send adapter build the outgoing business content from a single
 * currency row. Version 2.000 requires the first table of the source DataSet to hold exactly one
 * row, and copies that row's identifier, symbol and description into a
 * CurrencyModel_V1_BussinessContent. Version 2.001 runs that transform first and then adds the
 * decimal places from the same row. It also sets the adapter, table and data server names. On
 * upsert events, after the base completes a DePara response, 2.001 fills any empty external value
 * from the stored GMOEDA mapping.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Lib;
using System.Data;

namespace GARMEREL.Fin.FenviTix.Adapter.Send
{
   [AdapterAttr("CURRENCY", "2.000")]
   public class Currency_Send_2000 : FinEAIAdapterSendBase
   {
      protected override EAIPrepareMessageResult DoPrepareMessage(EAIPrepareMessageParam parms)
      {
         return base.DoPrepareMessage(parms);
      }

      protected override EAITransformMessageResult DoTransformMessage(EAITransformMessageParam parms)
      {
         // Created with null arguments; the business content attached below is the only payload
         // this transform sets.
         EAITransformMessageResult result = new EAITransformMessageResult(null, null);
         CurrencyModel_V1_BussinessContent businessContent = new CurrencyModel_V1_BussinessContent();
         DataTable table = ((DataSet)parms.ObjOriginal).Tables[0];

         // Zero rows and several rows are both rejected with the validation message, so derived
         // versions can read Rows[0] after calling this method.
         if (table.Rows.Count != 1)
            throw new RMSValidateException(Resources.SFinValidatedRowItem);

         DataRow rowData = table.Rows[0];
         result.BusinessContent = businessContent;
         
         businessContent.InternalId = RMSConvert.ToString(rowData["INTERNALID"]);
         // Code and Symbol both come from SIMBOLO, which is also the column mapped to InternalId
         // in DoGetInfoTableDePara.
         businessContent.Code = RMSConvert.ToString(rowData["SIMBOLO"]);
         businessContent.Description = RMSConvert.ToString(rowData["DESCRICAO"]);
         businessContent.Symbol = RMSConvert.ToString(rowData["SIMBOLO"]);

         return result;
      }

      public override EaiInfoProtheusPar GetInfoProtheus()
      {
         EaiInfoProtheusPar info = new EaiInfoProtheusPar
         {
            InfoAdapterProtheus = new System.Collections.Generic.List<EaiInfoAdapterProtheusPar>
            {
               new EaiInfoAdapterProtheusPar { Alias = "CTO", Rotina = "CTBA140" }
            }
         };
         return info;
      }

      protected override ListInfoTableDePara DoGetInfoTableDePara()
      {
         var list = new ListInfoTableDePara();

         // GMoeda
         var infoTableGMoeda = new InfoTableDePara("GMoeda", "CURRENCY");
         infoTableGMoeda.DescriptionName = Resources.SFinMoedas;
         // The InternalId of GMoeda is taken from the SIMBOLO column.
         infoTableGMoeda.ColumnsName.Add(new InfoColumnDePara("InternalId", "SIMBOLO", "GMoeda") { ForeignKeyDePara = false });
         list.Add(infoTableGMoeda);

         return list;
      }
   }

   [AdapterAttr("CURRENCY", "2.001")]
   public class Currency_Send_2001 : Currency_Send_2000
   {
      /// <summary>
      /// The names are assigned before base.DoInitializeAdapter is called, so they are already set
      /// when it runs.
      /// </summary>
      protected override void DoInitializeAdapter()
      {
         AdapterName = "CURRENCY";
         TableName = "GMOEDA";
         DataServerName = "FinMoedaData";
         CodigoSistema = "F";

         base.DoInitializeAdapter();
      }

      protected override EAITransformMessageResult DoTransformMessage(EAITransformMessageParam parms)
      {
         // The base call performs the single-row check, so Rows[0] below exists once it returns.
         EAITransformMessageResult result = base.DoTransformMessage(parms);
         DataTable table = ((DataSet)parms.ObjOriginal).Tables[0];
         // DecimalPlaces is read from NUMCASASDECIMAIS, with 0 passed as the conversion default.
         DataRow rowData = table.Rows[0];
         
         ((CurrencyModel_V1_BussinessContent)result.BusinessContent).DecimalPlaces = RMSConvert.ToDecimal(rowData["NUMCASASDECIMAIS"], 0);

         return result;
      }

      protected override EAICompleteDeParaResponseSendResult DoCompleteDeParaResponse(EAICompleteDeParaResponseSendParams parms)
      {
         EAICompleteDeParaResponseSendResult result = base.DoCompleteDeParaResponse(parms);

         // For any other event type, parms.DeParaList is returned untouched, and it replaces
         // whatever Result the base set.
         if (AdapterContext.ContextItem.Message.EventType == EventTypeEnum.upsert)
         {
            foreach(EAIMsgDeParaItem deParaItem in parms.DeParaList)
            {
               if(string.IsNullOrEmpty(deParaItem.ValorExterno))
               {
                  // Items are changed in place, so the list assigned to result.Result below
                  // already carries the filled values.
                  deParaItem.ValorExterno = GetValorExterno(deParaItem.GlobalId, deParaItem.ValorRM);
               }
            }
         }

         result.Result = parms.DeParaList;
         return result;
      }

      private string GetValorExterno(string globalID, string valorRM)
      {
         // Filters by GLOBALID when a global id is given, otherwise by VALORRM. For example, an
         // empty globalID with valorRM "USD" queries VALORRM = 'USD'. NOLOCK reads the mapping
         // table without taking shared locks.
         string sql = @" SELECT VALOREXTERNO 
                       FROM GEAIDEPARA (NOLOCK) 
                       WHERE TABELARM = 'GMOEDA'
                       " + (!string.IsNullOrEmpty(globalID) ? " AND GLOBALID = :GLOBALID" : " AND VALORRM = :VALORRM");
         // The single value is passed for whichever parameter the SQL names; a null valorRM with
         // no global id is sent as an empty string.
         string valorParametro = !string.IsNullOrEmpty(globalID) ? globalID : (valorRM ?? string.Empty);

         return RMSConvert.ToString(AdapterContext.DBS.QueryValue(string.Empty, sql, valorParametro));
      }
   }
}
