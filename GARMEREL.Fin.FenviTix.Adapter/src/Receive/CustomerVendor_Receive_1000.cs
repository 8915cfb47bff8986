/*
 * Receives customer/vendor messages, turns each into an FCFO record for the FinCFODataBR data
 * server, and saves the record's bank payment rows (FDADOSPGTO) after it. For each FCFO row in a
 * create or update, DoPrepareDataset loads parameters, trims the city code, resolves the country
 * to an id and checks the state code. It rejects PAGREC "Ambos" and builds CODCFO and the company
 * when the message has no code. On delete, a record that several external ids map to is kept: its
 * mapping is queued in lstDeParaItem, its PAGREC is rewritten and the message rows are marked
 * deleted, and DoExecute returns the queued mappings. DoAfterUpsert then writes the payment rows
 * one at a time.
 */
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Fin.FenviTix.Adapter.Common;
using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Lib;
using GARMEREL.Lib.Server;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using GARMEREL.Fin.Parametros;
using GARMEREL.Fis.Enderecos;
using GARMEREL.Eai.FenviTix.IService.Dto;
using GARMEREL.Fin.Lib;
using GARMEREL.Lib.Data;

namespace GARMEREL.Fin.FenviTix.Adapter.Receive
{
    /// <summary>
    /// Adapter for CUSTOMERVENDOR version 1.000 on table FCFO. The base class calls its overrides
    /// in this order: table mapping, dataset copy, preparation, execution and after-upsert.
    /// </summary>
    [AdapterAttr("CUSTOMERVENDOR",	"1.000")]
    public class CustomerVendor_Receive_1000 : FinEAIAdapterReceiveBase
    {
        

        #region Initializers
        /// <summary>
        /// Created again for every non-delete FCFO row by InitializeParams. SetInfoPais reads it to
        /// get the country classification parameter.
        /// </summary>
        protected FinEAIAdapterUtils adapterUtils;
        /// <summary>
        /// Server used by GetIdPais to turn a country code into its id. It is only set after
        /// InitializeParams has run.
        /// </summary>
        protected IFisPaisMod paisMod;
        /// <summary>
        /// FCFO parameters of the logged company, read in InitializeParams. TratarCodCFO checks
        /// UsarCodCfoSequencial on it.
        /// </summary>
        protected FinCFOParams CfoParams;
        /// <summary>
        /// Mapping items queued during a delete for records that other mappings still use.
        /// DoExecute adds them to the result so the response removes those mappings.
        /// </summary>
        protected List<EAIMsgDeParaItem> lstDeParaItem = new List<EAIMsgDeParaItem>();

        /// <summary>
        /// Fills paisMod, CfoParams and adapterUtils for the given company. It must run before
        /// SetInfoPais and TratarCodCFO, which dereference these fields.
        /// </summary>
        private void InitializeParams(int codColigadaRM)
        {
            paisMod = RMSBroker.CreateServer<IFisPaisMod>("FisPaisMod");
			CfoParams = FinCFOParams.Read(codColigadaRM);
            adapterUtils = new FinEAIAdapterUtils();
        }

        /// <summary>
        /// Names the adapter, the target table, the data server and the system code "F" that the
        /// base class works with.
        /// </summary>
        protected override void DoInitializeDataServer()
        {
            AdapterName = "CUSTOMERVENDOR";
            TableName = "FCFO";
            DataserverName = "FinCFODataBR";
			CodigoSistema = "F";
        }

		/// <summary>
		/// Declares the two table aliases and routines on the counterpart system that this adapter
		/// corresponds to: one for customers and one for vendors.
		/// </summary>
		public override EaiInfoProtheusPar GetInfoProtheus()
		{
			return new EaiInfoProtheusPar()
			{
				InfoAdapterProtheus = new List<EaiInfoAdapterProtheusPar> { new EaiInfoAdapterProtheusPar() { Alias = "SA1", Rotina = "MATA030" } ,
						                                             new EaiInfoAdapterProtheusPar() { Alias = "SA2", Rotina = "MATA020" } }
			};
		}

		#endregion Initializers

		#region Protected Methods

		/// <summary>
		/// Name of the XSLT transform applied to incoming messages for this adapter.
		/// </summary>
		protected override string GetXsltFileName()
        {
            return "Transformacao.Receive.ClienteFornecedor.CustomerVendor_Receive_1000.xslt";
        }

        /// <summary>
        /// Adds this adapter's external-to-internal id mappings to the ones from the base class.
        /// </summary>
        protected override ListInfoTableDePara DoGetInfoTableDePara()
        {
            ListInfoTableDePara lstInfoDePara = base.DoGetInfoTableDePara();

            InfoTableDePara colunasFcfo = new InfoTableDePara("FCFO", "CUSTOMERVENDOR");
            // CompanyInternalId resolves through GFILIAL into CODCOLIGADALOGADO and
            // CODFILIALINTEGRACAO, which preparation later reads.
            colunasFcfo.ColumnsName.Add(new InfoColumnDePara("CompanyInternalId", null, "GFILIAL") { ForeignKeyDePara = true, FieldsForeignKey = "CODCOLIGADALOGADO|CODFILIALINTEGRACAO", ColumnCaptionCode = "CodColigada", ColumnCaption = Properties.Resources.sFinColumnCaptionCodColigada });
            // InternalId maps to the FCFO key, CODCOLIGADA|CODCFO. GetTotalRegistrosDeParaFcfo and
            // AddlistDeParaToDelete use this same format.
            colunasFcfo.ColumnsName.Add(new InfoColumnDePara("InternalId", $"CODCOLIGADA|CODCFO", "FCFO") { ColumnCaptionCode = "CODCFO", ColumnCaption = Properties.Resources.sFinColumnCaptionIdCodClienteOuFornecedor });
            lstInfoDePara.Add(colunasFcfo);

            // Mapping for the payment rows, which arrive under the transaction name BANK.
            InfoTableDePara infoDeParaPgto = new InfoTableDePara("FDADOSPGTO", "BANK");
            
            // BankInternalId resolves to an FCONTA account and fills the bank, agency and account
            // columns. The resolved id is not required and is not checked for consistency, so a
            // payment row can carry bank data that has no matching account.
            infoDeParaPgto.ColumnsName.Add(new InfoColumnDePara("BankInternalId", "CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA", "FCONTA") {ForeignKeyDePara = true, FieldsForeignKey = "CODCOLIGADA|NUMEROBANCO|CODIGOAGENCIA|CONTACORRENTE", ColumnCaptionCode = "CONTACORRENTE" , ColumnCaption = Properties.Resources.sFinCaptionContaBancaria, InternalIdForeignKeyObrigatorio=false, ConsistirForeignKeyDePara =false });

            lstInfoDePara.Add(infoDeParaPgto);
            return lstInfoDePara;
        }

        /// <summary>
        /// Prepares the data-server dataset before message values are copied into it.
        /// </summary>
        protected override DataSet DoBeforeCopyDsMessageToDsDataServer(DataSet dsDataServer)
        {
            //seta as colunas como não mapeadas
            DataProps.SetProps(dsDataServer.Tables["FCFO"], "CODEXTERNO", ColProps.ColumnMapped, false);
            // CODEXTERNO, CODLOJA and CODFILIALINTEGRACAO are only used on the message row to
            // build CODCFO and the branch, so they are flagged as not mapped here.
            DataProps.SetProps(dsDataServer.Tables["FCFO"], "CODLOJA", ColProps.ColumnMapped, false);
            DataProps.SetProps(dsDataServer.Tables["FCFO"], "CODFILIALINTEGRACAO", ColProps.ColumnMapped, false);

			// Creates FDADOSPGTO and its relation to FCFO before the base copy, so payment rows
			// have a table and columns to land in.
			AddTbDadosPagto(dsDataServer);

            return base.DoBeforeCopyDsMessageToDsDataServer(dsDataServer);
        }

        /// <summary>
        /// Runs before DoPrepareDataset. It adds IDPGTO to the message's payment table because
        /// TratarCodCFOPagto and TratarColigadaGlobalPagto write that column.
        /// </summary>
        protected override void DoBeginPrepareDataset(ref EAIPrepareDataServerResult parms)
        {
            if (parms.DataSet.Tables.Contains("FDADOSPGTO"))
            {
				if (!parms.DataSet.Tables["FDADOSPGTO"].Columns.Contains("IDPGTO"))
				{
					parms.DataSet.Tables["FDADOSPGTO"].Columns.Add("IDPGTO", typeof(int));
				}
			}
        }

        /// <summary>
        /// Normalizes every FCFO row after the base preparation. Validation errors thrown here
        /// (DoValidate) stop the message before anything is saved.
        /// </summary>
        protected override void DoPrepareDataset(ref EAIPrepareDataServerResult parms)
        {
            base.DoPrepareDataset(ref parms);

            // Overwritten for each row that reaches the delete branch, so the check after the loop
            // uses the count from the last such row.
            int totalItensDeParaFCFO = 0;
            foreach (DataRow rowMensagem in parms.DataSet.Tables[this.TableName].Rows)
            {
                // Runs before any key is built, so under shared branch mode GetCodFilial and the
                // mappings see no branch.
                setCodFilial(rowMensagem);
                int codColigadaLogado = RMSConvert.ToInt32(rowMensagem["CODCOLIGADALOGADO"]);
                int pagamentoRecebimento = RMSConvert.ToInt32(rowMensagem["PAGREC"]);
                string codFornecedor = RMSConvert.ToString(rowMensagem["CODCFO"]);
                string idInternoDePara = RMSConvert.ToString(rowMensagem["INTERNALID"]);


                //EventType: Delete = 	0, Create = 1, Update = 2
                if (AdapterContext.ContextItem.Message.EventType != EventTypeEnum.Delete)
                {

                    // Must come before SetInfoPais, ValidateCodEtdMI and TratarCodCFO, which use
                    // the fields it fills.
                    InitializeParams(codColigadaLogado);

                    //Protheus – código da cidade (RM: COD_CID_CLI)
                    SetCodMunicipio(rowMensagem);

                    // Runs before ValidateCodEtdMI, so the state lookup filters on the resolved
                    // country id rather than the raw code.
                    SetInfoPais(rowMensagem);

                    ValidateCodEtdMI(rowMensagem);

                    DoValidate(rowMensagem); //Foi necessario criar apos o REC2491 { DoBeforeUpdate } para validar no pego, antes da gravação.

					// A code is only generated when the message brings none. An update that
					// already carries CODCFO keeps its code and company.
					if (string.IsNullOrWhiteSpace(codFornecedor))
					{
						TratarCodCFO(rowMensagem);
						TratarColigadaGlobal(rowMensagem, codColigadaLogado);
					}

				}
				else
                {
                    // With a code present, counts how many external ids point at this record. More
                    // than one means the record must be kept.
                    if (!string.IsNullOrWhiteSpace(codFornecedor))
                    {
                        // Company of the record: the message's CODCOLIGADA when it parses as an
                        // integer, otherwise the logged company. Example: CODCOLIGADA "" with
                        // logged company 1 and CODCFO "C01" gives the key "1|C01".
                        int colClfor;
                        if (!int.TryParse(RMSConvert.ToString(rowMensagem["CODCOLIGADA"], ""), out colClfor))
                            colClfor = codColigadaLogado;
                        var valorRM = string.Format("{0}|{1}", colClfor, codFornecedor);
                        totalItensDeParaFCFO = GetTotalRegistrosDeParaFcfo(valorRM);
                        // When several mappings share the record, only this message's mapping is
                        // queued for removal, and PAGREC is rewritten instead of deleting the
                        // record.
                        if (totalItensDeParaFCFO > 1)
                        {
                            AddlistDeParaToDelete(idInternoDePara);
                            AtualizaPagRecCliFor(colClfor, codFornecedor, pagamentoRecebimento, AdapterContext.ContextItem.RMContext.CodUsuario);
                        }
                    }
                    else
                    {
                        totalItensDeParaFCFO = 0;
                    }
                }

                // Runs for both create/update and delete, after CODCFO and CODCOLIGADA have their
                // final values for this row.
                TratarCodCFOPagto(rowMensagem, parms.DataSet);

                TratarColigadaGlobalPagto(rowMensagem, parms.DataSet);

            }//Fim foreach


            // Caso ocorra um Delete onde existam deparas com campos de referencia da Cliente Fornecedor (Múltiplas Entidades para Uma Única Cliente Fornecedor), 
            // então será necessário remove os registros de DePara e gerar uma mensagem de resposta OK-Error pois esse tipo de operação não é permitida.
            if (AdapterContext.ContextItem.Message.EventType == EventTypeEnum.Delete && totalItensDeParaFCFO > 1)
			{
				// Marks every FCFO row deleted so the base execution does not delete the shared
				// record.
				LimpaDataSetClientFornecedor(parms.DataSet);
			}
        }

        /// <summary>
        /// Runs the base execution, then on delete appends the queued mappings to the result's
        /// DeParas.
        /// </summary>
        protected override EAIExecDataServerResult DoExecute(EAIExecDataServerParams parms)
        {
            var resultado = base.DoExecute(parms);

            if (AdapterContext.ContextItem.Message.EventType == EventTypeEnum.Delete)
            {
                foreach (var item in lstDeParaItem)
                    resultado.DeParas.Add(item);
            }

            return resultado;
        }

        /// <summary>
        /// Payment data is saved only on create or update, after FCFO has been written, so the FCFO
        /// key already exists.
        /// </summary>
        protected override void DoAfterUpsert(DataSet dsDataServer)
        {
            if (AdapterContext.ContextItem.Message.EventType != EventTypeEnum.Delete)
            {
                InsertEditFdadosPagto(dsDataServer);
            }                
        }

		/// <summary>
		/// Collects validation messages and throws RMSValidateException with all of them when any
		/// were added.
		/// </summary>
		protected void DoValidate(DataRow rowOrigem)
		{
			StringBuilder strErro = new StringBuilder();

			BloquearTipoAmboscliFor(strErro, rowOrigem);

			if (strErro.ToString() != string.Empty) throw new RMSValidateException(strErro.ToString());
		}

        #endregion Protected Methods

        #region Sharing Methods
        /// <summary>
        /// Always marks the check as validated. A warning message is set unless the company mode is
        /// Exclusive and the branch mode is not Exclusive. Example: Exclusive/Shared gets no
        /// message, while Shared/Shared gets one.
        /// </summary>
        public override EAIValidatedSharedModeResult ValidateLevelCompanyBranch(EAIValidatedSharedModeParams parms, EAIValidatedSharedModeResult result, SharingModeEnum sharedModeEmpresa, SharingModeEnum sharedModeFilial)
        {
            //Abordagem utilizada na r2 a aprovada
            result.Validated = true;

            if ((sharedModeEmpresa != SharingModeEnum.Exclusive) || (sharedModeFilial == SharingModeEnum.Exclusive))
            {
                result.ValidationMessage = Properties.Resources.SFinValidEAI2Compartilhamento;
            }
            return result;
        }

        /// <summary>
        /// Inclui uma nova coligada e seta na mensagem que é uma mensagem de replicação
        /// </summary>
        /// <param name="parms"></param>
        protected override void DoReplicateNewColigada(EAIReplicateNewColigadaParms parms) 
        {
            // Only defers to the base class.
            base.DoReplicateNewColigada(parms);
        }
        protected override void DoReplicate(EAIReplicateDataServerParms parms)
        {
            //OBS.: Não pode bloquear a base compartilhada 

            //-- Bloquear as seguintes situações:
            //1-Base Compartilhada e a coligada não é a matriz 
            //2-Base Não compartilhada, não pode ter cadastro de clifor na matriz pois serão replicados para todas as coligadas e filiais.

            //Essa verificação evita que o fornecedor seja replicado nas outras filiais já que todas as outras coligadas serão setadas como filial 0, 
            //caso ele seja matriz em uma coligada ocorreria o problema, com essa validação é garantida que nenhum que é matriz em qlqr coligada irá replicar
            //pois o adptador é processado para todas as coligadas ao mesmo tempo

            bool bNaoEhClifornaMatriz = true;
            // A single row with CODCOLIGADA 0 (a global record) cancels replication for the whole
            // dataset. Rows with an empty company are ignored.
            foreach (DataRow row in parms.DataSet.Tables["FCFO"].Rows)
            {
                if (!string.IsNullOrEmpty(RMSConvert.ToString(row["CODCOLIGADA"])))
                    if (RMSConvert.ToInt32(row["CODCOLIGADA"], -1) == 0)
                        bNaoEhClifornaMatriz = false;
            }

            if (bNaoEhClifornaMatriz)
            {
                // Clears the branch column name before the base replication runs.
                ApiReplicate.ColumnNameFilial = string.Empty;
                base.DoReplicate(parms);
            }
        }
        #endregion

        #region Fornecedor e Filial 

        /// <summary>
        /// Builds CODCFO as store;type + trimmed external code, plus ";branch" in exclusive branch
        /// mode. Example: CODLOJA "01", PAGREC "1", CODEXTERNO "ABC  " and branch "2" give
        /// "01;CABC;2". With shared branches the result is "01;CABC".
        /// </summary>
        private void setCODCFO(DataRow rowMsg)
        {
            rowMsg["CODCFO"] = string.Format("{0};{1}{2}{3}", rowMsg["CODLOJA"], GetTypeCustomerVendor(rowMsg),
                                             RMSConvert.ToString(rowMsg["CODEXTERNO"]).TrimEnd(), GetCodFilial(rowMsg));
        }

        /// <summary>
        /// Under shared branch mode the branch is cleared on the message row.
        /// </summary>
        private void setCodFilial(DataRow rowMsg)
        {
            if (this.CompartilhamentoFilial == SharingModeEnum.Shared)
                rowMsg["CODFILIALINTEGRACAO"] = System.DBNull.Value;
        }

		/// <summary>
		/// Sets CODCFO to 0 when sequential codes are on.
		/// </summary>
		private void SetDefaultCODCFO(DataRow rowMsg)
		{
			rowMsg["CODCFO"] = 0;
		}


		/// <summary>
		/// Returns ";branch" only in exclusive branch mode and an empty string otherwise. setCODCFO
		/// appends the result directly.
		/// </summary>
		private string GetCodFilial(DataRow rowMsgOrigem)
        {
            if (this.CompartilhamentoFilial == SharingModeEnum.Exclusive)
                return string.Format(";{0}", RMSConvert.ToString(rowMsgOrigem["CODFILIALINTEGRACAO"]));
            else
                return string.Empty;
        }
        
        #endregion Fornecedor e Filial

        #region Cliente Fornecedor

        /// <summary>
        /// Chooses between the sequential placeholder and a code built from the message, based on
        /// the company's FCFO parameters.
        /// </summary>
        private void TratarCodCFO(DataRow rowCfo)
		{
			if (CfoParams.UsarCodCfoSequencial)
			{
				SetDefaultCODCFO(rowCfo);
			}
			else
			{
				setCODCFO(rowCfo);
			}
			
		}

		/// <summary>
		/// Makes the record global (company 0) when multiple company groups are not allowed and
		/// companies share data. Otherwise the record belongs to the logged company. DoReplicate
		/// later skips replication for company 0.
		/// </summary>
		private void TratarColigadaGlobal(DataRow rowCfo, int codColigadaLogado)
		{
			if (!((EAIAPIAdapterBase)APIDataServer).AllowMultipleCompanyGroups() && CompartilhamentoColigada == SharingModeEnum.Shared)
			{
				rowCfo["CODCOLIGADA"] = 0;
			}
			else
			{
				rowCfo["CODCOLIGADA"] = codColigadaLogado;
			}
		}

		/// <summary>
		/// Keeps only the last five characters of a longer city code. Example: "1234567" becomes
		/// "34567", while codes of up to five characters are left as they are.
		/// </summary>
		private void SetCodMunicipio(DataRow rowMessage)
        {
            string codMunicipio = RMSConvert.ToString(rowMessage["CODMUNICIPIO"]);
            if (!string.IsNullOrEmpty(codMunicipio))
            {
                if (codMunicipio.Length > 5)
                    rowMessage["CODMUNICIPIO"] = codMunicipio.Substring(codMunicipio.Length - 5);
            }
        }

        /// <summary>
        /// Confirms the state code and may rewrite it. A non-national state with no country is
        /// accepted as is. Otherwise the code is looked up in GETD, optionally within the country.
        /// Failing that, it is looked up as an alternate code in GETDMX and replaced by the
        /// matching CODETD. If every lookup fails, an error is logged and the code is blanked.
        /// </summary>
        private void ValidateCodEtdMI(DataRow rowMessage)
        {
            string codEtdCodEtdMX = RMSConvert.ToString(rowMessage["CODETD"]);
            string colPais = GetColumnPais(rowMessage);

            // Parameter order must match the SQL: CODETD first, then IDPAIS when a country is
            // present.
            List<object> paramsValueTable = new List<object> { codEtdCodEtdMX } ;
            string sWherePais = " ";
            int? idPais = default(int?);

            // After SetInfoPais, this value is the resolved country id when one was found.
            if (!string.IsNullOrEmpty(RMSConvert.ToString(rowMessage[colPais])))
            {
                idPais = RMSConvert.ToInt32(rowMessage[colPais]);
                paramsValueTable.Add(idPais.Value);
                sWherePais += " AND IDPAIS = :IDPAIS ";
            }

            if (!string.IsNullOrEmpty(codEtdCodEtdMX))
            {
                string sSQLUF = "SELECT CODETD FROM GETD (NOLOCK) WHERE IDPAIS IS NULL AND NACIONAL = 'N' AND CODETD = :CODETD";
                // First check: a non-national state not tied to any country is kept without
                // further lookups.
                if (!AdapterContext.DBS.QueryFind(sSQLUF, new object[] { codEtdCodEtdMX }))
                {
                    //Verifica a chave primária 
                    sSQLUF = "SELECT CODETD FROM GETD (NOLOCK) WHERE CODETD = :CODETD " + sWherePais;
                    DataTable dtDadosUF = AdapterContext.DBS.QuerySelect("GETD", sSQLUF, paramsValueTable.ToArray());

                    if (dtDadosUF.Rows.Count <= 0)
                    {
                        //Verifica a chave alternativa
                        sSQLUF = "SELECT CODETD FROM GETDMX (NOLOCK) WHERE CODETDMX = :CODETD ";
                        dtDadosUF = AdapterContext.DBS.QuerySelect("GETD", sSQLUF, new object[] { codEtdCodEtdMX });

                        if (dtDadosUF.Rows.Count <= 0)
                        {
                            string sMessage = string.Format(Properties.Resources.sFinEAICustomerVendorETD, codEtdCodEtdMX);
                            if (idPais.HasValue)
                            {
                                sMessage += string.Format(Properties.Resources.sFinEAICustomerVendorPais, idPais.Value);
                            }
                            // The error is only logged, not thrown, so the message goes on with an
                            // empty state.
                            NotifyLogError(new RMSValidateException(sMessage), sMessage);
                            rowMessage["CODETD"] = string.Empty;
                        }
                        else
                        {
                            rowMessage["CODETD"] = RMSConvert.ToString(dtDadosUF.Rows[0]["CODETD"]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// PAGREC "1" gives "C" and any other value gives "F". This letter is placed in the
        /// generated CODCFO.
        /// </summary>
        private string GetTypeCustomerVendor(DataRow rowMessage)
        {
            return RMSConvert.ToString(rowMessage["PAGREC"]) == "1" ? "C" : "F";// Tipo do parceiro: cliente “C” ou fornecedor “F” (Protheus: A1_TIPO)            
        }

        /// <summary>
        /// Recupear o id do pais olhando na coluna e classificacao do pais da mensagem 
        /// </summary>
        /// <param name="rowMessage"></param>
        private void SetInfoPais(DataRow rowMessage)
        {
            // Replaces the country code on the row with its id, using the classification from the
            // adapter parameters.
            string col = GetColumnPais(rowMessage);
            if (!string.IsNullOrEmpty(RMSConvert.ToString(rowMessage[col], string.Empty)))
            {
                int codClassificPais = this.adapterUtils.GetParamClassifPais(APIDataServer, AdapterContext);
                string codPais = RMSConvert.ToString(rowMessage[col]);
                int idPais = GetIdPais(codPais, codClassificPais);
                NotifyLogInfo("CODCLASSIFICPAIS", codClassificPais);
                // With no id found, the raw code stays on the row. An error is logged only when a
                // state code is also present.
                if (idPais > 0)
                    rowMessage[col] = idPais;
                else if (Convert.ToString(rowMessage["CODETD"]).Length > 0)
                {
                    string message = String.Format(Properties.Resources.sFinCodPaisClassificacao, codPais, codClassificPais, "CODCLASSIFICPAIS");
                    NotifyLogError(new RMSValidateException(message), message);
                }
            }
        }

        /// <summary>
        /// Nas versões com os campos Id Pais ou Cód. Pais, retorna o nome do campo a ser utilizado
        /// </summary>
        /// <param name="rowMessage">registro do dataset</param>
        /// <returns>nome do campo</returns>
        private string GetColumnPais(DataRow rowMessage)
        {
            // The message row has either IDPAIS or CODPAIS, and IDPAIS wins when present.
            if (rowMessage.Table.Columns.Contains("IDPAIS"))
                return "IDPAIS";
            else 
                return "CODPAIS";
        }

        /// <summary>
        /// An empty code returns 0 without calling the server.
        /// </summary>
        protected int GetIdPais(string codPais, int codClassifPais)
        {
            if (string.IsNullOrEmpty(codPais))
                return 0;
            else
                return paisMod.RetornaIDPais(codPais, codClassifPais);
        }

        /// <summary>
        /// Adds a message when PAGREC maps to FinCFOCliForEnum.Ambos. DoValidate then throws it.
        /// </summary>
        protected void BloquearTipoAmboscliFor(StringBuilder strErro, DataRow rowOrigem)
		{

            string pagamentoRecebimento = RMSConvert.ToString(rowOrigem["PAGREC"]);

            if (RMSEnum<FinCFOCliForEnum>.Enum(pagamentoRecebimento) == FinCFOCliForEnum.Ambos)
                strErro.AppendLine(Resources.sFinValidBloqueaClienteForncedorAmbos);
		}

        #endregion Cliente Fornecedor
        #region Pego

        /// <summary>
        /// Trava para nao replicar situacoes onde o pego envia uma mensagem onde para 1 codigo de clifor tenham varios internalId
        /// </summary>
        /// <param name="valorRM"></param>
        /// <returns></returns>
        private int GetTotalRegistrosDeParaFcfo(string valorRM)
        {
            // Counts mapping rows for FCFO whose internal value is "company|code". The result
            // defaults to 0.
            string query = "SELECT COUNT(*) FROM GEAIDEPARA (NOLOCK) WHERE TABELARM = 'FCFO' AND VALORRM =:VALORRM";
            return RMSConvert.ToInt32(AdapterContext.DBS.QueryValue(0, query, new object[] { valorRM }), 0);
        }
        /// <summary>
        /// Limpa todas linhas do dataset para evitar windows iprintscrpt - Ocasionado pelo pego da VALRELIN quando EventType for delete
        /// </summary>
        /// <param name="ds"></param>
        protected void LimpaDataSetClientFornecedor(DataSet ds)
        {            
            // Walks backwards so indexes stay valid even when Delete removes a newly added row
            // outright instead of marking it.
            for (int i = ds.Tables["FCFO"].Rows.Count; i > 0; i--)
                ds.Tables["FCFO"].Rows[i-1].Delete();
        }
        /// <summary>
        /// Simula remocao ( Atualiza para virar cliente e fornecedor ) se o codigo rm de/para  estiver sendo usado em fcfo 
        /// </summary>
        private void AtualizaPagRecCliFor(int codColCfo, string codCfo, int pagRec, string codUsuario)
        {
            // Rewrites PAGREC on the existing record and stamps the user and the modification
            // date, instead of deleting the record.
            string query = @"UPDATE FCFO
                    SET FCFO.PAGREC = :PAGREC,
                      RECMODIFIEDBY = :RECMODIFIEDBY,
                      RECMODIFIEDON = $DATE
                    WHERE FCFO.CODCOLIGADA = :CODCOLIGADA
                    AND FCFO.CODCFO = :CODCFO";
            // A message with PAGREC 1 stores the AmbosPagRecebido code, and any other value stores
            // the Ambos code.
            int codCliFor = pagRec == 1 ? RMSConvert.ToInt32(RMSEnum<FinLanPagRecEnum>.Code(FinLanPagRecEnum.AmbosPagRecebido)) : RMSConvert.ToInt32(RMSEnum<FinLanPagRecEnum>.Code(FinLanPagRecEnum.Ambos));
            AdapterContext.DBS.QueryExec(query, new object[] { codCliFor, codUsuario, codColCfo, codCfo });
        }
        /// <summary>
        /// Add valores do de/para para ser deletar na resposta do receive.
        /// </summary>
        private void AddlistDeParaToDelete(string valorExterno)
        {
            EAIMsgDeParaItem objEAIMsgDeParaItem = new EAIMsgDeParaItem();
            objEAIMsgDeParaItem.TabelaRM = "FCFO";
            objEAIMsgDeParaItem.CamposRm = "CODCOLIGADA|CODCFO";
            objEAIMsgDeParaItem.ValorExterno = valorExterno;
            objEAIMsgDeParaItem.TransactionName = AdapterName;
            lstDeParaItem.Add(objEAIMsgDeParaItem);
        }

        #endregion

        #region DadosPagto

        /// <summary>
        /// Links FCFO (CODCOLIGADA, CODCFO) to FDADOSPGTO (CODCOLCFO, CODCFO). ADO.NET adds a
        /// unique constraint on the parent columns and a foreign key on the child. Adding the same
        /// relation name twice to one DataSet throws.
        /// </summary>
        private void AddRelationDatasetDadosPagto(DataSet ds)
        {            
            DataColumn[] DcPai = { ds.Tables["FCFO"].Columns["CODCOLIGADA"],  ds.Tables["FCFO"].Columns["CODCFO"] };
            DataColumn[] DcFilho = { ds.Tables["FDADOSPGTO"].Columns["CODCOLCFO"], ds.Tables["FDADOSPGTO"].Columns["CODCFO"] };
            ds.Relations.Add("FKFCFO_DADOSPAGTO", DcPai, DcFilho);
        }

        /// <summary>
        /// Cria a tabela FDADOSPGTO caso não exista e depois cria os relacionamentos
        /// </summary>
        /// <param name="ds"></param>
        protected void AddTbDadosPagto(DataSet ds)
        {
            if (!ds.Tables.Contains("FDADOSPGTO"))            
                ds.Tables.Add("FDADOSPGTO");

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("IDPGTO"))
				ds.Tables["FDADOSPGTO"].Columns.Add("IDPGTO", typeof(int));

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("CODCOLIGADA"))
				ds.Tables["FDADOSPGTO"].Columns.Add("CODCOLIGADA", typeof(short));

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("CODCOLCFO"))
				ds.Tables["FDADOSPGTO"].Columns.Add("CODCOLCFO", typeof(short));

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("CODFILIAL"))
				ds.Tables["FDADOSPGTO"].Columns.Add("CODFILIAL", typeof(short));

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("CODCFO"))
				ds.Tables["FDADOSPGTO"].Columns.Add("CODCFO", typeof(string));

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("IDPGTO"))
				ds.Tables["FDADOSPGTO"].Columns.Add("IDPGTO", typeof(int));

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("DESCRICAO"))
				ds.Tables["FDADOSPGTO"].Columns.Add("DESCRICAO", typeof(string));

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("FAVORECIDO"))
				ds.Tables["FDADOSPGTO"].Columns.Add("FAVORECIDO", typeof(string));

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("CGCFAVORECIDO"))
				ds.Tables["FDADOSPGTO"].Columns.Add("CGCFAVORECIDO", typeof(string));

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("FORMAPAGAMENTO"))
				ds.Tables["FDADOSPGTO"].Columns.Add("FORMAPAGAMENTO", typeof(string));

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("NUMEROBANCO"))
				ds.Tables["FDADOSPGTO"].Columns.Add("NUMEROBANCO", typeof(string));

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("CODIGOAGENCIA"))
				ds.Tables["FDADOSPGTO"].Columns.Add("CODIGOAGENCIA", typeof(string));

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("DIGITOAGENCIA"))
				ds.Tables["FDADOSPGTO"].Columns.Add("DIGITOAGENCIA", typeof(string));

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("CONTACORRENTE"))
				ds.Tables["FDADOSPGTO"].Columns.Add("CONTACORRENTE", typeof(string));

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("DIGITOCONTA"))
				ds.Tables["FDADOSPGTO"].Columns.Add("DIGITOCONTA", typeof(string));

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("NOMEAGENCIA"))
				ds.Tables["FDADOSPGTO"].Columns.Add("NOMEAGENCIA", typeof(string));

			if (!ds.Tables["FDADOSPGTO"].Columns.Contains("ISFENVITIX"))
				ds.Tables["FDADOSPGTO"].Columns.Add("ISFENVITIX", typeof(string));

            AddRelationDatasetDadosPagto(ds);
        }

		/// <summary>
		/// Finds an existing payment record by company, record and bank/agency/account, and returns
		/// 0 when none matches. The branch filter is added only when CODFILIAL is greater than 0,
		/// and the value is inlined as an integer.
		/// </summary>
		private int GetIdPagto(DataRow row)
		{
			string sql = string.Format(@" SELECT IDPGTO
                      FROM FDADOSPGTO NOLOCK
                      WHERE  CODCOLIGADA     =:CODCOLIGADA
                            AND CODCOLCFO    =:CODCOLCFO
                            AND CODCFO       =:CODCFO                            
                            AND NUMEROBANCO  =:NUMEROBANCO
                            AND CODIGOAGENCIA=:CODIGOAGENCIA
                            AND CONTACORRENTE=:CONTACORRENTE {0}", RMSConvert.ToInt32(row["CODFILIAL"]) > 0 ? string.Format(" AND CODFILIAL={0} ", RMSConvert.ToInt32(row["CODFILIAL"])) : string.Empty);

			return RMSConvert.ToInt32( AdapterContext.DBS.QueryValue(0, sql, new object[] { RMSConvert.ToInt32(row["CODCOLIGADA"], 0),
																							RMSConvert.ToInt32(row["CODCOLCFO"], 0),
																							RMSConvert.ToString(row["CODCFO"]),																						
                                                                                            RMSConvert.ToString(row["NUMEROBANCO"]),
                                                                                            RMSConvert.ToString(row["CODIGOAGENCIA"]),
                                                                                            RMSConvert.ToString(row["CONTACORRENTE"]) }), 0);
		}

        /// <summary>
        /// Saves each message payment row through a FinDadosPgtoDataBR server that shares the
        /// adapter's database session. The context system code is switched to "F" for the saves and
        /// restored in the finally block, even if a save fails.
        /// </summary>
        private void InsertEditFdadosPagto(DataSet dsDataServer)
        {
            string codSistema = AdapterContext.ContextItem.RMContext.CodSistema;
			if (dsDataServer.Tables.Contains("FDADOSPGTO") && dsDataServer.Tables["FDADOSPGTO"] != null && dsDataServer.Tables["FDADOSPGTO"].Rows.Count > 0)
			{
				try
				{
					using (IRMSDataServer dataserver = RMSBroker.CreateServer<IRMSDataServer>("FinDadosPgtoDataBR"))
					{
						AdapterContext.ContextItem.RMContext.CodSistema = "F";
						((RMSServer)dataserver).DBS = AdapterContext.DBS;
						DataSet dsDataServerDadosPagto = new DataSet();
						DataRow rowDataServerDadosPagto;
						// Key company|record-company|record. It makes RemoveDadosPagto run once
						// per FCFO record, not once per payment row.
						var removidos = new HashSet<string>();
						foreach (DataRow rowMessageDadosPagto in dsDataServer.Tables["FDADOSPGTO"].Rows)
                        {
                            // Removing first and looking up second matters. Accounts not
                            // referenced in FDADOSPGTODEF are deleted, once per record, so only
                            // referenced accounts can still be found and updated. Everything else
                            // is inserted again from the message.
                            if (removidos.Add(string.Format("{0}|{1}|{2}", rowMessageDadosPagto["CODCOLIGADA"], rowMessageDadosPagto["CODCOLCFO"], rowMessageDadosPagto["CODCFO"])))
                                RemoveDadosPagto(rowMessageDadosPagto);

                            // Only accounts that survived the removal can be found here.
                            int idPagto = GetIdPagto(rowMessageDadosPagto);
							if (idPagto > 0)
							{
								// The primary key passed to ReadRecord is company, record company,
								// record code and IDPGTO, in that order.
								object[] pk = new object[] { rowMessageDadosPagto["CODCOLIGADA"].ToString(),
																	rowMessageDadosPagto["CODCOLCFO"].ToString(),
																	rowMessageDadosPagto["CODCFO"].ToString(),
																	idPagto};
								dsDataServerDadosPagto = dataserver.ReadRecord(AdapterContext.ContextItem.RMContext, pk);

								rowDataServerDadosPagto = dsDataServerDadosPagto.Tables[0].Rows[0];

								moveValoresDadosPagto(rowMessageDadosPagto, rowDataServerDadosPagto);
							}
							else
							{
								// No match: an empty dataset from the server receives a new row
								// filled from the message.
								dataserver.GetDataSet(out dsDataServerDadosPagto);

								rowDataServerDadosPagto = dsDataServerDadosPagto.Tables[0].NewRow();
								moveValoresDadosPagto(rowMessageDadosPagto, rowDataServerDadosPagto);
								dsDataServerDadosPagto.Tables[0].Rows.Add(rowDataServerDadosPagto);
							}
							// Each payment row is saved separately, so a failure on a later row
							// leaves the earlier ones saved.
							dataserver.SaveRecord(AdapterContext.ContextItem.RMContext, ref dsDataServerDadosPagto);
						}
					}
				}
				finally
				{
					AdapterContext.ContextItem.RMContext.CodSistema = codSistema;
				}
			}
		}


		/// <summary>
		/// Copies key and bank fields from the message row onto the data-server row.
		/// </summary>
		private void moveValoresDadosPagto(DataRow roworigem, DataRow rowdestino)
		{
			rowdestino["CODCOLIGADA"] = roworigem["CODCOLIGADA"];
			rowdestino["CODCOLCFO"] = roworigem["CODCOLCFO"];
			rowdestino["CODFILIAL"] = roworigem["CODFILIAL"];
			rowdestino["ATIVO"] = "1";
			rowdestino["CODCFO"] = roworigem["CODCFO"];
			// Every account saved here is written as active, with payment form "D" and flagged
			// with ISFENVITIX "S".
			rowdestino["FORMAPAGAMENTO"] = "D";
			rowdestino["ISFENVITIX"] = "S";
			rowdestino["NUMEROBANCO"] = RMSConvert.ToString(roworigem["NUMEROBANCO"]);
			rowdestino["CODIGOAGENCIA"] = RMSConvert.ToString(roworigem["CODIGOAGENCIA"]);
            rowdestino["DIGITOAGENCIA"] = RMSConvert.ToString(roworigem["DIGITOAGENCIA"]);
            rowdestino["CONTACORRENTE"] = RMSConvert.ToString(roworigem["CONTACORRENTE"]);
            rowdestino["DIGITOCONTA"] = RMSConvert.ToString(roworigem["DIGITOCONTA"]);
            rowdestino["DESCRICAO"] = RMSConvert.ToString(roworigem["DESCRICAO"]);
            rowdestino["FAVORECIDO"] = RMSConvert.ToString(roworigem["FAVORECIDO"]);
            rowdestino["CGCFAVORECIDO"] = RMSConvert.ToString(roworigem["CGCFAVORECIDO"]);

			// An empty description becomes bank-agency-account. Example: "001", "1234", "5678"
			// give "001-1234-5678".
			if (string.IsNullOrEmpty(RMSConvert.ToString(roworigem["DESCRICAO"])))
			{
				rowdestino["DESCRICAO"] = string.Format("{0}-{1}-{2}", RMSConvert.ToString(roworigem["NUMEROBANCO"]),
																	   RMSConvert.ToString(roworigem["CODIGOAGENCIA"]),
                                                                       RMSConvert.ToString(roworigem["CONTACORRENTE"]));
            }
            


        }
        /// <summary>
        /// Deletes the record's payment accounts that no FDADOSPGTODEF row references. When
        /// CODFILIAL is greater than 0, the branch filter is appended inside the NOT EXISTS
        /// subquery.
        /// </summary>
        private void RemoveDadosPagto(DataRow rowdadosPagto)
        {
			string sql = @"DELETE FROM FDADOSPGTO
                        WHERE CODCOLIGADA         =:CODCOLIGADA AND 
                        CODCOLCFO                 =:CODCOLCFO AND 
                        CODCFO                    =:CODCFO ";

			sql += string.Format(@" AND NOT EXISTS(SELECT 1
                                              FROM   FDADOSPGTODEF
                                              WHERE  FDADOSPGTODEF.CODCFO = FDADOSPGTO.CODCFO
                                                      AND FDADOSPGTODEF.CODCOLCFO = FDADOSPGTO.CODCOLCFO
                                                      AND FDADOSPGTODEF.CODCOLIGADA = FDADOSPGTO.CODCOLIGADA
                                                      AND FDADOSPGTODEF.IDPGTO = FDADOSPGTO.IDPGTO {0})", RMSConvert.ToInt32(rowdadosPagto["CODFILIAL"]) > 0 ? string.Format(" AND CODFILIAL={0} ", RMSConvert.ToInt32(rowdadosPagto["CODFILIAL"])) : string.Empty);
            
            AdapterContext.DBS.QueryExec(sql.ToString(), new object[] {RMSConvert.ToInt32(rowdadosPagto["CODCOLIGADA"]),
                                                                        RMSConvert.ToInt32(rowdadosPagto["CODCOLCFO"]),
                                                                        RMSConvert.ToString(rowdadosPagto["CODCFO"])
                                                                       });
        }

        /// <summary>
        /// Gives every payment row in the message this FCFO row's CODCFO and numbers IDPGTO 1, 2, 3
        /// in row order.
        /// </summary>
        private void TratarCodCFOPagto(DataRow rowCfo, DataSet dtsMensagem)
        {
            if (dtsMensagem.Tables.Contains("FDADOSPGTO"))
            {
				int idFdadosPgto = 1;
				foreach (DataRow rowDadosPgto in dtsMensagem.Tables["FDADOSPGTO"].Rows)
                {
                    rowDadosPgto["CODCFO"] = rowCfo["CODCFO"];
                    rowDadosPgto["IDPGTO"] = idFdadosPgto;
					idFdadosPgto += 1;
				}
            }
        }

        /// <summary>
        /// Sets every payment row's record company to the FCFO company (0 for global records) and
        /// its own company to the logged company. IDPGTO is renumbered from 1 the same way as in
        /// TratarCodCFOPagto.
        /// </summary>
        private void TratarColigadaGlobalPagto(DataRow rowCfo, DataSet dtsMensagem)
        {
            if (dtsMensagem.Tables.Contains("FDADOSPGTO"))
            {
				int idFdadosPgto = 1;
				foreach (DataRow rowDadosPgto in dtsMensagem.Tables["FDADOSPGTO"].Rows)
                {
                    rowDadosPgto["CODCOLCFO"] = rowCfo["CODCOLIGADA"];                    
					rowDadosPgto["CODCOLIGADA"] = rowCfo["CODCOLIGADALOGADO"];
					rowDadosPgto["IDPGTO"] = idFdadosPgto;
					idFdadosPgto += 1;
				}
            }
        }

		#endregion DadosPagto
	}
}
