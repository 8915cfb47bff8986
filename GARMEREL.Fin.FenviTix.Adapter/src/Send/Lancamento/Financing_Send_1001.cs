/*
 * Prepares the FLAN rows of a DataSet for the FINANCING 1.001 send message, then hands the DataSet
 * to the inherited send flow. DoPrepareMessage works one company at a time. For each company it
 * loads the field definitions, fetches the stored integration values of the company's entries in
 * runs of consecutive IDLAN, and has PrepareItem compute each entry's net value into
 * CVALORLIQUIDO. That net is built from the stored values, the optional VALOROP1 to VALOROP8
 * amounts, four deduction fields and VALORORIGINAL. PrepareItem also appends rows to
 * FLANINTEGRACAO, rescales payable apportionment rows and sets CFLAG, CODTDO and the issue date.
 * De-para handling reaches the base only for upsert messages, while delete messages insert missing
 * non-foreign-key mappings straight into GEAIDEPARA.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.Lib;
using GARMEREL.Fin.Utils.Server;
using GARMEREL.Lib;
using GARMEREL.Lib.Server;
using GARMEREL.Fin.Parametros;
using GARMEREL.Fin.Parametros.Intf;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.Lancamento
{
    /// <summary>
    /// Registered under adapter name FINANCING, version 1.001; all message data arrives as the
    /// DataSet in parms.ObjOriginal.
    /// </summary>
    [AdapterAttr("FINANCING", "1.001")]
    public class Financing_Send_1001 : Lancamento_Send_Base
    {
        /// <summary>
        /// Read once per company and kept for the later calls of that company.
        /// </summary>
        private readonly Dictionary<int, FinValorOpcParams> _finValorOpcParams = new Dictionary<int, FinValorOpcParams>();

        /// <summary>
        /// Created in DoInitializeAdapter; DoPrepareMessage asks it whether the PARCELA adjustment
        /// applies.
        /// </summary>
        protected FinEAIAdapterUtils adapterUtils;

        private FinValorOpcParams GetFinValorOpcParams(int codColigada)
        {
            // A company's parameters are read only on its first request; nothing in this class
            // removes entries, so the values stay as first read for the life of this adapter
            // instance.
            if (!_finValorOpcParams.ContainsKey(codColigada))
                _finValorOpcParams[codColigada] = FinValorOpcParams.Read(codColigada);

            return _finValorOpcParams[codColigada];
        }

        protected override void DoInitializeAdapter()
        {
            // Set before the base initialisation runs; TableName FLAN is also the table that gets
            // the ORIGIN column in the base DoPrepareMessage.
            AdapterName = "FINANCING";
            TableName = "FLAN";
            this.adapterUtils = new FinEAIAdapterUtils();

            base.DoInitializeAdapter();
        }

        public override EaiInfoProtheusPar GetInfoProtheus()
        {
            return new EaiInfoProtheusPar
            {
                InfoAdapterProtheus = new List<EaiInfoAdapterProtheusPar>
                {
                    new EaiInfoAdapterProtheusPar
                    {
                        Alias = "SE1",
                        Rotina = "FINA055"
                    }
                }
            };
        }

        protected override AdapterWebServiceBase.XsltParms DoGetXsltParms()
        {
            // The parameters are typed with AccountReceivableDocument_Send_2000, while the
            // transform file named here belongs to this adapter.
            return AdapterWebServiceBase.XsltParms.CreateXsltParms<AccountReceivableDocument_Send_2000>(
                "Transformacao.Send.PlanoFinanciamento.Financing_Send_1001.xslt");
        }

        protected override string GetDescriptioTipoLancto()
        {
            // Lancamento_Send_Base uses this caption as the description of its FLAN de-para table;
            // the base version throws, so this override is required.
            return Properties.Resources.sFinCaptionTitulosAReceber;
        }

        /// <summary>
        /// Loads every field definition (IDCAMPO, ACAO) of the company into FLANINTEGRACAODEF, in
        /// place of the previous company's. PrepareItem looks up each ACAO there.
        /// </summary>
        private void GetValuesDefinition(DataSet dataSet, int codColigada)
        {
            // Clearing matters because PrepareItem looks up ACAO by IDCAMPO alone and takes the
            // first match, so definitions left over from an earlier company could be picked
            // instead of this one's. This query loads every ACAO, including 0.
            if (dataSet.Tables.Contains("FLANINTEGRACAODEF"))
                dataSet.Tables["FLANINTEGRACAODEF"].Clear();
            AdapterContext.DBS.QueryFill(dataSet, "FLANINTEGRACAODEF",
                @"SELECT  IDCAMPO, ACAO
            FROM    FLANINTEGRACAODEF (NOLOCK)
            WHERE   FLANINTEGRACAODEF.CODCOLIGADA = :CODCOLIGADA",
            codColigada);
        }

        /// <summary>
        /// Groups the company's IDLAN values into runs of consecutive ids, keyed by the first id of
        /// a run, with the last id as the value. GetAditionalValues then fetches each run with a
        /// single range query. Example: IDLAN 3, 4, 5, 9, 10 gives {3: 5, 9: 10}. At x = 2 the next
        /// id, 9, is not 6, so (3, 5) is added and minId becomes 9; the last row closes (9, 10). A
        /// company with no rows gives an empty list.
        /// </summary>
        public SortedList<int, int> GetSequentialId(DataTable flan, int codColigada)
        {
            //Getting sequential id from flan.
            DataView flanView = flan.DefaultView;
            // The filter and sort stay on flan.DefaultView after return. DoPrepareMessage takes
            // its company list before the first call and walks rows with flan.Select, so neither
            // is narrowed by this.
            flanView.RowFilter = string.Format("CODCOLIGADA = {0}", codColigada);
            flanView.Sort = "IDLAN";

            int minId = -1;
            int nextId = -1;

            SortedList<int, int> listIdLan = new SortedList<int, int>();
            for (int x = 0; x < flanView.Count; x++)
            {
                DataRowView row = flanView[x];
                int rowIdLan = RMSConvert.ToInt32(row["IDLAN"]);

                if (minId == -1) minId = rowIdLan;

                // On the last row nextId is the row itself, and the index test below then forces
                // the final run to close.
                if (x == (flanView.Count - 1))
                    nextId = rowIdLan;
                else
                    nextId = RMSConvert.ToInt32(flanView[x + 1]["IDLAN"]);

                if ((nextId != (rowIdLan + 1)) || x == (flanView.Count - 1))
                {
                    listIdLan.Add(minId, rowIdLan);
                    // The next run starts at the id that broke this one.
                    minId = nextId;
                }
            }
            return listIdLan;
        }

        private void GetAditionalValues(DataSet dataSet,
                                        SortedList<int, int> listIdLan,
                                        int codColigada)
        {
            // One query per run, covering ids from Key to Value inclusive, and only for
            // definitions whose ACAO is not 0. IDCAMPO comes back cast to text.
            foreach (KeyValuePair<int, int> item in listIdLan)
            {
                AdapterContext.DBS.QueryFill(dataSet, "FLANINTEGRACAO"
                                            , @"SELECT FLANINTEGRACAO.CODCOLIGADA, CAST ( FLANINTEGRACAO.IDCAMPO AS VARCHAR (255) ) AS IDCAMPO, 
                   FLANINTEGRACAO.VALOR, FLANINTEGRACAO.IDLAN, FLANINTEGRACAODEF.DESCRICAO
              FROM FLANINTEGRACAO (NOLOCK)
              JOIN FLANINTEGRACAODEF (NOLOCK) 
                ON FLANINTEGRACAODEF.IDCAMPO = FLANINTEGRACAO.IDCAMPO
               AND FLANINTEGRACAODEF.CODCOLIGADA = FLANINTEGRACAO.CODCOLIGADA
               AND FLANINTEGRACAODEF.ACAO <> 0
             WHERE FLANINTEGRACAO.IDLAN >= :IDLAN
               AND FLANINTEGRACAO.IDLAN <= :IDLANFINAL
               AND FLANINTEGRACAO.CODCOLIGADA = :CODCOLIGADA", item.Key, item.Value, codColigada);
            }
        }
       
        protected override EAIPrepareMessageResult DoPrepareMessage(EAIPrepareMessageParam parms)
        {
            DataSet dataSet = (DataSet)parms.ObjOriginal;
            DataTable flan = dataSet.Tables["FLAN"];

            // CVALORLIQUIDO and CFLAG are added only when absent; PrepareItem writes both on every
            // FLAN row it visits.
            if (!flan.Columns.Contains("CVALORLIQUIDO"))
                flan.Columns.Add("CVALORLIQUIDO", typeof(Decimal));

            if (!flan.Columns.Contains("CFLAG"))
                flan.Columns.Add("CFLAG", typeof(String));

            Boolean usesDocumentType = RMSConvert.ToBoolean(APIWebServices.GetParameter(AdapterContext.DBS, "USESDOCUMENTTYPE"));
            var isCampoParcelaTinAjustado = adapterUtils.GetCampoParcelaTinAjustado(this.APIWebServices, this.AdapterContext);

            // The distinct companies are taken before GetSequentialId filters flan.DefaultView.
            // Taken later, the view would hold only the last company filtered.
            DataTable distinctColigada = flan.DefaultView.ToTable(true, new string[] { "CODCOLIGADA" });

            foreach (DataRow rowColigada in distinctColigada.Rows)
            {
                Int32 codColigada = RMSConvert.ToInt32(rowColigada["CODCOLIGADA"]);

                // Definitions must be loaded before PrepareItem reads ACAO from them.
                // FLANINTEGRACAO is not cleared between companies, so it collects rows of all of
                // them, and PrepareItem filters it by company and IDLAN.
                GetValuesDefinition(dataSet, codColigada);
                GetAditionalValues(dataSet,
                                   GetSequentialId(flan, codColigada),
                                   codColigada);

                // Each company pass walks only the FLAN rows of that company.
                foreach (DataRow lan in flan.Select("CODCOLIGADA = " + codColigada))
                {
                    // Example: NUMERODOCUMENTO 123456789 (9 characters) sets PARCELA to 789, the
                    // three characters from index 6. The length test keeps Substring within the
                    // string.
                    if (isCampoParcelaTinAjustado && lan["NUMERODOCUMENTO"].ToString().Length > 8)
                        lan["PARCELA"] = lan["NUMERODOCUMENTO"].ToString().Substring(6, 3);

                    PrepareItem(lan,
                                dataSet.Tables["FLANINTEGRACAO"].DefaultView,
                                dataSet.Tables["FLANINTEGRACAODEF"],
                                usesDocumentType, dataSet.Tables["FLANRATCCU"]);
                }
            }

            // Runs after every company so that the rows added by PreencheValor, whose DESCRICAO
            // holds the field code, are cleaned as well.
            foreach (DataRow integracao in dataSet.Tables["FLANINTEGRACAO"].Rows)
            {
                string descricao = RMSConvert.ToString(integracao["DESCRICAO"]);

                if (!string.IsNullOrWhiteSpace(descricao))
                    integracao["DESCRICAO"] = RemoveDiacriticsFromString(descricao);
            }

            // The base adds the ORIGIN column to FLAN and continues preparation.
            return base.DoPrepareMessage(parms);
        }

        /// <summary>
        /// Adds one FLANINTEGRACAO row for an optional value and folds the value into the running
        /// net. Nothing happens when usaValor is false or the action is SemAcao, Relatorio or
        /// DiferencaAprovada. Acrescentar and Originar add the value, and Desconto and Abatimento
        /// subtract it. Any other accepted action only adds the row.
        /// </summary>
        private void PreencheValor(DataTable datatable, Int32 Coligada, Int32 IdLan, string Codigo, decimal Valor, FinAcaoValorOpEnum acao, ref decimal valorLancamento, bool usaValor)
        {
            if (usaValor && acao != FinAcaoValorOpEnum.SemAcao && acao != FinAcaoValorOpEnum.Relatorio && acao != FinAcaoValorOpEnum.DiferencaAprovada)
            {
                DataRow linhaNova = datatable.NewRow();
                linhaNova["CODCOLIGADA"] = Coligada;
                linhaNova["IDLAN"] = IdLan;
                linhaNova["IDCAMPO"] = Codigo;
                linhaNova["VALOR"] = Valor;
                linhaNova["DESCRICAO"] = Codigo; //<-- Para poder ser retirado os caracteres em ISO-8859-1.
                datatable.Rows.Add(linhaNova);

                if (acao == FinAcaoValorOpEnum.Acrescentar || acao == FinAcaoValorOpEnum.Originar)
                    valorLancamento += Valor;

                if (acao == FinAcaoValorOpEnum.Desconto || acao == FinAcaoValorOpEnum.Abatimento)
                    valorLancamento -= Valor;
            }
        }

        /// <summary>
        /// Computes one FLAN row's net value into CVALORLIQUIDO, then sets its flag, document type
        /// and issue date. Example: VALORORIGINAL 1000, a stored Acrescentar value of 50, VALOROP1
        /// of 20 with action Desconto and enabled, and VALORNOTACREDITO 100 give 50 - 20 - 100 +
        /// 1000 = 930.
        /// </summary>
        private void PrepareItem(DataRow lan, DataView integracao,
                                 DataTable defaults, bool usesDocumentType, DataTable rateioCC)
        {
            decimal valorLancamento = default(decimal);

            // The shared view's filter is replaced for every entry. Its table is reused below, and
            // the rows added there carry the same company and IDLAN.
            integracao.RowFilter = String.Format("CODCOLIGADA = {0} AND IDLAN = {1}", lan["CODCOLIGADA"], lan["IDLAN"]);

            foreach (DataRowView item in integracao)
            {
                // Takes the first definition with this IDCAMPO; if Select finds none, [0] throws.
                short acao = RMSConvert.ToInt16(
                    defaults.Select(string.Format("IDCAMPO = {0}", item["IDCAMPO"]))[0]["ACAO"]);

                Decimal? value = RMSConvert.ToDecimal(item["VALOR"]);

                // Only Acrescentar adds and Desconto subtracts; other actions are sent without
                // affecting the net.
                if (acao == (short)FinAcaoValorOpEnum.Acrescentar)
                    valorLancamento += value.Value;
                else if (acao == (short)FinAcaoValorOpEnum.Desconto)
                    valorLancamento -= RMSConvert.ToDecimal(item["VALOR"]);
            }

            int codColigada = RMSConvert.ToInt32(lan["CODCOLIGADA"]);
            int idLan = RMSConvert.ToInt32(lan["IDLAN"]);
            DataTable integracaoTable = integracao.Table;
            var valorOpParams = this.GetFinValorOpcParams(codColigada);

            // VALOROP1 to VALOROP8 use the action and the enable flag configured for the company.
            PreencheValor(integracaoTable, codColigada, idLan, "VALOROP1", RMSConvert.ToDecimal(lan["VALOROP1"]), valorOpParams.AcaoValorOp1, ref valorLancamento, valorOpParams.UsarValorOp1);
            PreencheValor(integracaoTable, codColigada, idLan, "VALOROP2", RMSConvert.ToDecimal(lan["VALOROP2"]), valorOpParams.AcaoValorOp2, ref valorLancamento, valorOpParams.UsarValorOp2);
            PreencheValor(integracaoTable, codColigada, idLan, "VALOROP3", RMSConvert.ToDecimal(lan["VALOROP3"]), valorOpParams.AcaoValorOp3, ref valorLancamento, valorOpParams.UsarValorOp3);
            PreencheValor(integracaoTable, codColigada, idLan, "VALOROP4", RMSConvert.ToDecimal(lan["VALOROP4"]), valorOpParams.AcaoValorOp4, ref valorLancamento, valorOpParams.UsarValorOp4);
            PreencheValor(integracaoTable, codColigada, idLan, "VALOROP5", RMSConvert.ToDecimal(lan["VALOROP5"]), valorOpParams.AcaoValorOp5, ref valorLancamento, valorOpParams.UsarValorOp5);
            PreencheValor(integracaoTable, codColigada, idLan, "VALOROP6", RMSConvert.ToDecimal(lan["VALOROP6"]), valorOpParams.AcaoValorOp6, ref valorLancamento, valorOpParams.UsarValorOp6);
            PreencheValor(integracaoTable, codColigada, idLan, "VALOROP7", RMSConvert.ToDecimal(lan["VALOROP7"]), valorOpParams.AcaoValorOp7, ref valorLancamento, valorOpParams.UsarValorOp7);
            PreencheValor(integracaoTable, codColigada, idLan, "VALOROP8", RMSConvert.ToDecimal(lan["VALOROP8"]), valorOpParams.AcaoValorOp8, ref valorLancamento, valorOpParams.UsarValorOp8);
            // The four deduction fields always subtract and are added only when non-zero.
            // VALORCREDITOADIANTAMENTO and VALORPERDAFINANCEIRA are read from VALORADIANTAMENTO
            // and VRPERDAFINANCEIRA.
            PreencheValor(integracaoTable, codColigada, idLan, "VALORNOTACREDITO", RMSConvert.ToDecimal(lan["VALORNOTACREDITO"]), FinAcaoValorOpEnum.Desconto, ref valorLancamento, RMSConvert.ToDecimal(lan["VALORNOTACREDITO"], 0) != 0);
            PreencheValor(integracaoTable, codColigada, idLan, "VALORCREDITOADIANTAMENTO", RMSConvert.ToDecimal(lan["VALORADIANTAMENTO"]), FinAcaoValorOpEnum.Desconto, ref valorLancamento, RMSConvert.ToDecimal(lan["VALORADIANTAMENTO"], 0) != 0);
            PreencheValor(integracaoTable, codColigada, idLan, "VALORDEVOLUCAO", RMSConvert.ToDecimal(lan["VALORDEVOLUCAO"]), FinAcaoValorOpEnum.Desconto, ref valorLancamento, RMSConvert.ToDecimal(lan["VALORDEVOLUCAO"], 0) != 0);
            PreencheValor(integracaoTable, codColigada, idLan, "VALORPERDAFINANCEIRA", RMSConvert.ToDecimal(lan["VRPERDAFINANCEIRA"]), FinAcaoValorOpEnum.Desconto, ref valorLancamento, RMSConvert.ToDecimal(lan["VRPERDAFINANCEIRA"], 0) != 0);

            // The original value is added last, so every adjustment above applies on top of it.
            valorLancamento += RMSConvert.ToDecimal(lan["VALORORIGINAL"]);

            lan["CVALORLIQUIDO"] = valorLancamento;

            // Must follow the net calculation, since the apportionment is rescaled from the final
            // value.
            RefazerRateioCCustoLancamentoPagarComValorLiquido(lan, valorLancamento);

            // Se usa TdoFlag 2011;
            if (RMSConvert.ToBoolean(lan["TIPODOCUMENTOISPREVISAO"]))
                lan["CFLAG"] = "0";
            else
                lan["CFLAG"] = "1";

            // Se usa TdoId 2011
            if (!usesDocumentType)
            {
                // CODTDO is derived from CFLAG only when document types are not in use: PR when
                // CFLAG is 0 (TIPODOCUMENTOISPREVISAO true), NF otherwise.
                if (RMSConvert.ToString(lan["CFLAG"]) == "0")
                    lan["CODTDO"] = "PR";
                else
                    lan["CODTDO"] = "NF";
            }

            //GARMEREL tinha um bloqueio que no pago nao verificava esse bloqueio
            //Pagar so bloqueava quando era uma nfe que vinha do suprimentos, acredito que antigamente era esta a regra que usavam para preencher o documento.
            //Pagar realmente devia ter o bloqueio, a nfe s pode ter emisso e entrada no mesmo dia ou entrada maior que emisso.
            //Mas pra facilitar a integrao de bordero por protheus deixei passar e altero aqui.

            if (RMSConvert.ToDateTime(lan["DATAEMISSAO"]) > RMSConvert.ToDateTime(lan["DATAVENCIMENTO"]))
                lan["DATAEMISSAO"] = lan["DATAVENCIMENTO"];
        }

        /// <summary>
        /// Only for entries whose PAGREC is Pagar, each child row of Relation1 gets its PERCENTUAL
        /// share of the net. Example: a net of 930 and PERCENTUAL 40 give VALOR 372. Other entries
        /// keep their apportionment values.
        /// </summary>
        private void RefazerRateioCCustoLancamentoPagarComValorLiquido(DataRow lan, decimal valorLancamento)
        {
            FinReceberPagarEnum recpag = RMSEnum<FinReceberPagarEnum>.Enum(RMSConvert.ToString(lan["PAGREC"]));
            if (recpag == FinReceberPagarEnum.Pagar)
            {
                var rows = lan.GetChildRows("Relation1");
                for (int i = 0; i < rows.Length; i++)
                {
                    rows[i]["VALOR"] = (valorLancamento * RMSConvert.ToDecimal(rows[i]["PERCENTUAL"]) / 100);
                }
            }
        }

        protected override void DoInitializeDBDePara(EAIInitializeDeParaParams parms)
        {
            // The base initialisation runs only for upsert; other event types initialise nothing.
            EventTypeEnum msgEventType = AdapterContext.ContextItem.Message.EventType;
            if (msgEventType == EventTypeEnum.upsert)
                base.DoInitializeDBDePara(parms);
        }

        /// <summary>
        /// Upsert goes to the base. Delete inserts into GEAIDEPARA every non-foreign-key mapping
        /// not already stored for the same table, fields, value, transaction and app. Other event
        /// types do nothing.
        /// </summary>
        protected override void DoUpdateDBDePara(EAIUpdateDBDeParaSendParams parms)
        {
            int idApp = AdapterContext.ContextItem.CurrentRoute.IdApp;
            EventTypeEnum msgEventType = AdapterContext.ContextItem.Message.EventType;
            string codUsuario = AdapterContext.ContextItem.RMContext.CodUsuario;
            string transaction = AdapterContext.ContextItem.CurrentRoute.TransactionApp.Transaction.TransactionName.ToUpper();

            if (msgEventType == EventTypeEnum.upsert)
                base.DoUpdateDBDePara(parms);
            else if (msgEventType == EventTypeEnum.Delete)
            {
                try
                {
                    using (IRMSAutoInc rmsAutoInc = RMSAutoInc.CreateRMSAutoInc(this.AdapterContext.DBS))
                    {
                        foreach (EAIMsgDeParaItem item in parms.DeParas)
                        {
                            // An item without its own transaction name falls back to the current
                            // route's name, upper-cased.
                            string actualTransaction = string.IsNullOrWhiteSpace(item.TransactionName) ? transaction : item.TransactionName;
                            //Por enquanto somente pegamos os dePara sem chave estrangeira no dePara.
                            if (!item.ForeignKeyDePara)
                            {
                                bool existRow = AdapterContext.DBS.QueryFind(
                                       @"SELECT 1 FROM GEAIDEPARA WHERE TABELARM = :1 AND CAMPOSRM = :2 AND VALORRM = :3 AND TRANSACAO = :4 AND IDAPP = :5",
                                       item.TabelaRM, item.CamposRm, item.ValorRM, actualTransaction, idApp);

                                if (!existRow)
                                {
                                    // Each new row takes its ID from the IDEAIDEPARA
                                    // auto-increment counter; the counter object is disposed when
                                    // the loop ends.
                                    int idEaiDePara = rmsAutoInc.GetNewValue("G", 1, "IDEAIDEPARA", null, null);
                                    // The current user is stored as both creator and modifier,
                                    // $DATE fills both timestamps, and table and field names are
                                    // stored upper-cased.
                                    AdapterContext.DBS.QueryExec(
                                        @"INSERT INTO GEAIDEPARA (
                      ID, TABELARM, CAMPOSRM, VALORRM, VALOREXTERNO, 
                      IDAPP, TRANSACAO, GLOBALID, 
                      RECCREATEDBY, RECCREATEDON, RECMODIFIEDBY, RECMODIFIEDON)
                    VALUES (
                      :ID, :TABELARM, :CAMPOSRM, :VALORRM, :VALOREXTERNO, 
                      :IDAPP, :TRANSACAO, :GLOBALID, 
                      :RECCREATEDBY, $DATE, :RECMODIFIEDBY, $DATE)",
                                        idEaiDePara, item.TabelaRM.ToUpper(), item.CamposRm.ToUpper(),
                                        item.ValorRM, item.ValorExterno, idApp, actualTransaction, item.GlobalId, codUsuario, codUsuario);
                                }
                            }

                        }//foreach
                    }//using
                }
                catch (Exception ex)
                {
                    // Any failure from the lookup, the counter or the insert is rethrown through
                    // RMSException with the resource message followed by the original message.
                    string message = Properties.Resources.SFinEaiErrorDeParaInclusao + Environment.NewLine + ex.Message;
                    RMSException.Throw(message);
                }
            }
        }

        protected override void DoDeleteInitializedDBDePara(EAIInitializeDeParaParams parms)
        {
            EventTypeEnum msgEventType = AdapterContext.ContextItem.Message.EventType;
            if (msgEventType == EventTypeEnum.upsert)
                base.DoDeleteInitializedDBDePara(parms);
        }
    }
}
