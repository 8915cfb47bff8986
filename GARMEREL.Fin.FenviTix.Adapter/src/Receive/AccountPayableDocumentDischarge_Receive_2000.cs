/*
 * Settles accounts-payable entries from incoming discharge messages and records how each new
 * settlement maps to the sender's identifier. DoGetInfoTableDePara declares how the message's
 * identifiers map to local keys. DoExecute then handles each FLAN row in turn: it resolves a cash
 * code through GetCodCaixa and a payment-method parameter, runs the settlement process, and finds
 * the settlement it produced. It queues a FLANBAIXA link in lstDeParaItem for that settlement. The
 * base execution runs only after every row has succeeded. The queued links are then appended to
 * its result, and the message event type is switched to upsert.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.Lan;
using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Lib;
using GARMEREL.Lib.Server;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;

namespace GARMEREL.Fin.FenviTix.Adapter.Receive
{
    [AdapterAttr("ACCOUNTPAYABLEDOCUMENTDISCHARGE", "2.000")]
    public partial class AccountPayableDocumentDischarge_Receive_2000 : FinEAIAdapterReceiveBase
    {
        /// <summary>
        /// Sets the identity this adapter works under. TableName FLAN is the table DoExecute reads
        /// rows from and that the FLAN mapping is built for. DataserverName names the
        /// FinEAIProcData data server.
        /// </summary>
        protected override void DoInitializeDataServer()
        {
            AdapterName = "ACCOUNTPAYABLEDOCUMENTDISCHARGE";
            TableName = "FLAN";
            DataserverName = "FinEAIProcData";
            CodigoSistema = "F";
        }

        /// <summary>
        /// Names the embedded XSLT resource used to transform the incoming message for this adapter
        /// and version.
        /// </summary>
        protected override string GetXsltFileName()
        {
            return "Transformacao.Receive.BaixaAPagar.AccountPayableDocumentDischarge_Receive_2000.xslt";
        }

        protected override void DoBeginPrepareDataset(ref EAIPrepareDataServerResult parms)
        {
            base.DoBeginPrepareDataset(ref parms);
        }

        /// <summary>
        /// Starts from the base mappings and appends one FLAN entry. In it, each external field is
        /// paired with the pipe-joined local key columns and the table it refers to. The document,
        /// bank and currency references are flagged as foreign keys with a mandatory internal id.
        /// The company reference is not flagged that way.
        /// </summary>
        protected override ListInfoTableDePara DoGetInfoTableDePara()
        {
            ListInfoTableDePara retorno = base.DoGetInfoTableDePara();

            #region FLAN
            InfoTableDePara infoTableFlan = new InfoTableDePara(TableName, AdapterName);
            infoTableFlan.ColumnsName.Add(new InfoColumnDePara("CompanyInternalId", "CODCOLIGADA", "GFILIAL") { ForeignKeyDePara = false, FieldsForeignKey = "CODCOLIGADA", ColumnCaptionCode = "CodColigada", ColumnCaption = Resources.sFinColumnCaptionCodColigada });
            infoTableFlan.ColumnsName.Add(new InfoColumnDePara("InternalId", "CODCOLIGADA|IDLAN|IDBAIXA", "FLANBAIXA") { ColumnCaptionCode = "IdBaixa", ColumnCaption = Resources.sFinColumnCaptionBaixa });
            infoTableFlan.ColumnsName.Add(new InfoColumnDePara("AccountPayableDocumentInternalId", "CODCOLIGADA|IDLAN", TableName) { ForeignKeyDePara = true, FieldsForeignKey = "CODCOLIGADA|IDLAN", ColumnCaptionCode = "IdLan", ColumnCaption = Resources.sFinColumnCaptionLacamento, InternalIdForeignKeyObrigatorio = true });
            infoTableFlan.ColumnsName.Add(new InfoColumnDePara("BankInternalId", "CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA", "FCONTA") { ForeignKeyDePara = true, FieldsForeignKey = "CODCOLCONTA|NUMBANCO|NUMAGENCIA|NROCONTA", ColumnCaptionCode = "NUMBANCO", ColumnCaption = Resources.sFinCaptionContaBancaria, InternalIdForeignKeyObrigatorio = true });
            infoTableFlan.ColumnsName.Add(new InfoColumnDePara("CurrencyInternalId", "CODMOEDA", "GMoeda") { ForeignKeyDePara = true, FieldsForeignKey = "CODMOEDA", ConsistirForeignKeyDePara = true, InternalIdForeignKeyObrigatorio = true, ColumnCaptionCode = Resources.SFinCotacao, ColumnCaption = Resources.SFinCotacaoMoeda });
            retorno.Add(infoTableFlan);
            #endregion

            return retorno;
        }

        /// <summary>
        /// Passes 0 along with the CODMEIOPAGAMENTO parameter name to APIDataServer.GetParameter
        /// and casts the result to int. It is called once per row.
        /// </summary>
        private int GetMeioPagamento()
        {
            return (int)APIDataServer.GetParameter(AdapterContext.DBS, "CODMEIOPAGAMENTO", 0);
        }

        /// <summary>
        /// Collects the identifier links created during DoExecute. They are copied into the
        /// response only after the base execution returns.
        /// </summary>
        protected List<EAIMsgDeParaItem> lstDeParaItem = new List<EAIMsgDeParaItem>();
        /// <summary>
        /// Each row gets its own settlement process server, built, executed and disposed before the
        /// next row starts. An error on any row throws out of the loop. Rows already settled stay
        /// settled, but no link is returned for them because the base execution and the copy of
        /// links below are never reached.
        /// </summary>
        protected override EAIExecDataServerResult DoExecute(EAIExecDataServerParams parms)
        {
            if (parms.DataSet.Tables[TableName]?.Rows.Count > 0)
            {
                foreach (DataRow row in parms.DataSet.Tables[TableName].Rows)
                {
                    using (RMSProcess procBaixa = RMSBroker.CreateServer<RMSProcess>("FinLanBaixaTBCData"))
                    {
                        int codColigada = RMSConvert.ToInt32(row["CODCOLIGADA"]);
                        int idLan = RMSConvert.ToInt32(row["IDLAN"]);
                        procBaixa.DBS = AdapterContext.DBS;
                        RMSParamsProc procBaixaParams = procBaixa.ReadParams();
                        // ReadParams must return a FinLanBaixaTBCParamsProc. Otherwise the as-cast
                        // yields null and the first assignment in the try block throws.
                        FinLanBaixaTBCParamsProc procBaixaParamsTbc = procBaixaParams as FinLanBaixaTBCParamsProc;

                        try
                        {
                            procBaixaParamsTbc.IsMsgUnicaProtheusEai2 = true;
                            procBaixaParamsTbc.CodColigada = codColigada;
                            procBaixaParamsTbc.CodUsuario = AdapterContext.ContextItem.RMContext.CodUsuario;
                            procBaixaParamsTbc.CodMoeda = RMSConvert.ToString(row["CODMOEDA"]);
                            procBaixaParamsTbc.DataBaixa = RMSConvert.ToDateTime(row["DATABAIXA"]);

                            // A single payment is built for the row. It carries one payment method
                            // whose cash account and company are both the row's company, and it
                            // lists only this row's IDLAN.
                            FinPagamentoBaixaTBCParamsProc pagto = new FinPagamentoBaixaTBCParamsProc();
                            // The payment method code from the row decides in GetCodCaixa whether
                            // a bank lookup is made at all.
                            var paymentMethod = RMSConvert.ToString(row["PAYMENTMETHOD"]);
                            var codCxaInternalId = RMSConvert.ToString(row["BankInternalId"]);
                            var codCxa = GetCodCaixa(row, codColigada, codCxaInternalId, paymentMethod);
                            pagto.MeioPagamento = new FinMeioPagtoBaixaTBCParamsProc();
                            pagto.MeioPagamento.CodColCxa = codColigada;
                            pagto.MeioPagamento.CodCxa = codCxa;
                            pagto.MeioPagamento.CodColigada = codColigada;
                            pagto.MeioPagamento.IdFormaPagto = GetMeioPagamento();
                            pagto.MeioPagamento.Valor = RMSConvert.ToDecimal(row["VALORBAIXADO"]);
                            pagto.ListIdLan.Add(idLan);
                            procBaixaParamsTbc.Pagamentos.Add(pagto);

                            // Discount, interest and fine travel separately from the settled
                            // amount. They are keyed by the same company and IDLAN as the payment.
                            FinValoresAlteracaoTBCParamsProc valAlteracao = new FinValoresAlteracaoTBCParamsProc();
                            valAlteracao.CodColigada = codColigada;
                            valAlteracao.IdLan = idLan;
                            valAlteracao.ValorDesconto = RMSConvert.ToDecimal(row["VALORDESCONTO"]);
                            valAlteracao.ValorJuros = RMSConvert.ToDecimal(row["VALORJUROS"]);
                            valAlteracao.ValorMulta = RMSConvert.ToDecimal(row["VALORMULTA"]);
                            procBaixaParamsTbc.ValoresAlteracao.Add(valAlteracao);

                            procBaixa.Execute(ref procBaixaParams);
                            // A process error is turned into an exception so the message fails
                            // instead of linking the row to another settlement.
                            if (procBaixa.Status == RMSProcessStatus.Error) throw new RMSApplicationException(procBaixa.StatusMessage);

                            // Runs only after a successful Execute; otherwise no link is queued
                            // for that row.
                            AtualizaRegitroDePara(codColigada, idLan, pagto, RMSConvert.ToString(row["InternalId"]));
                        }
                        finally
                        {
                            procBaixaParams = null;
                            procBaixaParamsTbc = null;
                        }
                    }
                }
            }

            // Runs the base execution only after all rows were settled. The base result then
            // receives every queued link, in row order.
            EAIExecDataServerResult response = base.DoExecute(parms);
            foreach (EAIMsgDeParaItem item in lstDeParaItem)
            {
                response.DeParas.Add(item);
            }
            return response;
        }

        /// <summary>
        /// Returns the fixed code when the payment method is CMP or CEC, or when no bank internal
        /// id came in. Otherwise it looks up FCXA by the row's company, bank, agency and account
        /// number and takes CODCXA from the first match. No match throws an error that names the
        /// bank internal id. For example, method "DIN" with a non-empty id triggers the lookup.
        /// </summary>
        private string GetCodCaixa(DataRow row, int codColigada, string codCxaInternalId, string codOperacao)
        {
            string codCaixa = string.Empty;
            if (!(codOperacao == "CMP" || codOperacao == "CEC") && !string.IsNullOrEmpty(codCxaInternalId))
            {
                var numBanco = RMSConvert.ToString(row["NUMBANCO"]);
                var numAgencia = RMSConvert.ToString(row["NUMAGENCIA"]);
                var nroConta = RMSConvert.ToString(row["NROCONTA"]);

                using (var dsParams = AdapterContext.DBS.QuerySelect("FCXA",
                    @"SELECT CODCXA 
                      FROM FCXA (NOLOCK) 
                     WHERE CODCOLIGADA = :1 
                       AND NUMBANCO = :2 
                       AND NUMAGENCIA = :3
                       AND NROCONTA = :4", new object[] { codColigada, numBanco, numAgencia, nroConta }))
                {
                    if (dsParams.Rows.Count > 0)
                    {
                        codCaixa = RMSConvert.ToString(dsParams.Rows[0]["CODCXA"]);
                    }
                    else
                    {
                        throw new RMSApplicationException(string.Format(Resources.SFinValidContaCaixa, codCxaInternalId));
                    }
                }
            }
            else
            {
                codCaixa = "DEFCOMP001";
            }

            return codCaixa;
        }

        /// <summary>
        /// Finds the settlement just created by taking the highest IDBAIXA on FLANBAIXA for this
        /// company and IDLAN. The match also requires a VALORBAIXA equal to the paid amount and
        /// STATUS 0. If two open settlements share that amount, the newest one is chosen. For
        /// company 1, entry 250 and settlement 3, the local key becomes "1|250|3".
        /// </summary>
        private void AtualizaRegitroDePara(int codColigada, int idLan, FinPagamentoBaixaTBCParamsProc pagamento, string valorExterno)
        {
            int idBaixa = RMSConvert.ToInt32(AdapterContext.DBS.QueryValue(0,
                         @"SELECT MAX(IDBAIXA) 
                             FROM FLANBAIXA (NOLOCK)
                            WHERE IDLAN = :IDLAN
                              AND CODCOLIGADA = :CODCOLIGADA
                              AND VALORBAIXA = :VALORBAIXA
                              AND STATUS = :STATUS ", new object[] { idLan, codColigada, pagamento.MeioPagamento.Valor, 0 }));

            string valorRM = $"{codColigada}|{idLan}|{idBaixa}";
            string valorExt = valorExterno;

            AddlistDePara(valorRM, valorExt);
        }

        /// <summary>
        /// Each link targets the FLANBAIXA key columns CODCOLIGADA|IDLAN|IDBAIXA under this
        /// adapter's name. Adding any link marks the whole message as an upsert.
        /// </summary>
        private void AddlistDePara(string valorRM, string ValorExterno)
        {
            EAIMsgDeParaItem paraItem = new EAIMsgDeParaItem();

            paraItem.TabelaRM = "FLANBAIXA";
            paraItem.CamposRm = "CODCOLIGADA|IDLAN|IDBAIXA";
            paraItem.ValorExterno = ValorExterno;
            paraItem.ValorRM = valorRM;
            paraItem.TransactionName = AdapterName;

            lstDeParaItem.Add(paraItem);
            AdapterContext.ContextItem.Message.EventType = EventTypeEnum.upsert;
        }

        /// <summary>
        /// Replaces the base check with unconditional acceptance, so no sharing-mode message is
        /// ever set for this adapter.
        /// </summary>
        public override EAIValidatedSharedModeResult ValidateLevelCompanyBranch(EAIValidatedSharedModeParams parms, EAIValidatedSharedModeResult result, SharingModeEnum sharedModeEmpresa, SharingModeEnum sharedModeFilial)
        {
            result.Validated = true;
            return result;
        }

        /// <summary>
        /// Reports one Protheus alias and routine pair for this adapter.
        /// </summary>
        public override EaiInfoProtheusPar GetInfoProtheus()
        {
            return new EaiInfoProtheusPar()
            {
                InfoAdapterProtheus = new List<EaiInfoAdapterProtheusPar>()
                {
                    new EaiInfoAdapterProtheusPar
                    {
                        Alias = "SE5",
                        Rotina = "FINA080"
                    }
                }
            };
        }
    }
}
