/*
 * Sends customer/vendor records from FCFO. Before the base preparation, each row's country columns
 * are converted to codes under a configured classification and CGCCFO is reduced to digits. The
 * company columns are then swapped for the duration of the base call and restored afterwards.
 * InitializeParams must run before the row adjustments, because they use paisMod and adapterUtils.
 * A send simulation writes or updates a test record keyed by company 1 and code "-2" and reports
 * the stored key values.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Fis.Enderecos;
using GARMEREL.Lib;
using GARMEREL.Lib.Server;
using System;
using System.Data;

namespace GARMEREL.Fin.FenviTix.Adapter.Send
{
   [AdapterAttr(typeof(Resources), "sFinCaptionTituloClienteFornecedor", "CUSTOMERVENDOR", "1.000")]
   public class CustomerVendor_Send_1000 : FinEAIAdapterSendBase
   {
      /// <summary>
      /// Both fields stay null until InitializeParams runs, which DoPrepareMessage does on every
      /// call.
      /// </summary>
      protected FinEAIAdapterUtils adapterUtils;
      protected IFisPaisMod paisMod;

      private void InitializeParams()
      {
         // A new country server is created on each preparation call.
         paisMod = RMSBroker.CreateServer<IFisPaisMod>("FisPaisMod");
         adapterUtils = new FinEAIAdapterUtils();
      }
      public override EaiSimulationsResult EaiSendSimulation()
      {
         using (IRMSDataServer service = RMSBroker.CreateServer<IRMSDataServer>("FinCFODataBR"))
         {
            // The simulation runs with the user code taken from the SFinMestre resource.
            AdapterContext.ContextItem.RMContext.CodUsuario = Resources.SFinMestre;
            EaiSimulationsResult itemResultado = new EaiSimulationsResult
            {
               TableNameRM = "FCFO",
               FieldsRM = @"CODCOLIGADA|CODCFO"
            };
            try
            {
               DataSet ds;
               // The DataSet obtained here is replaced by the result of ReadRecord on the next
               // step.
               service.GetDataSet(out ds);
               int testCodColigada = 1;
               string testID = "-2";

               ds = service.ReadRecord(AdapterContext.ContextItem.RMContext, new object[] { testCodColigada, testID }, null);
               DataRow row = null;

               // Reuses the stored test record when it exists and otherwise adds a new row, so
               // repeated runs write to the same key.
               if (ds.Tables["FCFO"].Rows.Count > 0)
                  row = ds.Tables["FCFO"].Rows[0];
               else
               {
                  row = ds.Tables["FCFO"].NewRow();
                  ds.Tables["FCFO"].Rows.Add(row);
               }

               // The current time makes each run's name distinct.
               string strNome = string.Format("TESTE EAI {0}", DateTime.Now);

               row["CODCOLIGADA"] = testCodColigada;
               row["CODCFO"] = testID;
               row["NOME"] = strNome;
               row["NOMEFANTASIA"] = strNome;
               row["CGCCFO"] = "111.111.111-11";
               row["PAGREC"] = 1;
               row["PESSOAFISOUJUR"] = "F";
               row["RUA"] = "RAJA";
               row["IDPAIS"] = 1;
               row["CODETD"] = "MG";
               row["CODMUNICIPIO"] = "06200";
               // RowsAffected is the count SaveRecord returns; the stored key is then read back by
               // RetornarResultadoTeste.
               itemResultado.RowsAffected = service.SaveRecord(AdapterContext.ContextItem.RMContext, ref ds, null);
               itemResultado.ValuesRM = RetornarResultadoTeste();

               itemResultado.StatusSimulations = EaiStatusDiagnosticoEnum.OBJETO_APTO;
            }
            catch
            {
               // Any exception during the read, save or query is turned into a call-error status
               // instead of propagating; the using block still disposes the data server.
               itemResultado.StatusSimulations = EaiStatusDiagnosticoEnum.ERRO_CHAMADA;
            }
            return itemResultado;
         }
      }

      private System.Collections.Generic.List<string> RetornarResultadoTeste()
      {
         System.Collections.Generic.List<string> lstResult = new System.Collections.Generic.List<string>();
         // Each VALORRM is CODCOLIGADA, a pipe and CODCFO, e.g. "1|-2". The filter is on CODCFO
         // alone, so a "-2" record in any company is listed.
         DataTable dtbResult = AdapterContext.DBS.QuerySelect(string.Empty, @"SELECT CONCAT(FCFO.CODCOLIGADA,CONCAT('|', FCFO.CODCFO)) VALORRM
                      FROM FCFO
                     WHERE CODCFO = '-2'; ");

         foreach (DataRow row in dtbResult.Rows)
            lstResult.Add(RMSConvert.ToString(row["VALORRM"]));

         return lstResult;
      }
      protected override void DoInitializeAdapter()
      {
         AdapterName = "CUSTOMERVENDOR";
         TableName = "FCFO";
         DataServerName = "FinCfoDataBR";
         CodigoSistema = "F";
         base.DoInitializeAdapter();
      }

      protected override AdapterWebServiceBase.XsltParms DoGetXsltParms()
      {
         return XsltParms.CreateXsltParms<CustomerVendor_Send_1000>("Transformacao.Send.ClienteFornecedor.CustomerVendor_Send_1000.xslt");
      }

      public override EaiInfoProtheusPar GetInfoProtheus()
      {
         EaiInfoProtheusPar info = new EaiInfoProtheusPar
         {
            InfoAdapterProtheus = new System.Collections.Generic.List<EaiInfoAdapterProtheusPar>
            {
               new EaiInfoAdapterProtheusPar { Alias = "SA1", Rotina = "MATA030" },
               new EaiInfoAdapterProtheusPar { Alias = "SA2", Rotina = "MATA020" }
            }
         };
         return info;
      }

      protected override ListInfoTableDePara DoGetInfoTableDePara()
      {
         var list = new ListInfoTableDePara();

         // FCFO
         var infoTableFCFO = new InfoTableDePara(TableName, AdapterName);
         infoTableFCFO.DescriptionName = Resources.sFinCaptionTituloClienteFornecedor;
         infoTableFCFO.ColumnsName = new ListInfoColumnDePara
         {
            new InfoColumnDePara("InternalId", "CODCOLIGADA|CODCFO", TableName)
            {
               ForeignKeyDePara = false
            }
         };
         list.Add(infoTableFCFO);

         return list;
      }

      protected override EAIPrepareMessageResult DoPrepareMessage(EAIPrepareMessageParam parms)
      {
         // Must come before the loop, which reaches paisMod and adapterUtils through SetInfoPais.
         InitializeParams();

         DataSet dataSet = (DataSet)parms.ObjOriginal;

         // Rows are adjusted in place in the caller's DataSet, so the converted values remain
         // after this method returns.
         if (dataSet.Tables.Contains(TableName))
         {
            foreach (DataRow row in dataSet.Tables[TableName].Rows)
            {
               SetInfoPais(row);
               AjustaCnpj(row);
               // These fields are overwritten for every row and end up holding the last row's
               // values.
               _codColigadaCorrente = RMSConvert.ToInt32(row["CODCOLIGADA"]);
               _codColigadaCliFor = RMSConvert.ToInt32(row["CODCOLCFO"]);
            }
         }

         //Trocar as colunas códigocoligada pela codcolcfo
         dataSet.Tables["FCFO"].Columns["CODCOLIGADA"].ColumnName = "CODCOLIGADACORRENTE";
         // CODCOLIGADA must be renamed away first, because renaming CODCOLCFO while that name
         // still exists would throw a DuplicateNameException. While the base runs, the column
         // named CODCOLIGADA carries the CODCOLCFO values, so any base use of it, such as the
         // CODCOLIGADA|CODCFO InternalId fields, sees those values.
         dataSet.Tables["FCFO"].Columns["CODCOLCFO"].ColumnName = "CODCOLIGADA";

         try
         {
            // The finally block restores the original names whether the base returns or throws,
            // again in an order that never gives two columns the same name.
            return base.DoPrepareMessage(parms);
         }
         finally
         {
            //Voltando ao normal
            dataSet.Tables["FCFO"].Columns["CODCOLIGADA"].ColumnName = "CODCOLCFO";
            dataSet.Tables["FCFO"].Columns["CODCOLIGADACORRENTE"].ColumnName = "CODCOLIGADA";
         }
      }


      private void SetInfoPais(DataRow rowMessage)
      {
         // IDPAIS is used when present and CODPAIS otherwise; a row with neither column makes the
         // indexer throw.
         string col = GetColumnPais(rowMessage);

         // A null or empty country value skips all conversion, including the delivery and payment
         // country columns.
         if (!string.IsNullOrEmpty(RMSConvert.ToString(rowMessage[col], string.Empty)))
         {
            // The classification code is read as a parameter through adapterUtils and is applied
            // to all three country columns.
            int codClassifPais = adapterUtils.GetParamClassifPais(APIWebServices, AdapterContext);
            string idPais = rowMessage[col].ToString();
            rowMessage[col] = GetCodPais(idPais, codClassifPais);

            NotifyLogInfo("CODCLASSIFICPAIS", codClassifPais);

            // A country with no code under the classification leaves the column empty and is
            // reported through NotifyLogError with the original id and the classification.
            if (string.IsNullOrEmpty(RMSConvert.ToString(rowMessage[col])))
            {
               string msg = string.Format(Resources.sFinCodPaisClassificacao, idPais, codClassifPais, "CODCLASSIFICPAIS");
               NotifyLogError(new RMSValidateException(msg), msg);
            }

            // IDPAISENTREGA is read without a column check, so rows reaching this point need that
            // column.
            if (!string.IsNullOrEmpty(RMSConvert.ToString(rowMessage["IDPAISENTREGA"], string.Empty)))
               rowMessage["IDPAISENTREGA"] = GetCodPais(RMSConvert.ToString(rowMessage["IDPAISENTREGA"]), codClassifPais);

            if (ExistColumnIdPaisPagto(rowMessage))
               rowMessage["IDPAISPAGTO"] = GetCodPais(RMSConvert.ToString(rowMessage["IDPAISPAGTO"]), codClassifPais);
         }
      }

      private string GetColumnPais(DataRow rowMessage)
      {
         if (rowMessage.Table.Columns.Contains("IDPAIS"))
            return "IDPAIS";
         else
            return "CODPAIS";
      }

      private bool ExistColumnIdPaisPagto(DataRow rowMessage)
      {
         // Only rows of a table named FCFO can have their payment country converted, and only when
         // that column exists.
         if (rowMessage.Table.TableName == "FCFO")
            return rowMessage.Table.Columns.Contains("IDPAISPAGTO");
         else
            return false;
      }

      protected string GetCodPais(string idPais, int codClassifPais)
      {
         // A null or empty id returns an empty string without calling the server; any other text
         // is converted with 0 as the RMSConvert default before the lookup.
         if (string.IsNullOrEmpty(idPais))
            return string.Empty;

         return this.paisMod.RetornaCodPais(RMSConvert.ToInt32(idPais, 0), codClassifPais);
      }

      protected void AjustaCnpj(DataRow row)
      {
         // DBNull values are left untouched; anything else is rewritten as digits only.
         if (row["CGCCFO"] != System.DBNull.Value)
            row["CGCCFO"] = SomenteNumeros(RMSConvert.ToString(row["CGCCFO"]));
      }

      private string SomenteNumeros(string texto)
      {
         texto = texto ?? string.Empty;

         string strRetorno = string.Empty;
         // Keeps only ASCII digits, e.g. "12.345/678-9" becomes "123456789"; a null input yields
         // an empty string.
         for (int i = 0; i < texto.Length; i++)
            if (texto[i] >= '0' && texto[i] <= '9')
               strRetorno += texto[i];
         return strRetorno;
      }

      /// <summary>
      /// Both start at -1 and are set from CODCOLIGADA and CODCOLCFO in DoPrepareMessage.
      /// </summary>
      int _codColigadaCorrente = -1;
      int _codColigadaCliFor = -1;
   }
}
