/*
 * Cancels accounts-payable settlements named by incoming reversal messages and returns links for
 * their identifiers. DoExecute gathers every FLANBAIXA row into one cancellation process and
 * queues a delete link per row before that process runs. An error status throws. Otherwise the
 * base execution runs and the queued links are added to its result, with the message marked as a
 * delete.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.Lan;
using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Lib;
using GARMEREL.Lib.Server;
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;

namespace GARMEREL.Fin.FenviTix.Adapter.Receive
{
    [AdapterAttr("REVERSALOFACCOUNTPAYABLEDOCUMENTDISCHARGE", "2.000")]
    public partial class ReversalOfAccountPayableDocumentDischarge_Receive_2000 : FinEAIAdapterReceiveBase
    {
        /// <summary>
        /// TableName FLANBAIXA is both the table DoExecute reads rows from and the table the
        /// InternalId mapping refers to.
        /// </summary>
        protected override void DoInitializeDataServer()
        {
            AdapterName = "REVERSALOFACCOUNTPAYABLEDOCUMENTDISCHARGE";
            TableName = "FLANBAIXA";
            DataserverName = "FinEAIProcData";
            CodigoSistema = "F";
        }

        protected override string GetXsltFileName()
        {
            return "Transformacao.Receive.BaixaAPagar.ReversalOfAccountPayableDocumentDischarge_Receive_2000.xslt";
        }

        protected override void DoBeginPrepareDataset(ref EAIPrepareDataServerResult parms)
        {
            base.DoBeginPrepareDataset(ref parms);
        }

        /// <summary>
        /// Appends a single FLANBAIXA mapping. It ties the external InternalId to the three-part
        /// settlement key and marks that internal id as mandatory.
        /// </summary>
        protected override ListInfoTableDePara DoGetInfoTableDePara()
        {
            ListInfoTableDePara retorno = base.DoGetInfoTableDePara();

            #region 1.0
            //FLANBAIXA
            InfoTableDePara infoTableFlanBaixa = new InfoTableDePara(TableName, AdapterName);
            infoTableFlanBaixa.ColumnsName.Add(new InfoColumnDePara("InternalId", "CODCOLIGADA|IDLAN|IDBAIXA", TableName) { ForeignKeyDePara = true, FieldsForeignKey = "CODCOLIGADA|IDLAN|IDBAIXA", ColumnCaptionCode = "IDBAIXA", ColumnCaption = Resources.sFinColumnCaptionBaixa, InternalIdForeignKeyObrigatorio = true });
            retorno.Add(infoTableFlanBaixa);
            #endregion

            return retorno;
        }

        /// <summary>
        /// Holds the delete links queued per row. They are copied into the response after the base
        /// execution.
        /// </summary>
        protected List<EAIMsgDeParaItem> lstDeParaItem = new List<EAIMsgDeParaItem>();
        /// <summary>
        /// Unlike the discharge adapter, this one uses a single process for all rows and executes
        /// it once. Either the whole batch goes through, or the thrown error skips the base
        /// execution and the links.
        /// </summary>
        protected override EAIExecDataServerResult DoExecute(EAIExecDataServerParams parms)
        {
            if (parms.DataSet.Tables[TableName]?.Rows.Count > 0)
            {
                using (RMSProcess procBaixa = RMSBroker.CreateServer<RMSProcess>("FinLanBaixaCancelamentoData"))
                {
                    procBaixa.DBS = AdapterContext.DBS;
                    RMSParamsProc procBaixaParams = procBaixa.ReadParams();
                    FinLanCancelamentoBaixaParamsProc procBaixaParamsCancelamento = procBaixaParams as FinLanCancelamentoBaixaParamsProc;

                    try
                    {
                        // The current user is written to both Usuario and CodUsuario, and the
                        // system code is fixed to "F".
                        procBaixaParamsCancelamento.Usuario = AdapterContext.ContextItem.RMContext.CodUsuario;
                        procBaixaParamsCancelamento.CodUsuario = AdapterContext.ContextItem.RMContext.CodUsuario;
                        procBaixaParamsCancelamento.CodSistema = "F";

                        foreach (DataRow row in parms.DataSet.Tables[TableName].Rows)
                        {
                            int codColigada = RMSConvert.ToInt32(row["CODCOLIGADA"]);
                            int idLan = RMSConvert.ToInt32(row["IDLAN"]);
                            int idBaixa = RMSConvert.ToInt32(row["IDBAIXA"]);
                            DateTime date = RMSConvert.ToDateTime(row["DataCancelamento"]);
                            // DataCancelamento is a single value on the shared parameters, so each
                            // row overwrites it. The last row's date is the one in effect when
                            // Execute runs.
                            procBaixaParamsCancelamento.DataCancelamento = date;

                            FinLanBaixaPKPar itemBaixa = new FinLanBaixaPKPar();
                            itemBaixa.CodColigada = codColigada;
                            itemBaixa.IdLan = idLan;
                            itemBaixa.IdBaixa = idBaixa;
                            procBaixaParamsCancelamento.ListIdlanIdBaixa.Add(itemBaixa);

                            // The delete link is queued before Execute. If the process then fails,
                            // the exception prevents the queued links from reaching a response.
                            DeleteRegitroDePara(codColigada, idLan, idBaixa, RMSConvert.ToString(row["InternalId"]));
                        }

                        // Execute runs once, after every row's key has been added to
                        // ListIdlanIdBaixa.
                        procBaixa.Execute(ref procBaixaParams);
                        if (procBaixa.Status == RMSProcessStatus.Error) throw new RMSApplicationException(procBaixa.StatusMessage);
                    }
                    finally
                    {
                        procBaixaParams = null;
                        procBaixaParamsCancelamento = null;
                    }
                }
            }

            EAIExecDataServerResult response = base.DoExecute(parms);
            foreach (EAIMsgDeParaItem item in lstDeParaItem)
            {
                response.DeParas.Add(item);
            }
            return response;
        }

        /// <summary>
        /// Builds the local key in the same "company|entry|settlement" form the discharge adapter
        /// created, for example "1|250|3". This lets the link made at discharge be matched for
        /// removal.
        /// </summary>
        private void DeleteRegitroDePara(int codColigada, int idLan, int idBaixa, string valorExterno)
        {
            string valorRm = string.Format("{0}|{1}|{2}", codColigada, idLan, idBaixa);

            AddlistDePara(valorRm, valorExterno);
        }

        /// <summary>
        /// Uses the same table, columns and adapter name as the discharge link. Adding any link
        /// marks the message's event type as Delete.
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
            AdapterContext.ContextItem.Message.EventType = EventTypeEnum.Delete;
        }

        /// <summary>
        /// Accepts every sharing mode, skipping the base check and its message.
        /// </summary>
        public override EAIValidatedSharedModeResult ValidateLevelCompanyBranch(EAIValidatedSharedModeParams parms, EAIValidatedSharedModeResult result, SharingModeEnum sharedModeEmpresa, SharingModeEnum sharedModeFilial)
        {
            result.Validated = true;
            return result;
        }

        /// <summary>
        /// Reports the same Protheus alias and routine pair as the discharge adapter.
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
