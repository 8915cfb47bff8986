/*
 * Sends FLANINTEGRACAODEF rows through an XSLT after removing diacritics from each non-blank
 * DESCRICAO, and declares the InternalId as CODCOLIGADA|CODIGO. The send simulation writes a test
 * component with code -2 through the ImbComponenteData server. It then reads back the keys of the
 * integration values linked to that component.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Lib;
using System.Data;

namespace GARMEREL.Fin.FenviTix.Adapter.Send
{
   [AdapterAttr("LISTOFCOMPLEMENTARYVALUE", "1.000")]
   internal class ListOfComplementaryValue_Send_1000 : FinEAIAdapterSendBase
   {
      protected override void DoInitializeAdapter()
      {
         AdapterName = "LISTOFCOMPLEMENTARYVALUE";
         TableName = "FLANINTEGRACAODEF";
         base.DoInitializeAdapter();
      }

      protected override AdapterWebServiceBase.XsltParms DoGetXsltParms()
      {
         return XsltParms.CreateXsltParms<ListOfComplementaryValue_Send_1000>("Transformacao.Send.ValoresIntegracao.ListOfComplementaryValue_Send_1000.xslt");
      }

      protected override EAIPrepareMessageResult DoPrepareMessage(EAIPrepareMessageParam parms)
      {
         DataSet dataSet = (DataSet)parms.ObjOriginal;

         // Descriptions are rewritten in place in the caller's DataSet before the base preparation
         // reads them. The table is indexed by name without a check, so it must exist.
         foreach (DataRow row in dataSet.Tables["FLANINTEGRACAODEF"].Rows)
         {
            string descricao = RMSConvert.ToString(row["DESCRICAO"]);

            // Null, empty and whitespace-only descriptions are left as they are.
            if (!string.IsNullOrWhiteSpace(descricao))
               row["DESCRICAO"] = RemoveDiacriticsFromString(descricao);
         }

         return base.DoPrepareMessage(parms);
      }

      protected override ListInfoTableDePara DoGetInfoTableDePara()
      {
         // Returns a single mapping for the adapter's own table: an InternalId made of CODCOLIGADA
         // and CODIGO joined by a pipe.
         var list = new ListInfoTableDePara();

         //FLANINTEGRACAODEF
         var infoTableFLanIntegracaoDef = new InfoTableDePara(this.TableName, AdapterName)
         {
            DescriptionName = Resources.SFinCaptionValoresAcessorios,
            ColumnsName = new ListInfoColumnDePara()
            {
               new InfoColumnDePara("InternalId", "CODCOLIGADA|CODIGO", this.TableName)
               {
                  ColumnCaptionCode = "Codigo",
                  ColumnCaption = Resources.sFinColumnCaptionCodValorIntegracao
               }
            }
         };

         list.Add(infoTableFLanIntegracaoDef);
         return list;

      }

      public override EaiInfoProtheusPar GetInfoProtheus()
      {
         var info = new EaiInfoProtheusPar
         {
            InfoAdapterProtheus = new System.Collections.Generic.List<EaiInfoAdapterProtheusPar>
            {
               new EaiInfoAdapterProtheusPar { Alias = "FKC", Rotina = "FINI035LST" }
            }
         };
         return info;
      }

      public override EaiSimulationsResult EaiSendSimulation()
      {
         // The test record is written to the component table through ImbComponenteData, while the
         // reported values come from FLANINTEGRACAODEF rows linked to that component.
         using (IRMSDataServer service = RMSBroker.CreateServer<IRMSDataServer>("ImbComponenteData"))
         {
            EaiSimulationsResult itemResultado = new EaiSimulationsResult();
            itemResultado.TableNameRM = "FLANINTEGRACAODEF";
            itemResultado.FieldsRM = @"CODCOLIGADA|CODIGO";
            try
            {
               int codcmp = -2;

               DataSet ds;
               DataRow row = null;

               service.GetDataSet(out ds);
               // The component is read by its code alone; when it is absent a new row is added, so
               // repeated runs write to the same code.
               ds = service.ReadRecord(AdapterContext.ContextItem.RMContext, new object[] { codcmp }, null);

               // DataSet table lookup falls back to a case-insensitive match, so both spellings
               // resolve to the same table when only one such table exists.
               if (ds.Tables["XComponente"].Rows.Count > 0)
                  row = ds.Tables["XComponente"].Rows[0];
               else
               {
                  row = ds.Tables["XCOMPONENTE"].NewRow();
                  ds.Tables["XCOMPONENTE"].Rows.Add(row);
               }

               row["COD_COMPN"] = codcmp;
               row["DSC_COMPN"] = "TESTE EAI " + System.DateTime.Now.ToString();
               row["COD_TIPO_COMPN"] = 3;
               // The count from SaveRecord is reported as RowsAffected; any exception during the
               // read, save or query sets ERRO_CHAMADA instead.
               int rowAffected = service.SaveRecord(AdapterContext.ContextItem.RMContext, ref ds, null);

               itemResultado.RowsAffected = rowAffected;
               itemResultado.ValuesRM = RetornarResultadoTeste();
               itemResultado.StatusSimulations = EaiStatusDiagnosticoEnum.OBJETO_APTO;
            }
            catch
            {
               itemResultado.StatusSimulations = EaiStatusDiagnosticoEnum.ERRO_CHAMADA;
            }
            return itemResultado;
         }
      }

      private System.Collections.Generic.List<string> RetornarResultadoTeste()
      {
         System.Collections.Generic.List<string> lstResult = new System.Collections.Generic.List<string>();
         // Each result is CODCOLIGADA, a pipe and IDCAMPO, e.g. "1|7", with one entry per
         // integration value linked to component -2; with no links the list is empty.
         DataTable dtbResult = AdapterContext.DBS.QuerySelect(string.Empty, @"SELECT CONCAT(FLANINTEGRACAODEF.CODCOLIGADA,CONCAT('|', FLANINTEGRACAODEF.IDCAMPO)) VALORRM
                      FROM XCOMPONENTE
                      JOIN XCOMPONENTEVRINTEGRACAO
                        ON XCOMPONENTE.COD_COMPN = XCOMPONENTEVRINTEGRACAO.CODCOMPN
                      JOIN FLANINTEGRACAODEF
                        ON FLANINTEGRACAODEF.IDCAMPO = XCOMPONENTEVRINTEGRACAO.IDCAMPO AND
                           FLANINTEGRACAODEF.CODCOLIGADA = XCOMPONENTEVRINTEGRACAO.CODCOLIGADA
                     WHERE COD_COMPN = -2; ");

         foreach (DataRow row in dtbResult.Rows)
            lstResult.Add(RMSConvert.ToString(row["VALORRM"]));

         return lstResult;
      }
   }
}
