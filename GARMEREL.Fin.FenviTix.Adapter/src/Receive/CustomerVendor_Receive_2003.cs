/*
 * Maps incoming customer and vendor messages onto the FCFO table and its payment table FDADOSPGTO,
 * then hands them to the base data-server adapter. DoPrepareDataset is the main path. On a
 * non-delete event, each FCFO message row is filled from BusinessContent, its state, municipality
 * and country are resolved, bank accounts are copied into FDADOSPGTO rows, the row is validated,
 * and CODCFO and CODCOLIGADA may be set. After that, payment rows are stamped with the parent
 * row's keys. On a delete whose code has more than one link, the link is queued for removal
 * (DoExecute returns it with the response), PAGREC is switched in the database and the FCFO rows
 * are dropped. After the upsert, InsertEditFdadosPagto replaces stored payment data through a
 * separate data server.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.Facade;
using GARMEREL.Fin.Lan.Intf;
using GARMEREL.Fin.Lib;
using GARMEREL.Fin.Parametros;
using GARMEREL.Fin.Parametros.Intf;
using GARMEREL.Fin.FenviTix.Adapter.BusinessContent;
using GARMEREL.Fin.FenviTix.Adapter.BusinessContent.Types;
using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Fis.Enderecos.IService;
using GARMEREL.Lib;
using GARMEREL.Lib.Server;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace GARMEREL.Fin.FenviTix.Adapter.Receive
{

    /// <summary>
    /// Adapter "CUSTOMERVENDOR" Versão "2.003"
    /// Versão 1 foi a responsável por poder receber a nova característica do Cliente/Fornecedor (Informação Bancária)
    /// Versão 2 feitos os tratamentos para não deixar gravar FDADOSPGTO em um cliente com código errado (substituição por -5)
    /// O mesmo para Coluna Pai de Cliente/Fornecedor (COLCOLCLI)
    /// </summary>
    [AdapterAttr("CUSTOMERVENDOR", "2.003")]
    public class CustomerVendor_Receive_2003 : EAIAdapterDataServerObjBase<CustomerVendor_Model_V2_BusinessContent>
    {
        /// <summary>
        /// Set by InitializeParams; SetInfoPais uses it to read the country classification
        /// parameter, so it must not be used before that call.
        /// </summary>
        protected FinEAIAdapterUtils adapterUtils;
        /// <summary>
        /// Country server created in InitializeParams; GetIdPais calls it to turn a received
        /// country code into an internal country id.
        /// </summary>
        protected GARMEREL.Fis.Enderecos.IFisPaisMod paisMod;
        /// <summary>
        /// Parameters read for company 1 in InitializeParams; TratarCodCFO reads
        /// UsarCodCfoSequencial from it to choose how CODCFO is built.
        /// </summary>
        protected FinCFOParams CfoParams;
        /// <summary>
        /// Link items queued by AddlistDeParaToDelete during a delete; DoExecute appends them to
        /// the execution result.
        /// </summary>
        protected List<EAIMsgDeParaItem> lstDeParaItem = new List<EAIMsgDeParaItem>();

        #region Mapeamento RM X Content

        /// <summary>
        /// Creates the three helpers that the non-delete path needs. DoPrepareDataset calls it for
        /// every non-delete row, always with company 1. It must run before SetInfoPais and
        /// TratarCodCFO, which use the fields it sets.
        /// </summary>
        private void InitializeParams(int codColigadaRM)
        {
            paisMod = RMSBroker.CreateServer<GARMEREL.Fis.Enderecos.IFisPaisMod>("FisPaisMod");
            CfoParams = FinCFOParams.Read(codColigadaRM);
            adapterUtils = new FinEAIAdapterUtils();
        }


        /// <summary>
        /// Binds the adapter to table FCFO, which DoPrepareDataset and DoReplicate reach through
        /// TableName, and to the data server FinCFODataBR, under system code "F".
        /// </summary>
        protected override void DoInitializeDataServer()
        {
            base.AdapterName = "CUSTOMERVENDOR";
            base.TableName = "FCFO";
            base.DataserverName = "FinCFODataBR";
            base.CodigoSistema = "F";
        }

        #endregion

        #region DePara Infos

        /// <summary>
        /// Extends the base link descriptors with two tables: FCFO under transaction CUSTOMERVENDOR
        /// and FDADOSPGTO under BANK.
        /// </summary>
        protected override GARMEREL.Eai.FenviTix.Adapter.ListInfoTableDePara DoGetInfoTableDePara()
        {
            ListInfoTableDePara lstInfoDePara = base.DoGetInfoTableDePara();
            //FCFO
            InfoTableDePara InfoTableCFO = new InfoTableDePara("FCFO", "CUSTOMERVENDOR");
            // CompanyInternalId is resolved as a foreign key into GFILIAL, using the pair
            // CODCOLIGADALOGADO|CODFILIALINTEGRACAO from the message row.
            InfoTableCFO.ColumnsName.Add(new InfoColumnDePara("CompanyInternalId", null, "GFILIAL") { ForeignKeyDePara = true, FieldsForeignKey = "CODCOLIGADALOGADO|CODFILIALINTEGRACAO", ColumnCaptionCode = "CodColigada", ColumnCaption = Resources.sFinColumnCaptionCodColigada });
            // The internal id of a customer or vendor is CODCOLIGADA|CODCFO. The delete path
            // builds the same shape, for example "1|000123", to count links in GEAIDEPARA, and
            // AddlistDeParaToDelete uses the same field list.
            InfoTableCFO.ColumnsName.Add(new InfoColumnDePara("InternalId", "CODCOLIGADA|CODCFO", "FCFO") { ColumnCaptionCode = "CODCFO", ColumnCaption = Resources.sFinColumnCaptionIdCodClienteOuFornecedor });
            lstInfoDePara.Add(InfoTableCFO);

            //FDADOSPGTO
            InfoTableDePara infoTableDADOSPGTO= new InfoTableDePara("FDADOSPGTO", "BANK");
            // The bank link points at FCONTA. Its four foreign-key fields are the FDADOSPGTO
            // columns that SetBankingInformationList fills, in the same order as
            // CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA.
            infoTableDADOSPGTO.ColumnsName.Add(new InfoColumnDePara("BankInternalId", "CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA", "FCONTA")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|NUMEROBANCO|CODIGOAGENCIA|CONTACORRENTE",
                ColumnCaptionCode = "CONTACORRENTE",
                ColumnCaption = Resources.sFinCaptionContaBancaria,
                InternalIdForeignKeyObrigatorio = false,
                ConsistirForeignKeyDePara = false
            });
            lstInfoDePara.Add(infoTableDADOSPGTO);
            return lstInfoDePara;
        }

        #endregion

        #region Infos Extras Protheus

        /// <summary>
        /// Builds a new descriptor on every call, pairing alias SA1 with routine MATA030 and alias
        /// SA2 with routine MATA020.
        /// </summary>
        public override EaiInfoProtheusPar GetInfoProtheus()
        {
            var retorno = new EaiInfoProtheusPar
            {
                InfoAdapterProtheus = new List<EaiInfoAdapterProtheusPar>
                {
                    new EaiInfoAdapterProtheusPar {Alias = "SA1", Rotina = "MATA030"},
                    new EaiInfoAdapterProtheusPar {Alias = "SA2", Rotina = "MATA020"}
                }
            };

            return retorno;
        }

        #endregion

        #region Eventos da BO

        /// <summary>
        /// Runs after the base preparation. The order inside each non-delete row matters.
        /// SetFieldsCustomerVendor writes PAGREC and CODEXTERNO, which setCODCFO reads later.
        /// SetAddress writes CODETD and the country column. SetInfoPais then replaces the country
        /// with its internal id, so ValidateCodEtdMI can filter states by that id.
        /// </summary>
        protected override void DoPrepareDataset(ref EAIPrepareDataServerObjResult parms)
        {
            base.DoPrepareDataset(ref parms);
            int codColigada;
            int contador = 0;
            // Any Type other than exactly "Customer", including null-free values such as "Vendor",
            // counts as payable. Only the delete path uses this value, and AtualizaPagRecCliFor
            // reverses it.
            int pagRec = this.BusinessContent.Type.Equals("Customer") ? (short)FinLanPagRecEnum.Receber : (short)FinLanPagRecEnum.Pagar;

            // A blank Code means the record gets a generated CODCFO (see TratarCodCFO). On delete,
            // a blank Code skips the link count altogether.
            string codcfoCustomerMessage = this.BusinessContent.Code;

            //Valida / Popula Dados de Pagamento
            string internalId = this.BusinessContent.InternalId;

            // The payment table is created here only when the message carries bank data and the
            // table is absent. SetBankingInformationList writes into it without checking, and
            // AddTbDadosPagto also adds the FCFO relation.
            if (this.BusinessContent.ListOfBankingInformation != null && !parms.DataSet.Tables.Contains("FDADOSPGTO"))
                AddTbDadosPagto(parms.DataSet);


            foreach (DataRow rowMsg in parms.DataSet.Tables[this.TableName].Rows)
            {


                // Runs for deletes too, so in shared branch mode CODFILIALINTEGRACAO is cleared
                // before any key is built.
                setCodFilial(rowMsg);

                //Liberar primeira Coligada (Global)
                codColigada = 1;

                // Only create and update events go through the full mapping; a delete only needs
                // the link bookkeeping in the else branch.
                if (this.AdapterContext.ContextItem.Message.EventType != EventTypeEnum.Delete)
                {
                    // Must come before SetInfoPais (adapterUtils, paisMod) and TratarCodCFO
                    // (CfoParams), which would otherwise find null fields.
                    InitializeParams(codColigada);

                    SetFieldsCustomerVendor(rowMsg);
                    SetGovernamentalInformation(rowMsg);
                    SetCodMunicipio(rowMsg);
                    SetAddress(rowMsg);
                    SetInfoPais(rowMsg);
                    SetShippingAddress(rowMsg);

                    //Monta Limite de Credito
                    if (BusinessContent.CreditInformation != null)
                        rowMsg["LIMITECREDITO"] = BusinessContent.CreditInformation.CreditLimit;

                    // Adds one FDADOSPGTO row per bank entry. Their keys stay empty until
                    // TratarCodCFOPagto and TratarColigadaGlobalPagto run at the end of the
                    // iteration.
                    SetBankingInformationList(parms.DataSet);

                    //Valida codETD passado no XML
                    ValidateCodEtdMI(rowMsg);

                    // Throws RMSValidateException, which ends preparation before any code or
                    // company is assigned.
                    DoValidate(rowMsg);

                    // With a code in the message, CODCFO keeps that code from
                    // SetFieldsCustomerVendor and CODCOLIGADA keeps the value received. Without
                    // one, both are derived here.
                    if (string.IsNullOrWhiteSpace(codcfoCustomerMessage))
                    {
                        TratarCodCFO(rowMsg);

                        TratarColigadaGlobal(rowMsg, codColigada);
                    }
                }
                else
                {
                    // Delete path: only a message with a code can be matched against existing
                    // links.
                    if (!string.IsNullOrWhiteSpace(codcfoCustomerMessage))
                    {
                        int colCfo;
                        // An empty or non-numeric CODCOLIGADA falls back to 1, the company used
                        // throughout this method.
                        if (!int.TryParse(RMSConvert.ToString(rowMsg["CODCOLIGADA"], ""), out colCfo))
                            colCfo = codColigada;

                        string codIntCFO = $"{colCfo}|{codcfoCustomerMessage}";
                        // Counts every FCFO link with the value, for example "1|000123". A result
                        // of 1 leaves the delete to the base adapter unchanged.
                        contador = GetTotalRegistrosDeParaFcfo(codIntCFO);

                        // More than one link means the same record is still referenced under
                        // another link. So only this message's link is queued for removal, and the
                        // stored record switches to the other payable/receivable type instead of
                        // being deleted.
                        if (contador > 1)
                        {
                            AddlistDeParaToDelete(internalId);
                            AtualizaPagRecCliFor(colCfo, codcfoCustomerMessage, pagRec, this.AdapterContext.ContextItem.RMContext.CodUsuario);
                        }
                    }
                    else
                    {
                        // Resets the counter so that a delete without a code never reaches the
                        // dataset clearing below.
                        contador = 0;
                    }
                }
                // Both calls run after CODCFO and CODCOLIGADA are final, so every payment row
                // carries its parent's keys as required by the FKFCFO_DADOSPAGTO relation. Each
                // call renumbers IDPGTO from 1.
                TratarCodCFOPagto(rowMsg, parms.DataSet);
                TratarColigadaGlobalPagto(rowMsg, parms.DataSet);
            }

            // contador holds the count from the last row processed. When it is above 1 on a
            // delete, every FCFO row is removed from the message dataset, so the base delete has
            // nothing to act on.
            if (this.AdapterContext.ContextItem.Message.EventType == EventTypeEnum.Delete && contador > 1)//Regra para apagar várias coligadas e deixar a Global (colCfo = 1)
            {
                LimpaDataSetClientFornecedor(parms.DataSet);
            }
        }

        /// <summary>
        /// Copies each bank entry into a new FDADOSPGTO row. It needs the table that
        /// DoPrepareDataset or DoBeforeCopyDsMessageToDsDataServer creates. It does nothing when
        /// the list is null.
        /// </summary>
        private void SetBankingInformationList(DataSet dataSet)
        {
            if (BusinessContent.ListOfBankingInformation != null)
                foreach (BankingInformation_Model_V1 bankingInformation in BusinessContent.ListOfBankingInformation)
                {
                    DataRow row = dataSet.Tables["FDADOSPGTO"].NewRow();
                    row["NUMEROBANCO"] = bankingInformation.BankCode;
                    row["DESCRICAO"] = bankingInformation.BankName;
                    row["CODIGOAGENCIA"] = bankingInformation.BranchCode;
                    row["DIGITOAGENCIA"] = bankingInformation.BranchKey;
                    row["CONTACORRENTE"] = bankingInformation.CheckingAccountNumber;
                    row["DIGITOCONTA"] = bankingInformation.CheckingAccountNumberKey;
                    dataSet.Tables["FDADOSPGTO"].Rows.Add(row);
                }
        }

        private void SetFieldsCustomerVendor(DataRow row)
        {
            // CODEXTERNO keeps the received code; setCODCFO later trims it and embeds it in a
            // composed CODCFO.
            row["CODCFO"] = BusinessContent.Code;
            row["CODEXTERNO"] = BusinessContent.Code;
            row["NOMEFANTASIA"] = BusinessContent.ShortName;
            row["NOME"] = BusinessContent.Name;
            // Same rule as pagRec in DoPrepareDataset: "Customer" gives Receber and anything else
            // gives Pagar. GetTypeCustomerVendor later reads this as "1" or another value.
            row["PAGREC"] = BusinessContent.Type.Equals("Customer") ? (short)FinLanPagRecEnum.Receber : (short)FinLanPagRecEnum.Pagar;
            // Exact, case-sensitive matches: EntityType "Person" gives "F" and anything else "J";
            // RegisterSituation "Active" gives ATIVO 1 and anything else 0. A null in Type,
            // EntityType or RegisterSituation makes Equals throw.
            row["PESSOAFISOUJUR"] = BusinessContent.EntityType.Equals("Person") ? "F" : "J";
            row["DATACRIACAO"] = BusinessContent.RegisterDate;
            row["ATIVO"] = BusinessContent.RegisterSituation.Equals("Active") ? 1 : 0;
        }

        /// <summary>
        /// Walks the government identifiers using exact, case-sensitive names. CNPJ and CPF both go
        /// to CGCCFO, so a later entry overwrites an earlier one. Unknown names are ignored.
        /// </summary>
        private void SetGovernamentalInformation(DataRow row)
        {
            if (BusinessContent.GovernmentalInformation != null)
                foreach (GovernamentalInformation_Model_V1 governamentalInformation in BusinessContent.GovernmentalInformation)
                {
                    if (governamentalInformation.name.Equals("CNPJ")
                    || governamentalInformation.name.Equals("CPF"))
                        row["CGCCFO"] = governamentalInformation.Value;

                    else if (governamentalInformation.name.Equals("Inscricao Estadual"))
                        row["INSCRESTADUAL"] = governamentalInformation.Value;
                    else if (governamentalInformation.name.Equals("Inscricao Municipal"))
                        row["INSCRMUNICIPAL"] = governamentalInformation.Value;
                }
        }

        /// <summary>
        /// Copies the main address when present. The CODETD and country values written here are the
        /// inputs that SetInfoPais and ValidateCodEtdMI then resolve.
        /// </summary>
        private void SetAddress(DataRow row)
        {
            if (BusinessContent.Address != null)
            {
                row["RUA"] = BusinessContent.Address.Address;
                row["COMPLEMENTO"] = BusinessContent.Address.Complement;
                row["NUMERO"] = BusinessContent.Address.Number;
                row["BAIRRO"] = BusinessContent.Address.District;
                row["CEP"] = BusinessContent.Address.ZIPCode;
                row["CAIXAPOSTAL"] = BusinessContent.Address.POBox;
                row["CIDADE"] = BusinessContent.Address.City.CityDescription;
                row["CODETD"] = BusinessContent.Address.State.StateCode;
                row["IDPAIS"] = BusinessContent.Address.Country.CountryCode;
                row["PAIS"] = BusinessContent.Address.Country.CountryDescription;
            }
        }

        /// <summary>
        /// Copies the delivery address. City, State and Country are each checked for null, and any
        /// missing part leaves its columns as they were.
        /// </summary>
        private void SetShippingAddress(DataRow row)
        {
            if (BusinessContent.ShippingAddress != null)
            {
                row["RUAENTREGA"] = BusinessContent.ShippingAddress.Address;
                row["COMPLEMENTREGA"] = BusinessContent.ShippingAddress.Complement;
                row["NUMEROENTREGA"] = BusinessContent.ShippingAddress.Number;
                row["BAIRROENTREGA"] = BusinessContent.ShippingAddress.District;
                row["CEPENTREGA"] = BusinessContent.ShippingAddress.ZIPCode;
                row["CAIXAPOSTALENTREGA"] = BusinessContent.ShippingAddress.POBox;
                if (BusinessContent.ShippingAddress.City != null)
                {
                    row["CODMUNICIPIOENTREGA"] = BusinessContent.ShippingAddress.City.CityCode;
                    row["CIDADEENTREGA"] = BusinessContent.ShippingAddress.City.CityDescription;
                }
                if (BusinessContent.ShippingAddress.State != null)
                    row["CODETDENTREGA"] = BusinessContent.ShippingAddress.State.StateCode;
                if (BusinessContent.ShippingAddress.Country != null)
                {
                    row["IDPAISENTREGA"] = BusinessContent.ShippingAddress.Country.CountryCode;
                    row["PAISENTREGA"] = BusinessContent.ShippingAddress.Country.CountryDescription;
                }
            }
        }

        /// <summary>
        /// Ensures FDADOSPGTO, its columns and its relation exist in the data server's DataSet
        /// before the base copies the message into it; existing columns are left untouched.
        /// </summary>
        protected override DataSet DoBeforeCopyDsMessageToDsDataServer(DataSet dsDataServer)
        {
            // The payment rows travel to the data server's DataSet, where DoAfterUpsert saves them.
            AddTbDadosPagto(dsDataServer);
            return base.DoBeforeCopyDsMessageToDsDataServer(dsDataServer);
        }

        protected override EAIExecDataServerResult DoExecute(EAIExecDataServerParams parms)
        {
            // The links queued by a delete of a record that stays as the other type go out with the
            // response, so they are removed.
            var resultado = base.DoExecute(parms);
            resultado.DeParas.AddRange(lstDeParaItem);
            return resultado;
        }

        /// <summary>
        /// Runs after the FCFO record is saved, so the payment rows refer to a stored customer or
        /// vendor. Deletes never touch FDADOSPGTO here.
        /// </summary>
        protected override void DoAfterUpsert(DataSet dsDataServer)
        {
            if (this.AdapterContext.ContextItem.Message.EventType != EventTypeEnum.Delete)
            {
                InsertEditFdadosPagto(dsDataServer);
            }

        }

        /// <summary>
        /// Gathers every rule failure into one text and throws a single RMSValidateException. An
        /// empty builder lets processing continue.
        /// </summary>
        protected void DoValidate(DataRow rowOrigem)
        {
            StringBuilder strErro = new StringBuilder();

            this.BloquearTipoAmbos(strErro, rowOrigem);

            if (strErro.ToString() != string.Empty)
                throw new RMSValidateException(strErro.ToString());
        }

        /// <summary>
        /// Adds an Int32 IDPGTO column when the incoming payment table lacks it, so the IDPGTO
        /// writes in TratarCodCFOPagto and TratarColigadaGlobalPagto find a column.
        /// </summary>
        protected override void DoBeginPrepareDataset(ref EAIPrepareDataServerObjResult parms)
        {
            if (parms.DataSet.Tables.Contains("FDADOSPGTO"))
            {
                if (!parms.DataSet.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.IDPGTO))
                {
                    parms.DataSet.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.IDPGTO, typeof(Int32));
                }
            }
        }

        /// <summary>
        /// Validated is always true, so the outcome is only advisory. The message is set in every
        /// combination except exclusive company sharing with non-exclusive branch sharing.
        /// </summary>
        public override EAIValidatedSharedModeResult ValidateLevelCompanyBranch(EAIValidatedSharedModeParams parms, EAIValidatedSharedModeResult result, SharingModeEnum sharedModeEmpresa, SharingModeEnum sharedModeFilial)
        {
            result.Validated = true;


            if (sharedModeEmpresa != SharingModeEnum.Exclusive || sharedModeFilial == SharingModeEnum.Exclusive)
            {
                result.ValidationMessage = Resources.SFinValidEAI2Compartilhamento;
            }

            return result;
        }

        /// <summary>
        /// Replication is skipped when any row has CODCOLIGADA 0, the global value
        /// TratarColigadaGlobal writes. An empty CODCOLIGADA is ignored, and a non-numeric one
        /// converts to -1, so neither blocks replication.
        /// </summary>
        protected override void DoReplicate(EAIReplicateDataServerParms parms)
        {
            bool bExecReplicate = true;

            foreach (DataRow row in parms.DataSet.Tables[this.TableName].Rows)
            {
                if (!string.IsNullOrEmpty(RMSConvert.ToString(row["CODCOLIGADA"])))
                    if (RMSConvert.ToInt32(row["CODCOLIGADA"], -1) == 0)
                        bExecReplicate = false;
            }

            if (bExecReplicate)
            {
                // Clears the branch column name before the base replication runs, so no branch
                // column is used.
                this.ApiReplicate.ColumnNameFilial = string.Empty;
                base.DoReplicate(parms);
            }
                
        }

        #region Replicate

        /// <summary>
        /// Only delegates to the base implementation.
        /// </summary>
        protected override void DoReplicateNewColigada(EAIReplicateNewColigadaParms parms)
        {
            // Tratamento retirado do DoReplicateNewColigada() podido haver erro por vedação implícita
            // Se houver a necessidade de métodos privados ou protegidos na DO, repasse-as como virtuais e
            // altere a cl_ace<versão> do BC que herda da BO em questão e atualize a .dll no Adapter

            base.DoReplicateNewColigada(parms);
        }


        #endregion

        #endregion


        #region Eventos Privados

        /// <summary>
        /// Composes CODCFO as CODLOJA;type+trimmed CODEXTERNO+branch. For example, CODLOJA "01",
        /// PAGREC "1" and CODEXTERNO "ABC  " give "01;CABC" in shared branch mode, or "01;CABC;02"
        /// in exclusive mode with branch "02".
        /// </summary>
        private void setCODCFO(DataRow rowMsg)
        {
            rowMsg["CODCFO"] = string.Format("{0};{1}{2}{3}", rowMsg["CODLOJA"], GetTypeCustomerVendor(rowMsg), RMSConvert.ToString(rowMsg["CODEXTERNO"]).TrimEnd(), GetCodFilial(rowMsg));
        }

        /// <summary>
        /// In shared branch mode the branch is dropped from the row, which matches GetCodFilial
        /// leaving it out of the composed code.
        /// </summary>
        private void setCodFilial(DataRow rowMsg)
        {
            if (this.CompartilhamentoFilial == SharingModeEnum.Shared)
                rowMsg["CODFILIALINTEGRACAO"] = DBNull.Value;
        }

        /// <summary>
        /// Chosen when the parameters require sequential codes; the row then carries 0 as CODCFO.
        /// </summary>
        private void SetDefaultCODCFO(DataRow rowMsg)
        {
            rowMsg["CODCFO"] = 0;
        }


        /// Concatenar internalID igual a colocagem de internal id da profundidade 0
        /// que é na DoGetInfoTableDePara concatena CODEXTERNO | CODFILIALINTEGRACAO pelo sistema 
        private string GetCodFilial(DataRow rowMsgOrigem)
        {
            // Only exclusive branch mode appends ";branch", for example ";02". Any other mode
            // contributes nothing.
            if (this.CompartilhamentoFilial == SharingModeEnum.Exclusive)
                return string.Format(";{0}", RMSConvert.ToString(rowMsgOrigem["CODFILIALINTEGRACAO"]));
            else
                return string.Empty;
        }

        /// <summary>
        /// Chooses between the sequential form (SetDefaultCODCFO) and the composed form
        /// (setCODCFO), based on CfoParams read in InitializeParams.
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
        /// CODCOLIGADA becomes 0 only when the API does not allow multiple company groups and
        /// company sharing is Shared. Otherwise it is the company passed in, which DoPrepareDataset
        /// always sets to 1. DoReplicate later skips rows marked 0.
        /// </summary>
        private void TratarColigadaGlobal(DataRow rowCfo, int codColigadaLogado)
        {
            if (!((EAIAPIAdapterBase)this.APIDataServer).AllowMultipleCompanyGroups() && this.CompartilhamentoColigada == SharingModeEnum.Shared)
            {
                // Se for compartilhado, indica que os cliente/fornecedor poderao ser acessado de qualquer coligada, 
                // desta forma o codigo da coligada é gravado como zero indicando que é um cliente global
                rowCfo["CODCOLIGADA"] = 0;
            }
            else
            {
                // Se for exclusivo, indica que os cliente/fornecedor poderao ser acessado somente na coligada
                // gravada na TOTVSANALYTICSCONFIGTENANT, desta forma usamos a coligada recebida no adapter forçando
                // o processamento na nova coligada caso tenham enviado codigo diferente do indicado, ou replicando
                // caso os demais campos tenham atualizações
                rowCfo["CODCOLIGADA"] = codColigadaLogado;
            }
        }

        /// <summary>
        /// Keeps only the last five characters of a longer municipality code, for example "1234567"
        /// becomes "34567". Codes of five characters or fewer, and empty or null values, are left
        /// as they are.
        /// </summary>
        private void SetCodMunicipio(DataRow rowMessage)
        {
            string codMunicipio = RMSConvert.ToString(rowMessage["CODMUNICIPIO"], string.Empty);

            if (!string.IsNullOrEmpty(codMunicipio))
            {
                // Modelo de dados aceita até 10 digitos, mas quando preenchido é igual ao código de pais + código de municipio
                if (codMunicipio.Length > 5)
                    rowMessage["CODMUNICIPIO"] = codMunicipio.Substring(codMunicipio.Length - 5);
            }
        }

        /// <summary>
        /// Checks the received state code in steps. First it looks for an international state that
        /// has no country. If none is found, it looks in GETD, filtered by country when one is
        /// present. If that also fails, it maps the code through GETDMX and stores the mapped code.
        /// If nothing matches, it logs an error without throwing and blanks CODETD. An empty CODETD
        /// skips every step.
        /// </summary>
        private void ValidateCodEtdMI(DataRow rowMessage)
        {
            string codETD = RMSConvert.ToString(rowMessage["CODETD"]);
            string codPais = GetColumnPais(rowMessage);

            List<object> lstParams = new List<object>();
            lstParams.Add(codETD);

            // Starts as a single space so the GETD query is still well formed when no country
            // filter is added.
            string whereCodPais = " ";


            int? idPais = null;
            if (!string.IsNullOrEmpty(RMSConvert.ToString(rowMessage[codPais])))
            {
                //Convert para inteiro para ficar idêntico a Estrutura original EAI (CustomerVendor.cs)
                idPais = RMSConvert.ToInt32(rowMessage[codPais]);
                // The parameter list order, CODETD then IDPAIS, must match the order of the
                // placeholders in the query built below.
                lstParams.Add(idPais.Value);
                whereCodPais += " AND IDPAIS = :IDPAIS ";
            }

            if (!string.IsNullOrEmpty(codETD))
            {
                //Caso seja internacional e não informar país
                string SQLETDValidateIntern = "SELECT CODETD FROM GETD (NOLOCK) WHERE IDPAIS IS NULL AND NACIONAL = 'N' AND CODETD = :CODETD";

                // A match here accepts the code as it stands, without checking the country.
                if (!this.AdapterContext.DBS.QueryFind(SQLETDValidateIntern, codETD))
                {
                    string SQLETD = $"SELECT CODETD FROM GETD (NOLOCK) WHERE CODETD = :CODETD {whereCodPais}";

                    DataTable dt = this.AdapterContext.DBS.QuerySelect("GETD", SQLETD, lstParams.ToArray());
                    if (dt.Rows.Count <= 0)
                    {
                        // Second lookup: the received code is treated as a CODETDMX alias, and
                        // CODETD is replaced by the code it maps to.
                        SQLETD = "SELECT CODETD FROM GETDMX (NOLOCK) WHERE CODETDMX = :CODETD ";

                        dt = this.AdapterContext.DBS.QuerySelect("GETD", SQLETD, codETD);
                        if (dt.Rows.Count <= 0)
                        {
                            string message = string.Format(Resources.sFinEAICustomerVendorETD, codETD);

                            if (idPais.HasValue)
                            {
                                // Adds the country to the message only when one was used to filter
                                // the search.
                                message += string.Format(Resources.sFinEAICustomerVendorPais, idPais.Value);
                            }

                            base.NotifyLogError(new RMSValidateException(message), message);
                            rowMessage["CODETD"] = string.Empty;
                        }
                        else
                        {
                            rowMessage["CODETD"] = RMSConvert.ToString(dt.Rows[0]["CODETD"]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A PAGREC whose text is "1" gives "C"; any other value, empty included, gives "F".
        /// </summary>
        private string GetTypeCustomerVendor(DataRow rowMessage)
        {
            return RMSConvert.ToString(rowMessage["PAGREC"]) == "1" ? "C" : "F";
        }

        /// <summary>
        /// Replaces the received country code with the internal id found under the configured
        /// classification. When no id is found, the received value stays, and an error is logged
        /// only if a state code is present. Nothing happens when the country column is empty.
        /// </summary>
        private void SetInfoPais(DataRow rowMessage)
        {
            string codpais = GetColumnPais(rowMessage);
            if (!string.IsNullOrEmpty(RMSConvert.ToString(rowMessage[codpais], string.Empty)))
            {
                int CodClassifPais = adapterUtils.GetParamClassifPais(this.APIDataServer, this.AdapterContext);

                string valorPais = RMSConvert.ToString(rowMessage[codpais]);
                int idpais = GetIdPais(valorPais, CodClassifPais);

                // Logs the classification parameter value for every row that has a country.
                this.NotifyLogInfo("CODCLASSIFICPAIS", CodClassifPais);

                if (idpais > 0)
                    rowMessage[codpais] = idpais;
                else if (Convert.ToString(rowMessage["CODETD"]).Length > 0)
                {
                    string msgError = string.Format(Resources.sFinCodPaisClassificacao, valorPais, CodClassifPais, "CODCLASSIFICPAIS");
                    this.NotifyLogError(new RMSValidateException(msgError), msgError);
                }
            }
        }

        /// <summary>
        /// Prefers IDPAIS when the message table has that column and falls back to CODPAIS;
        /// SetInfoPais and ValidateCodEtdMI both use this.
        /// </summary>
        private string GetColumnPais(DataRow rowMessage)
        {
            if (rowMessage.Table.Columns.Contains("IDPAIS"))
                return "IDPAIS";
            else
                return "CODPAIS";
        }

        /// <summary>
        /// An empty code returns 0 without calling paisMod. Otherwise paisMod must already be set
        /// by InitializeParams.
        /// </summary>
        protected int GetIdPais(string codPais, int codClassifPais)
        {
            if (string.IsNullOrEmpty(codPais))
                return 0;
            //por questões de lentidão, foi fixado para o não tratamento Municipal
            else
                return paisMod.RetornaIDPais(codPais, codClassifPais);
        }

        /// <summary>
        /// Adds a message when PAGREC converts to the Ambos value of FinCFOCliForEnum; DoValidate
        /// then throws with it.
        /// </summary>
        protected void BloquearTipoAmbos(StringBuilder strErro, DataRow rowOrigem)
        {
            string pagRec = RMSConvert.ToString(rowOrigem["PAGREC"]);
            if ((FinCFOCliForEnum)RMSEnum<FinCFOCliForEnum>.Enum(pagRec) == FinCFOCliForEnum.Ambos)
                strErro.AppendLine(Resources.sFinValidBloqueaClienteForncedorAmbos);
        }

        /// <summary>
        /// Counts the FCFO links whose internal value equals valorRM; a missing result converts to
        /// 0.
        /// </summary>
        private int GetTotalRegistrosDeParaFcfo(string valorRM)
        {
            string sql = "SELECT COUNT(*) FROM GEAIDEPARA (NOLOCK) WHERE TABELARM = 'FCFO' AND VALORRM =:VALORRM";
            return RMSConvert.ToInt32(this.AdapterContext.DBS.QueryValue(0, sql, valorRM), 0);
        }

        /// <summary>
        /// Walks the rows from last to first, because Delete on a row added in memory removes it
        /// from the collection, and moving forward would skip rows.
        /// </summary>
        protected void LimpaDataSetClientFornecedor(DataSet ds)
        {
            for (int i = ds.Tables["FCFO"].Rows.Count; i > 0; i--)
                ds.Tables["FCFO"].Rows[i - 1].Delete();
        }

        /// <summary>
        /// Writes the opposite type to the stored record. A received Receber stores the Pagar code,
        /// and anything else stores the Receber code. The arguments follow the placeholder order
        /// PAGREC, RECMODIFIEDBY, CODCOLIGADA, CODCFO.
        /// </summary>
        private void AtualizaPagRecCliFor(int codColCfo, string codCfo, int pagRec, string codUsuario)
        {
            string sql = @"UPDATE FCFO
                    SET FCFO.PAGREC = :PAGREC,
                      RECMODIFIEDBY = :RECMODIFIEDBY,
                      RECMODIFIEDON = $DATE
                    WHERE FCFO.CODCOLIGADA = :CODCOLIGADA
                    AND FCFO.CODCFO = :CODCFO";
            int pagRecAlt = pagRec == (short)FinLanPagRecEnum.Receber ? RMSConvert.ToInt32(RMSEnum<FinLanPagRecEnum>.Code(FinLanPagRecEnum.Pagar)) : RMSConvert.ToInt32(RMSEnum<FinLanPagRecEnum>.Code(FinLanPagRecEnum.Receber));
            this.AdapterContext.DBS.QueryExec(sql, pagRecAlt, codUsuario, codColCfo, codCfo);
        }

        /// <summary>
        /// Queues an FCFO link keyed by the message InternalId under this adapter's transaction
        /// name; DoExecute later adds it to the result's link list.
        /// </summary>
        private void AddlistDeParaToDelete(string valorExterno)
        {
            var deParaDelete = new EAIMsgDeParaItem();
            deParaDelete.TabelaRM = "FCFO";
            deParaDelete.CamposRm = "CODCOLIGADA|CODCFO";
            deParaDelete.ValorExterno = valorExterno;
            deParaDelete.TransactionName = this.AdapterName;
            this.lstDeParaItem.Add(deParaDelete);
        }

        #endregion

        #region Dados Pagamento

        /// <summary>
        /// Links FCFO(CODCOLIGADA, CODCFO) to FDADOSPGTO(CODCOLCFO, CODCFO). This Relations.Add
        /// overload also creates a foreign-key constraint, so every non-null key pair in a payment
        /// row must match an FCFO row. Both tables must already contain these columns.
        /// </summary>
        private void AddRelationDatasetDadosPagto(DataSet ds)
        {
            DataColumn[] keyColumn = new DataColumn[2];
            keyColumn[0] = ds.Tables["FCFO"].Columns["CODCOLIGADA"];
            keyColumn[1] = ds.Tables["FCFO"].Columns["CODCFO"];

            DataColumn[] foreignKeyColumn = new DataColumn[2];
            foreignKeyColumn[0] = ds.Tables["FDADOSPGTO"].Columns["CODCOLCFO"];
            foreignKeyColumn[1] = ds.Tables["FDADOSPGTO"].Columns["CODCFO"];
            ds.Relations.Add("FKFCFO_DADOSPAGTO", keyColumn, foreignKeyColumn);
        }

        /// <summary>
        /// Adds the payment table and any missing columns with fixed types, keeps columns already
        /// present, and finishes by adding the FCFO relation.
        /// </summary>
        protected void AddTbDadosPagto(DataSet ds)
        {

            if (!ds.Tables.Contains("FDADOSPGTO"))
                ds.Tables.Add("FDADOSPGTO");
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.IDPGTO))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.IDPGTO, typeof(Int32));
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.CODCOLIGADA))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.CODCOLIGADA, typeof(Int16));
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.CODCOLCFO))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.CODCOLCFO, typeof(Int16));
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.CODFILIAL))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.CODFILIAL, typeof(Int16));
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.CODCFO))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.CODCFO, typeof(string));
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.IDPGTO))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.IDPGTO, typeof(int));
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.DESCRICAO))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.DESCRICAO, typeof(string));
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.FAVORECIDO))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.FAVORECIDO, typeof(string));
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.CGCFAVORECIDO))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.CGCFAVORECIDO, typeof(string));
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.FORMAPAGAMENTO))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.FORMAPAGAMENTO, typeof(string));
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.NUMEROBANCO))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.NUMEROBANCO, typeof(string));
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.CODIGOAGENCIA))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.CODIGOAGENCIA, typeof(string));
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.DIGITOAGENCIA))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.DIGITOAGENCIA, typeof(string));
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.CONTACORRENTE))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.CONTACORRENTE, typeof(string));
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.DIGITOCONTA))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.DIGITOCONTA, typeof(string));
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.NOMEAGENCIA))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.NOMEAGENCIA, typeof(string));
            if (!ds.Tables["FDADOSPGTO"].Columns.Contains(QFinDadosPgto.ISFENVITIX))
                ds.Tables["FDADOSPGTO"].Columns.Add(QFinDadosPgto.ISFENVITIX, typeof(string));

            AddRelationDatasetDadosPagto(ds);
        }

        /// <summary>
        /// Looks for a stored account of the same owner with the same bank, agency and account
        /// number, and returns its IDPGTO, or 0 when there is none. Rows kept by RemoveDadosPagto
        /// are the only ones it can still find.
        /// </summary>
        private int GetIdPagto(DataRow row)
        {
            string sql = @" SELECT IDPGTO
                      FROM FDADOSPGTO NOLOCK
                      WHERE  CODCOLIGADA     =:CODCOLIGADA
                            AND CODCOLCFO    =:CODCOLCFO
                            AND CODCFO       =:CODCFO                            
                            AND NUMEROBANCO  =:NUMEROBANCO
                            AND CODIGOAGENCIA=:CODIGOAGENCIA
                            AND CONTACORRENTE=:CONTACORRENTE {0}";

            // CODFILIAL is inlined only when it is above zero. For example, 3 adds " AND
            // CODFILIAL=3 ", while 0 or empty adds nothing.
            sql = string.Format(sql, RMSConvert.ToInt32(row["CODFILIAL"]) > 0 ? $" AND CODFILIAL={RMSConvert.ToInt32(row["CODFILIAL"])} " : string.Empty);

            return RMSConvert.ToInt32(this.AdapterContext.DBS.QueryValue(0, sql,
                RMSConvert.ToInt32(row["CODCOLIGADA"], 0), RMSConvert.ToInt32(row["CODCOLCFO"], 0), RMSConvert.ToString(row["CODCFO"]),
                                             RMSConvert.ToString(row["NUMEROBANCO"]), RMSConvert.ToString(row["CODIGOAGENCIA"]), RMSConvert.ToString(row["CONTACORRENTE"])), 0);
        }

        /// <summary>
        /// Saves every payment row of the data-server DataSet through FinDadosPgtoDataBR. It shares
        /// the adapter's DBS and switches CodSistema to "F" during the work; the finally block
        /// restores the original value even when a save throws. An absent or empty table skips
        /// everything.
        /// </summary>
        private void InsertEditFdadosPagto(DataSet dsDataServer)
        {
            string codSistemaOrigem = this.AdapterContext.ContextItem.RMContext.CodSistema;
            if (dsDataServer.Tables.Contains("FDADOSPGTO") && dsDataServer.Tables["FDADOSPGTO"] != null &&
               dsDataServer.Tables["FDADOSPGTO"].Rows.Count > 0)
            {

                try
                {
                    using (IRMSDataServer dsFDADOSPGTO = RMSBroker.CreateServer<IRMSDataServer>("FinDadosPgtoDataBR"))
                    {
                        this.AdapterContext.ContextItem.RMContext.CodSistema = "F";
                        ((RMSServer)dsFDADOSPGTO).DBS = this.AdapterContext.DBS;

                        DataSet ds = new DataSet();
                        DataRow row;
                        var removidos = new HashSet<string>();
                        foreach (DataRow rowdadosPagto in dsDataServer.Tables["FDADOSPGTO"].Rows)
                        {
                            //removendo dados de pagamento antigos, uma vez por registro
                            if (removidos.Add(string.Format("{0}|{1}|{2}", rowdadosPagto["CODCOLIGADA"], rowdadosPagto["CODCOLCFO"], rowdadosPagto["CODCFO"])))
                                RemoveDadosPagto(rowdadosPagto);

                            int idpgto = GetIdPagto(rowdadosPagto);

                            // A surviving stored account is read and overwritten. Otherwise a new
                            // row is built in an empty schema from GetDataSet.
                            if (idpgto > 0)
                            {
                                var keys = new object[]
                                    {
                                                    rowdadosPagto[QFinDadosPgto.CODCOLIGADA].ToString(),
                                                        rowdadosPagto[QFinDadosPgto.CODCOLCFO].ToString(),
                                                        rowdadosPagto[QFinDadosPgto.CODCFO].ToString(),
                                                    idpgto
                                    };
                                // The key order is company, owner company, CFO code and payment
                                // id. The first three are passed as text and the id as an integer.
                                ds = dsFDADOSPGTO.ReadRecord(this.AdapterContext.ContextItem.RMContext, keys);
                                row = ds.Tables[0].Rows[0];
                                moveValoresDadosPagto(rowdadosPagto, row);
                            }
                            else
                            {
                                dsFDADOSPGTO.GetDataSet(out ds);
                                row = ds.Tables[0].NewRow();
                                moveValoresDadosPagto(rowdadosPagto, row);
                                ds.Tables[0].Rows.Add(row);
                            }

                            // Each account is saved on its own, so a failure on one row leaves the
                            // rows before it saved.
                            dsFDADOSPGTO.SaveRecord(this.AdapterContext.ContextItem.RMContext, ref ds);
                        }
                    }
                }
                finally
                {
                    this.AdapterContext.ContextItem.RMContext.CodSistema = codSistemaOrigem;
                }
            }
        }

        /// <summary>
        /// Copies one payment row into the data server's row. When the description is empty, it is
        /// built from bank, agency and account; for example "001", "1234" and "98765" give
        /// "001-1234-98765".
        /// </summary>
        private void moveValoresDadosPagto(DataRow roworigem, DataRow rowdestino)
        {
            rowdestino[QFinDadosPgto.CODCOLIGADA] = roworigem[QFinDadosPgto.CODCOLIGADA];
            rowdestino[QFinDadosPgto.CODCOLCFO] = roworigem[QFinDadosPgto.CODCOLCFO];
            rowdestino[QFinDadosPgto.CODFILIAL] = roworigem[QFinDadosPgto.CODFILIAL];
            // Every saved account is forced active, with payment form "D" and the ISFENVITIX flag
            // set to "S", whatever the message sent.
            rowdestino[QFinDadosPgto.ATIVO] = "1";
            rowdestino[QFinDadosPgto.CODCFO] = roworigem[QFinDadosPgto.CODCFO];
            rowdestino[QFinDadosPgto.FORMAPAGAMENTO] = "D";
            rowdestino[QFinDadosPgto.ISFENVITIX] = "S";

            rowdestino[QFinDadosPgto.NUMEROBANCO] = RMSConvert.ToString(roworigem[QFinDadosPgto.NUMEROBANCO]);
            rowdestino[QFinDadosPgto.CODIGOAGENCIA] = RMSConvert.ToString(roworigem[QFinDadosPgto.CODIGOAGENCIA]);
            rowdestino[QFinDadosPgto.DIGITOAGENCIA] = RMSConvert.ToString(roworigem[QFinDadosPgto.DIGITOAGENCIA]);
            rowdestino[QFinDadosPgto.CONTACORRENTE] = RMSConvert.ToString(roworigem[QFinDadosPgto.CONTACORRENTE]);
            rowdestino[QFinDadosPgto.DIGITOCONTA] = RMSConvert.ToString(roworigem[QFinDadosPgto.DIGITOCONTA]);
            rowdestino[QFinDadosPgto.DESCRICAO] = RMSConvert.ToString(roworigem[QFinDadosPgto.DESCRICAO]);
            rowdestino[QFinDadosPgto.FAVORECIDO] = RMSConvert.ToString(roworigem[QFinDadosPgto.FAVORECIDO]);
            rowdestino[QFinDadosPgto.CGCFAVORECIDO] = RMSConvert.ToString(roworigem[QFinDadosPgto.CGCFAVORECIDO]);
            if (string.IsNullOrEmpty(RMSConvert.ToString(roworigem[QFinDadosPgto.DESCRICAO])))
            {
                rowdestino[QFinDadosPgto.DESCRICAO] = string.Format("{0}-{1}-{2}", RMSConvert.ToString(roworigem[QFinDadosPgto.NUMEROBANCO]),
                                                                       RMSConvert.ToString(roworigem[QFinDadosPgto.CODIGOAGENCIA]),
                                                                       RMSConvert.ToString(roworigem[QFinDadosPgto.CONTACORRENTE]));
            }
        }

        /// <summary>
        /// Deletes every stored account of the owner (company, owner company, CFO code) that no
        /// FDADOSPGTODEF row refers to, so referenced accounts survive and are then updated in
        /// place.
        /// </summary>
        private void RemoveDadosPagto(DataRow rowdadosPagto)
        {
            string sql = @"DELETE FROM FDADOSPGTO
                        WHERE  CODCOLIGADA     =:CODCOLIGADA
                                AND CODCOLCFO  =:CODCOLCFO 
                                AND CODCFO     =:CODCFO                                    
                                AND NOT EXISTS(SELECT 1
                                              FROM   FDADOSPGTODEF
                                              WHERE  FDADOSPGTODEF.CODCFO = FDADOSPGTO.CODCFO
                                                      AND FDADOSPGTODEF.CODCOLCFO = FDADOSPGTO.CODCOLCFO
                                                      AND FDADOSPGTODEF.CODCOLIGADA = FDADOSPGTO.CODCOLIGADA
                                                      AND FDADOSPGTODEF.IDPGTO = FDADOSPGTO.IDPGTO {0})";
            sql = string.Format(sql, RMSConvert.ToInt32(rowdadosPagto["CODFILIAL"]) > 0 ? $" AND CODFILIAL={RMSConvert.ToInt32(rowdadosPagto["CODFILIAL"])} " : string.Empty);
            this.AdapterContext.DBS.QueryExec(sql.ToString(), RMSConvert.ToInt32(rowdadosPagto["CODCOLIGADA"]), RMSConvert.ToInt32(rowdadosPagto["CODCOLCFO"]), RMSConvert.ToString(rowdadosPagto["CODCFO"]));
        }

        /// <summary>
        /// Gives every payment row this FCFO row's CODCFO and numbers IDPGTO 1, 2, 3 in table
        /// order. The stored id is chosen later by GetIdPagto or the data server.
        /// </summary>
        private void TratarCodCFOPagto(DataRow rowCfo, DataSet dtsMensagem)
        {
            if (dtsMensagem.Tables.Contains("FDADOSPGTO"))
            {
                int Idpgto = 1;
                foreach (DataRow row in dtsMensagem.Tables["FDADOSPGTO"].Rows)
                {
                    row["CODCFO"] = rowCfo["CODCFO"];
                    row["IDPGTO"] = Idpgto;
                    Idpgto++;
                }
            }

        }

        /// <summary>
        /// Sets the owner company CODCOLCFO to the FCFO row's CODCOLIGADA, which is 0 for a global
        /// record, and CODCOLIGADA to the logged company. IDPGTO is renumbered from 1 as in
        /// TratarCodCFOPagto.
        /// </summary>
        private void TratarColigadaGlobalPagto(DataRow rowCfo, DataSet dtsMensagem)
        {
            if (dtsMensagem.Tables.Contains("FDADOSPGTO"))
            {
                int Idpgto = 1;
                foreach (DataRow row in dtsMensagem.Tables["FDADOSPGTO"].Rows)
                {
                    row["CODCOLCFO"] = rowCfo["CODCOLIGADA"];
                    row["CODCOLIGADA"] = rowCfo["CODCOLIGADALOGADO"];
                    row["IDPGTO"] = Idpgto;
                    Idpgto++;
                }
            }

        }


        #endregion Dados Pagamento
    }
}
