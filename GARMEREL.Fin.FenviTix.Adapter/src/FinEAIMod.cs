using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.Facade;
using GARMEREL.Fin.Lib;
using GARMEREL.Fin.FenviTix.Adapter.Send.Baixa.BaixaAReceber;
using GARMEREL.Imb.Reajuste.Intf;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using GARMEREL.Lib.Server;
using System.Linq;

namespace GARMEREL.Fin.FenviTix.Adapter
{
    /// <summary>
    /// Classe module para o adapter EAI dos triggers FIN.
    /// Padrão o padrão de nome é a concatenação dos dois módulos.
    /// EX: FINEAIMOD + CPGD = FINEAIMODCPGD
    /// </summary>
    public class FinEAIMod : RMSModule
    {
        #region EAI Verifica se tem algo para enviar  

        /// <summary>
        ///  Verifica se existe entidade config para enviar
        /// </summary>
        public bool ExistEntityEAI20ToSendActive(String transactionId)
        {
            // A fresh trigger module is created and disposed on every call, so nothing about the
            // configured entities is cached here.
            using (FinTriggerBase trigger = CreateModule<FinTriggerBase>())
            {
                return trigger.ExistEntityEAI20SendActive(transactionId);
            }
        }

        /// <summary>
        /// Verifica se existe entidade de cliente e fornecedor configurada para enviar
        /// </summary>
        public bool ExistEntityFcfoEAI20ToSendActive()
        {
            return ExistEntityEAI20ToSendActive("CUSTOMERVENDOR");
        }

        /// <summary>
        /// Cache for the TIN check; null means not yet queried. It lives for the lifetime of this
        /// module instance, so a configuration change made afterwards is not seen by the same
        /// instance.
        /// </summary>
        private bool? _IsIntegrationEAI2TINProtheusActive = null;

        /// <summary>
        /// Retorna se a transação TIN está destinada ao Protheus
        /// </summary>
        /// <returns>Retorna 'true' se a transação TIN está destinada ao Protheus e 'false' se ela não está destinada ao Protheus</returns>
        public bool IsIntegrationEAI2TINProtheusActive()
        {
            // The facade is queried only on the first call; later calls return the cached answer.
            if (!_IsIntegrationEAI2TINProtheusActive.HasValue)
            {
                using (FinMensageriaUnicaFacade finMensageriaUnicaFacade = CreateFacade<FinMensageriaUnicaFacade>())
                {
                    _IsIntegrationEAI2TINProtheusActive = finMensageriaUnicaFacade.HasIntegracaoTINProtheusEAI2Ativa();
                }
            }
            // The field always has a value here, so the conversion just unwraps it.
            return Convert.ToBoolean(_IsIntegrationEAI2TINProtheusActive);
        }

        public bool HasIntegracaoSIGAMNTxRMEAI2Ativa()
        {
            // Unlike the cached checks above, this answer is not cached, so every call queries again.
            using (FinMensageriaUnicaFacade mensageriaUnicaFacade = CreateFacade<FinMensageriaUnicaFacade>())
                return mensageriaUnicaFacade.HasIntegracaoSIGAMNTxRMEAI2Ativa();
        }

        public bool HasIntegracaoEAI2Ativa()
        {
            using (FinMensageriaUnicaFacade mensageriaUnicaFacade = CreateFacade<FinMensageriaUnicaFacade>())
                return mensageriaUnicaFacade.HasIntegracaoEAI2Ativa();
        }

        /// <summary>
        /// Same per-instance cache pattern as the TIN flag: null means not yet queried.
        /// </summary>
        private bool? _IsIntegracaoEduBackOfficeProtheusEAI2Ativa = null;

        /// <summary>
        /// Retorna se a integração BackOffice do Educacional com o Protheus está ativa
        /// </summary>
        /// <returns>Retorna 'true' se a integração está ativa e 'false' se ela não está ativa</returns>
        public bool IsIntegracaoEduBackOfficeProtheusEAI2Ativa()
        {
            if (!_IsIntegracaoEduBackOfficeProtheusEAI2Ativa.HasValue)
            {
                using (FinMensageriaUnicaFacade finMensageriaUnicaFacade = CreateFacade<FinMensageriaUnicaFacade>())
                {
                    _IsIntegracaoEduBackOfficeProtheusEAI2Ativa = finMensageriaUnicaFacade.HasIntegracaoEduBackOfficeProtheusEAI2Ativa();
                }
            }
            return Convert.ToBoolean(_IsIntegracaoEduBackOfficeProtheusEAI2Ativa);
        }


        #endregion

        #region Eai Regras EAI propriedades campos 

        /// <summary>
        /// Regras para exibir propriedades da ftras.
        /// </summary>
        public bool EntityFcfoActiveEAI20()
        {
            // Any enabled mode, including Forced, counts as active; only a missing configuration
            // returns false.
            return GetEnabledModeEntity("CUSTOMERVENDOR").HasValue;
        }

        /// <summary>
        /// Retorna as propriedades de ativação basedo nas configurações de GFI.
        /// </summary>
        /// <returns></returns>
        public ResultPropsFcfo GetPropsFcfo()
        {
            // A null mode means the customer/vendor entity is not configured for sending.
            EnabledModeEnum? enabledMode = this.GetEnabledModeEntity("CUSTOMERVENDOR");

            //Se a mensagem esta sendo enviada como mensagem repetida então a propriedade ficará como readonly.
            bool readOnlyCodExterno = enabledMode == null || enabledMode == EnabledModeEnum.Forced;
            // The store code and branch code follow the same read-only rule as the external code,
            // so all three lock together.
            bool readOnlyCodLoja = readOnlyCodExterno;
            bool readOnlyCodFilial = readOnlyCodExterno;

            SharingModeEnum? shareModeFilial = this.GetShareModeFilial("CUSTOMERVENDOR", this.DBS);
            // The branch code is shown, and also required, only when branch sharing is Own; a null
            // sharing mode hides it.
            bool visibleCodFilial = shareModeFilial != null && shareModeFilial == SharingModeEnum.Exclusive;
            bool requiredCodFilial = visibleCodFilial;
            bool codExternoIgualCodCfo = false;
            try
            {
                // Any failure reading or converting the parameter is swallowed, so the flag falls
                // back to false. The parameter is always read for company 0.
                codExternoIgualCodCfo = GARMEREL.Lib.RMSConvert.ToBoolean(this.GetParameter(this.DBS, "CODEXTERNOIGUALOCFO", 0), false);
            }
            catch { }

            return new ResultPropsFcfo
            {
                ReadOnlyCodExterno = readOnlyCodExterno,
                ReadOnlyCodLoja = readOnlyCodLoja,
                ReadOnlyCodFilial = readOnlyCodFilial,
                VisibleCodFilial = visibleCodFilial,
                RequiredCodFilial = requiredCodFilial,
                CodExternoIgualCodCfo = codExternoIgualCodCfo
            };
        }

        #endregion

        #region Eai Modo enturação de entidade

        /// <summary>
        /// Método para retornar o modo de ativação da entidade.
        /// </summary>
        private EnabledModeEnum? GetEnabledModeEntity(string transactionName)
        {
            using (FinTriggerBase trigger = CreateModule<FinTriggerBase>())
            {
                return trigger.GetEnabledModeEntity(transactionName);
            }
        }

        /// <summary>
        /// Retorna o modo de compartilhamento de filial da transação.
        /// </summary>
        public SharingModeEnum? GetShareModeFilial(string transactionName, IDbServices dbs)
        {
            using (FinTriggerBase trigger = CreateModule<FinTriggerBase>())
            {
                return trigger.GetShareModeFilial(transactionName, dbs);
            }
        }
        #endregion

        #region Eai Send Messagem 

        /// <summary>
        /// The trigger is not disposed here. A codFilial of -1 is the default passed on when the
        /// caller gives no branch.
        /// </summary>
        public void SendCurrency(DataRow drMoeda, IDbServices DBS, string codUsuario, int codColigada, int codFilial = -1)
        {
            FinCurrencyTrigger trigger = CreateModule<FinCurrencyTrigger>();
            trigger.SendCurrency(drMoeda, DBS, codUsuario, codColigada, codFilial);
        }

        /// <summary>
        /// Envio do trigger de Cliente Fornecedor para integração de fato na FCFO por padrão, 
        /// </summary>
        /// <param name="dsClifor"></param>
        /// <param name="DBS"></param>
        /// <param name="codUsuario"></param>
        /// <param name="codColigada"></param>
        public void SendCostumerVendor(DataSet dsClifor, IDbServices DBS, string codUsuario, int codColigada)
        {
            FinCustomerVendorTrigger trigger = CreateModule<FinCustomerVendorTrigger>();
            // Note the argument order: the trigger takes codUsuario before DBS, unlike this
            // method.
            trigger.SendCustomervendor(dsClifor, codUsuario, DBS, codColigada);
        }

        /// <summary>
        /// Envia as mensagem do valores complementares
        /// </summary>
        public void SendListOfComplementaryValue(DataSet dsFlanIntegracao, DataRowState drState, string codUsuario, string contextoIntegracao, IDbServices dbs)
        {
            using (ListOfComplementaryValueTrigger trigger = CreateModule<ListOfComplementaryValueTrigger>())
            {
                trigger.SendListOfComplementaryValue(dsFlanIntegracao, drState, codUsuario, contextoIntegracao, dbs);
            }
        }

        /// <summary>
        /// Atualização do Trigger de Titulos de contrato de vendas na integração EAI20.
        /// </summary>
        public void SendUpdateContractStatusParcel(IDbServices dbs, string codUsuario, int codColigada, int idBoleto, bool remeter)
        {
            using (UpdateContractStatusParcelTrigger trigger = this.CreateModule<UpdateContractStatusParcelTrigger>())
            {
                trigger.SendUpdateContractStatusParcel(dbs, codUsuario, codColigada, idBoleto, remeter);
            }
        }

        /// <summary>
        /// Retorna o dataset com a estrutura com as tabelas para o lançamento financeiro
        /// </summary>
        /// <returns></returns>
        public DataSet GetDataSetLancto()
        {
            using (AccountDocumentTriggerBase trigger = CreateModule<AccountDocumentTriggerBase>())
            {
                return trigger.GetDataSetAccountDocument();
            }
        }

        /// <summary>
        /// Realiza a consulta à base de dados e retorna o DataSet com os dados da FLAN e FLANRATCCU
        /// </summary>
        /// <param name="primaryKeyList"></param>
        /// <returns></returns>
        public DataSet GetLanctosFinanceiros(List<object[]> primaryKeyList)
        {
            DataSet ret = new DataSet();

            string select = @"SELECT FLAN.CODCOLIGADA,FLAN.IDLAN,FLAN.CODAPLICACAO,FLAN.CODFILIAL,FLAN.PAGREC,FLAN.SERIEDOCUMENTO,
                            FLAN.NUMERODOCUMENTO,FLAN.PARCELA,FLAN.CODTDO,FBOLETO.NOSSONUMERO,FBOLETO.CODIGOBARRA,FLAN.STATUSLAN,
                            FLAN.DATAEMISSAO,FLAN.JUROSDIA,FLAN.MULTADIA,FLAN.DATAVENCIMENTO,FLAN.VALORORIGINAL,FLAN.CODMOEVALORORIGINAL,
                            FLAN.VALORDESCONTO,FLAN.HISTORICO,FLAN.CODCOLCFO,FLAN.CODCFO,FLAN.VALOROP1,FLAN.VALOROP2,FLAN.VALOROP3,FLAN.VALOROP4,
                            FLAN.VALOROP5,FLAN.VALOROP6,FLAN.VALOROP7,FLAN.VALOROP8,FLAN.VALORNOTACREDITO,FLAN.VALORADIANTAMENTO,
                            FLAN.VALORDEVOLUCAO,FLAN.VRPERDAFINANCEIRA
                    FROM   FLAN (NOLOCK)
                            LEFT JOIN FLANBOLETO (NOLOCK)
                                  ON FLANBOLETO.CODCOLIGADA = FLAN.CODCOLIGADA
                                      AND FLANBOLETO.IDLAN = FLAN.IDLAN
                            LEFT JOIN FBOLETO (NOLOCK)
                                  ON FBOLETO.CODCOLIGADA = FLANBOLETO.CODCOLIGADA
                                      AND FLANBOLETO.IDBOLETO = FBOLETO.IDBOLETO WHERE {0}";

            string where = string.Empty;

            // A null or empty key list skips both queries and returns an empty DataSet with no
            // tables, not one with empty tables.
            if (primaryKeyList != null && primaryKeyList.Count > 0)
            {
                where = GetFiltroLanctos(primaryKeyList);
                // The key values go into the SQL text as converted integers, not as parameters.
                DBS.QueryFill(ret, "FLAN", string.Format(select, where));
                // The FLAN filter is reused for FLANRATCCU by renaming every occurrence of the
                // FLAN table name. This works only because that name appears in the filter solely
                // as a column qualifier.
                DBS.QueryFill(ret, "FLANRATCCU", string.Format(@"SELECT IDRATCCU, CODCOLIGADA, IDLAN, CODCCUSTO, VALOR,
                                                                     HISTORICO, CODCOLNATFINANCEIRA, CODNATFINANCEIRA,
                                                                     PERCENTUAL, IDPRJ, IDTRF, CODTBGRUPOORC
                                                              FROM FLANRATCCU (NOLOCK) WHERE {0}", where.Replace(TabelasFIN.FLAN.ToString(), TabelasFIN.FLANRATCCU.ToString())));
            }

            return ret;
        }

        /// <summary>
        /// Monta condição SQL para obter dados de FLAN e FLANRATCCU para o documento de CTAs a pagar/receber informado
        /// </summary>
        /// <param name="primaryKeyList"></param>
        /// <returns></returns>
        private string GetFiltroLanctos(List<object[]> primaryKeyList)
        {
            // Each key is read as [0] = CODCOLIGADA and [1] = IDLAN.
            StringBuilder filtroGFlan = new StringBuilder();
            StringBuilder filtroConsulta = new StringBuilder();

            foreach (object[] pk in primaryKeyList)
            {
                if (filtroGFlan.Length > 0)
                    filtroGFlan.Append(" OR ");
                // For example, keys {1,10} and {1,11} give "(FLAN.IDLAN = 10) OR (FLAN.IDLAN =
                // 11)".
                filtroGFlan.AppendLine(string.Format("(FLAN.IDLAN = {0})", GARMEREL.Lib.RMSConvert.ToInt32(pk[1])));
            }
            // Only the first key's company is used, so every key in the list is assumed to belong
            // to the same company.
            filtroConsulta.AppendLine(string.Format(" ( (FLAN.CODCOLIGADA = {0}) AND ({1}) ) ", GARMEREL.Lib.RMSConvert.ToInt32(primaryKeyList[0][0]), filtroGFlan.ToString()));
            return filtroConsulta.ToString();
        }

        /// <summary>
        /// Envia o AccountPayableDocument para integração de fato na GFLAN
        /// </summary>
        public void SendAccountPayableDocument(DataRow drLancamento, DataRowState drState, string codUsuario, string contextoIntegracao, IDbServices DBS)
        {
            // The trigger module is created per call and not disposed, as in the other send
            // methods below.
            AccountPayableDocumentTrigger trigger = CreateModule<AccountPayableDocumentTrigger>();
            trigger.SendAccountPayableDocument(drLancamento, drState, codUsuario, contextoIntegracao, DBS);
        }

        /// <summary>
        /// Envia as mensagens de regra substitutiva do documento a pagar.
        /// </summary>        
        /// <param name="drLancamento"></param>
        /// <param name="drState"></param>
        /// <param name="codUsuario"></param>
        /// <param name="contextoIntegracao"></param>
        /// <param name="DBS"></param>
        public void SendAccountPayableDocumentReplace(DataRow drLancamento, DataRowState drState, string codUsuario, string contextoIntegracao, IDbServices DBS)
        {
            AccountPayableDocumentTrigger trigger = CreateModule<AccountPayableDocumentTrigger>();
            trigger.SendAccountPayableDocumentReplace(drLancamento, drState, codUsuario, contextoIntegracao, DBS);
        }

        /// <summary>
        /// Envia o AccountReceivableDocument para integração de fato na GFLAN
        /// </summary>
        public void SendAccountReceivableDocument(DataRow drLancamento, DataRowState drState, string codUsuario, string contextoIntegracao, IDbServices DBS)
        {
            AccountReceivableDocumentTrigger trigger = CreateModule<AccountReceivableDocumentTrigger>();
            trigger.SendAccountReceivableDocument(drLancamento, drState, codUsuario, contextoIntegracao, DBS);
        }

        /// <summary>
        /// Envia as mensagens de regra substitutiva do documento a receber.
        /// </summary>
        public void SendAccountReceivableDocumentReplace(DataRow drLancamento, DataRowState drState, string codUsuario, string contextoIntegracao, IDbServices DBS)
        {
            AccountReceivableDocumentTrigger trigger = CreateModule<AccountReceivableDocumentTrigger>();
            trigger.SendAccountReceivableDocumentReplace(drLancamento, drState, codUsuario, contextoIntegracao, DBS);
        }

        /// <summary>
        /// Envia o Financing para integração
        /// </summary>
        public void SendFinancing(DataSet dsFinLan, DataRowState drState, string codUsuario, string contextoIntegracao, IDbServices DBS)
        {
            FinancingTrigger trigger = CreateModule<FinancingTrigger>();
            trigger.SendFinancing(dsFinLan, drState, codUsuario, contextoIntegracao, DBS);
        }

        /// <summary>
        /// Envia o trigger de lancamento gerado na medicao de reajuste
        /// </summary>        
        public void SendListOfAccountReceivableSettlementsDischarge(DataSet flanBaixa, DataRowState rowState, string codUsuario, string contextoIntegracao, IDbServices DBS)
        {
            ListOfAccountReceivableSettlementsTrigger trigger = CreateModule<ListOfAccountReceivableSettlementsTrigger>();
            trigger.SendListOfAccountReceivableSettlementsDischarge(flanBaixa, rowState, codUsuario, contextoIntegracao, DBS);
        }

        /// <summary>
        /// Retorna a estrutura da dataset que será passada para o envio 
        /// ao trigger de listOfAccountReceivableSettlementsTrigger.
        /// </summary>        
        public DataSet RetornarEstruturaDataSetCancelamentoBaixa()
        {
            FinEaiMetadadosUtils metadados = new FinEaiMetadadosUtils();

            return metadados.RetornarEstruturaDataSetCancelamentoBaixa();
        }

        /// <summary>
        /// Retrona o valor do parametro
        /// </summary>        
        public object GetParameter(IDbServices dbs, string parametro, int codColigada)
        {
            // The value is read through a new EAI adapter context built on the given database
            // services, not on this module's own DBS.
            var ctx = new EAIAPIContext(dbs);
            EAIAPIAdapterBase ad = new EAIAPIAdapterBase(ctx);
            return ad.GetParameter(dbs, parametro, codColigada);
        }

        /// <summary>
        /// Envia o De => Para de fornecedor/Cliente
        /// </summary>
        public void SendDeParaCliFor(SendDeParaCliForParms sendParms)
        {
            // Lista de 'De/Para'
            var lstEAiDePara = new List<EAIMsgDeParaItem>();

            //Variáveis para o InternalIdLoad
            ParamsInternalIdLoad internalIdLoadContext = new ParamsInternalIdLoad()
            {
                CodColigada = sendParms.CodColigada,
                CodUsuario = sendParms.CodUsuario,
                CodSistema = "F",
                CodFilial = sendParms.CodFilial,
                LstEAiDePara = new ListInternalIdLoadObj()
            };


            // _________________________
            // |  Parâmetros Gerais    |
            // |_______________________|

            // Criação do DE/PARA
            EAIMsgDeParaItem dePara = new EAIMsgDeParaItem()
            {
                TransactionName = sendParms.Transaction,
                TabelaRM = TabelasFIN.FCFO.ToString(),
                CamposRm = "CODCOLIGADA|CODCFO"
            };

            // This adds one mapping, or two for a Tomador, to lstEAiDePara before the list is
            // wrapped below.
            MontaValorRMValorExterno(ref dePara, ref lstEAiDePara, sendParms);

            // Preenchimento do objeto principal
            internalIdLoadContext.LstEAiDePara = new ListInternalIdLoadObj() { 
                new InternalIdLoadObj() { 
                    // The list holds a single entity entry, so every mapping is sent under one
                    // company and one transaction.
                    CodColigada = sendParms.CodColigada, 
                    Entidade = sendParms.Transaction, 
                    LstEAIMsgDeParaItem = lstEAiDePara
                }
            };


            using (var eaiMod = this.CreateModule<EAIAdapterMod>())
            {
                // The module is disposed once the load has been sent.
                eaiMod.SendInternalIdLoad(internalIdLoadContext);
            }
        }

        private void MontaValorRMValorExterno(ref EAIMsgDeParaItem dePara, ref List<EAIMsgDeParaItem> lstEAiDePara, SendDeParaCliForParms sendParms)
        {
            // The RM value follows the CamposRm layout: company|code, for example "1|C00001".
            dePara.ValorRM = string.Format("{0}|{1}", sendParms.CodColCfo, sendParms.CodCfo);
            dePara.ValorExterno = sendParms.ValorExterno;
            // The item passed in is added as is, so later changes to that object would show in the
            // list.
            lstEAiDePara.Add(dePara);

            // Adiciona um novo De=Para para a listagem caso o cadastro seja de tomador-fornecedor --> Foi
            // solicitado que ao mapear um tomador, o sistema deve mapear com o prefixo ;F ao invés de ;C.
            // Por exemplo: ID_COD_EXTERNO;F ao invés de ID_COD_EXTERNO;C.
            if (GARMEREL.Lib.RMSConvert.ToString(sendParms.PagRec, string.Empty) == RMSEnum<FinCFOCliForEnum>.Code(FinCFOCliForEnum.Tomador)) // PAGREC = 3 --> Tomador
            {
                // The first two characters are taken as the prefix, matching the "CR"/"FO" lead
                // described on ValorExterno.
                string prefixoExterno = sendParms.ValorExterno.SafeSubstring(0, 2);
                // The default store code comes from the company-0 parameter; when missing it is
                // empty, so the replacement keeps only ";F".
                string codLojaDefault = GARMEREL.Lib.RMSConvert.ToString(this.GetParameter(this.DBS, "CODLOJADEFAULT", 0), string.Empty);

                // This is a separate object, so changing it does not alter the customer mapping
                // already in the list.
                EAIMsgDeParaItem deParaFornecedor = new EAIMsgDeParaItem()
                {
                    TransactionName = dePara.TransactionName,
                    TabelaRM = dePara.TabelaRM,
                    CamposRm = dePara.CamposRm,
                    ValorRM = dePara.ValorRM,
                    ValorExterno = dePara.ValorExterno.Replace($"{prefixoExterno};C", $"{codLojaDefault};F") // Prefixo COD_LOJA --> ;SEGUIDO DO CAMPO CODCLIFOR
                };

                lstEAiDePara.Add(deParaFornecedor);
            }
        }
        #endregion
    }

    /// <summary>
    /// Classe para classificação de propriedades (Destinado para Fcfo).
    /// </summary>
    public class ResultPropsFcfo
    {
        private bool readOnlyCodExterno = false;
        public Boolean ReadOnlyCodExterno
        {
            get
            {
                return readOnlyCodExterno;
            }
            set
            {
                readOnlyCodExterno = value;
            }
        }

        private bool readOnlyCodLoja = false;
        public Boolean ReadOnlyCodLoja
        {
            get
            {
                return readOnlyCodLoja;
            }
            set
            {
                readOnlyCodLoja = value;
            }
        }

        private bool readOnlyCodFilial = false;
        public Boolean ReadOnlyCodFilial
        {
            get
            {
                return readOnlyCodFilial;
            }
            set
            {
                readOnlyCodFilial = value;
            }
        }

        private bool visibleCodFilial = false;
        public Boolean VisibleCodFilial
        {
            get
            {
                return visibleCodFilial;
            }
            set
            {
                visibleCodFilial = value;
            }
        }
        private bool requiredCodFilial = false;
        public Boolean RequiredCodFilial
        {
            get
            {
                return requiredCodFilial;
            }

            set
            {
                requiredCodFilial = value;
            }
        }

        private bool codExternoIgualCodCfo = false;
        public Boolean CodExternoIgualCodCfo
        {
            get
            {
                return codExternoIgualCodCfo;
            }

            set
            {
                codExternoIgualCodCfo = value;
            }
        }
    }

    /// <summary>
    /// These are the inputs for one external-code mapping sent by SendDeParaCliFor.
    /// </summary>
    public class SendDeParaCliForParms
    {
        /// <summary>
        /// "CUSTOMERVENDOR"
        /// </summary>
        public string Transaction { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public int CodColCfo { get; set; }
        public string CodCfo { get; set; }
        public string CodUsuario { get; set; }
        /// <summary>
        /// Compared as text with the Tomador code; a Tomador produces an extra supplier-side
        /// mapping.
        /// </summary>
        public short PagRec { get; set; }
        /// <summary>
        /// Prefixo "CR" ou "FO" + CodLoja + TipoCliForne (F ou C)
        /// </summary>
        public string ValorExterno { get; set; }
    }
}
