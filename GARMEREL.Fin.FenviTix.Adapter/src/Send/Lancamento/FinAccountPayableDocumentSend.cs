/*
 * Builds the outgoing EAI messages for accounts-payable entries read from the FLAN table, in three
 * adapter versions registered through AdapterAttr. Versions 2.000 and 2.001 sit on
 * Lancamento_Send_Base and produce their output through an XSLT. Before the base preparation runs,
 * 2.000 checks each entry for a customer/supplier code and a document type. When the
 * CODNATUREZAFINANCEIRADEFAULT parameter is set, it also writes that financial nature onto a
 * single-entry dataset. Version 2.002 sits on FinEAIAdapterSendBase instead: it declares the
 * internal-id mappings for the entry, its apportionments, accounting rows and FLANINFOEDU rows,
 * renames the dataset during preparation, and then fills a typed business content object from the
 * one FLAN row plus its FLANRATCCU rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Fin.FenviTix.Adapter.BusinessContent;
using GARMEREL.Lib;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.Lancamento
{
    /// <summary>
    /// Version 2.000 of the payable sender. CodDefaultnatureza is the state shared between
    /// DoPrepareMessage and SetDefaultNaturezaFinanceira, and it is reloaded from the parameter at
    /// the start of each preparation.
    /// </summary>
    [AdapterAttr(GARMEREL.Fin.FenviTix.Adapter.AdapterInformation.AccountPayableDocument, "2.000")]
    public class AccountPayableDocument_Send_2000 : Lancamento_Send_Base
    {
        /// <summary>
        /// Default financial nature code loaded by InitializeParams. While it is empty,
        /// SetDefaultNaturezaFinanceira leaves the row alone. A failed lookup keeps whatever value
        /// the field already held.
        /// </summary>
        protected  string CodDefaultnatureza = string.Empty;

        /// <summary>
        /// Sets the adapter name and the FLAN source table before calling the base initialization,
        /// so both are already in place when it runs.
        /// </summary>
        protected override void DoInitializeAdapter()
        {
            base.AdapterName = GARMEREL.Fin.FenviTix.Adapter.AdapterInformation.AccountPayableDocument;
            base.TableName = GARMEREL.Fin.FenviTix.Adapter.AdapterInformation.FinLan;
            base.DoInitializeAdapter();
        }

        /// <summary>
        /// Selects the 2.000 stylesheet by resource name, keyed to this type; subclasses override
        /// only this method to switch stylesheets.
        /// </summary>
        protected override AdapterWebServiceBase.XsltParms DoGetXsltParms()
        {
            return AdapterWebServiceBase.XsltParms.CreateXsltParms<AccountPayableDocument_Send_2000>("Transformacao.Send.LancamentoAPagar.AccountPayableDocument_Send_2000.xslt");
        }

        /// <summary>
        /// Supplies the payable-titles caption as this entry type's description for the base class.
        /// </summary>
        protected override string GetDescriptioTipoLancto()
        {
            return Properties.Resources.sFinCaptionTitulosAPagar;
        }

        /// <summary>
        /// The order is fixed: the default nature is loaded first, then every FLAN row is validated
        /// as received, and only then is the default written. A delete skips both validation and
        /// the default. A dataset with zero or several entries reaches the base without a default
        /// nature.
        /// </summary>
        protected override EAIPrepareMessageResult DoPrepareMessage(EAIPrepareMessageParam parms)
        {
            DataSet dataset = (DataSet)parms.ObjOriginal;
            InitializeParams();
            doValidate(dataset);
            if(base.AdapterContext.ContextItem.Message.EventType != Eai.FenviTix.Lib.EventTypeEnum.Delete)
            { 
                // The default is applied only when there is exactly one entry; with two rows,
                // neither row is changed.
                if (dataset.Tables["FLAN"].Rows.Count == 1)
                {
                    DataRow rowlancto = dataset.Tables["FLAN"].Rows[0];
                    SetDefaultNaturezaFinanceira(rowlancto);
                }
            }
            return base.DoPrepareMessage(parms);
        }

        /// <summary>
        /// Returns a one-item list holding the Protheus alias and routine for payables; version
        /// 2.002 returns the same pair.
        /// </summary>
        public override EaiInfoProtheusPar GetInfoProtheus()
        {
            EaiInfoProtheusPar retorno = new EaiInfoProtheusPar();
            retorno.InfoAdapterProtheus = new List<EaiInfoAdapterProtheusPar>();

            EaiInfoAdapterProtheusPar infoAdapter = new EaiInfoAdapterProtheusPar();
            infoAdapter.Alias = "SE2";
            infoAdapter.Rotina = "FINA050";

            retorno.InfoAdapterProtheus.Add(infoAdapter);

            return retorno;
        }

        /// <summary>
        /// Any exception from the lookup is swallowed, including an InvalidCastException from a
        /// non-string result. In that case preparation continues and the field keeps its previous
        /// value.
        /// </summary>
        private void InitializeParams()
        {
            try
            {
                CodDefaultnatureza = getDefaultNaturezaFinanceira();
            }
            catch { }
        }

        /// <summary>
        /// When a default exists, it replaces any nature already on the row. It also copies the
        /// row's company into CODCOLNATFINANCEIRA, so the nature key pair points at the entry's own
        /// company. Example: CODCOLIGADA 1 and default "0101" give CODCOLNATFINANCEIRA 1 and
        /// CODNATFINANCEIRA "0101".
        /// </summary>
        protected void SetDefaultNaturezaFinanceira(DataRow rowlancto)
        {
            if (!string.IsNullOrEmpty(CodDefaultnatureza))
            {
                rowlancto["CODCOLNATFINANCEIRA"] = RMSConvert.ToInt32(rowlancto["CODCOLIGADA"]);
                rowlancto["CODNATFINANCEIRA"] = CodDefaultnatureza;
            }
        }

        /// <summary>
        /// Reads CODNATUREZAFINANCEIRADEFAULT through the web-service API for the current database.
        /// The direct cast throws if the value is not a string, and InitializeParams catches that.
        /// </summary>
        protected string getDefaultNaturezaFinanceira()
        {
            return (string)((EAIAPIBase)APIWebServices).GetParameter(base.AdapterContext.DBS, "CODNATUREZAFINANCEIRADEFAULT", 0);
        }

        /// <summary>
        /// Deletes are not validated; every other event type checks all FLAN rows.
        /// </summary>
        protected void doValidate(DataSet dataset)
        {
            if(base.AdapterContext.ContextItem.Message.EventType != Eai.FenviTix.Lib.EventTypeEnum.Delete)
                DoValidateInclusao(dataset);
        }

        /// <summary>
        /// Collects one line per missing field across all rows and reports them together in a
        /// single NotifyLogError call. For example, two rows each missing both CODCFO and CODTDO
        /// give four lines. Whitespace-only codes count as missing, and nothing is reported when
        /// every row passes.
        /// </summary>
        protected void DoValidateInclusao(DataSet dataset)
        {
            StringBuilder strMsgValidaInclusao = new StringBuilder();

            foreach (DataRow rowLancto in dataset.Tables["FLAN"].Rows)
            {
                if (String.IsNullOrWhiteSpace(RMSConvert.ToString(rowLancto["CODCFO"])))
                    strMsgValidaInclusao.AppendLine(Properties.Resources.sFinErroCodigoClienteFornecedorNaoInformado);

                if (String.IsNullOrWhiteSpace(RMSConvert.ToString(rowLancto["CODTDO"])))
                    strMsgValidaInclusao.AppendLine(Properties.Resources.sFinErroCodigoDocumentoNaoInformado);
            }

            if (!String.IsNullOrWhiteSpace(strMsgValidaInclusao.ToString())) { NotifyLogError(null, strMsgValidaInclusao.ToString()); }
        }

        /// <summary>
        /// Reads CODAPLICACAOORIGEM the same way as the default nature, returning an empty string
        /// when the lookup or the cast throws.
        /// </summary>
        protected string getParametroCodAplicacao()
        {
            string CodAplicacao = string.Empty;
            try
            {
                CodAplicacao = (string)((EAIAPIBase)APIWebServices).GetParameter(base.AdapterContext.DBS, "CODAPLICACAOORIGEM", 0);
            }
            catch (Exception) { }

            return CodAplicacao;
        }
    }

    /// <summary>
    /// Version 2.001 keeps all of 2.000's loading, validation and default-nature logic and only
    /// selects its own stylesheet.
    /// </summary>
    [AdapterAttr(GARMEREL.Fin.FenviTix.Adapter.AdapterInformation.AccountPayableDocument, "2.001")]
    public class AccountPayableDocument_Send_2001 : AccountPayableDocument_Send_2000
    {
        protected override AdapterWebServiceBase.XsltParms DoGetXsltParms()
        {
            return AdapterWebServiceBase.XsltParms.CreateXsltParms<AccountPayableDocument_Send_2001>("Transformacao.Send.LancamentoAPagar.AccountPayableDocument_Send_2001.xslt");
        }
    }

    /// <summary>
    /// Version 2.002 derives from FinEAIAdapterSendBase rather than from 2.000, so none of the
    /// validation or default-nature logic above applies to it. Its message is built as a typed
    /// business content object in DoTransformMessage.
    /// </summary>
    [AdapterAttr(GARMEREL.Fin.FenviTix.Adapter.AdapterInformation.AccountPayableDocument, "2.002")]
    public class AccountPayableDocument_Send_2002 : FinEAIAdapterSendBase
    {
        protected string CodDefaultnatureza = string.Empty;
        /// <summary>
        /// Besides the name and FLAN table, it names the FinLanData data server. All of these are
        /// assigned before the base initialization runs.
        /// </summary>
        protected override void DoInitializeAdapter()
        {
            base.AdapterName = AdapterInformation.AccountPayableDocument;
            base.TableName = AdapterInformation.FinLan;
            base.DataServerName = "FinLanData";

            //Propriedades usadas para validar o codSistema 
            base.CodigoSistema = "F";
            base.DoInitializeAdapter();
        }

        /// <summary>
        /// Extends the base de-para list with four tables. In each InfoColumnDePara, the first
        /// argument is the message tag. The second holds the pipe-separated key fields of the row's
        /// own id, and is null for references. The third names the referenced table.
        /// FieldsForeignKey lists, pipe-separated, the row columns that form a reference.
        /// </summary>
        protected override ListInfoTableDePara DoGetInfoTableDePara()
        {
            ListInfoTableDePara InfoTableDePara = base.DoGetInfoTableDePara();
            InfoTableDePara itensLancamentoFinance = new InfoTableDePara(base.TableName, base.AdapterName);

            itensLancamentoFinance.TableName = "FLAN";
            itensLancamentoFinance.DescriptionName = GARMEREL.Fin.FenviTix.Adapter.Properties.Resources.sFinCaptionTitulosAPagar;

            // The entry's own id is built from CODCOLIGADA and IDLAN, for example company 1 and
            // IDLAN 250, and is marked mandatory.
            itensLancamentoFinance.ColumnsName.Add(new InfoColumnDePara("InternalId", "CODCOLIGADA|IDLAN", "FLAN")
            {
                ColumnCaptionCode = "IdLan",
                ColumnCaption = Properties.Resources.sFinColumnCaptionLacamento,
                InternalIdForeignKeyObrigatorio = true
            });

            itensLancamentoFinance.ColumnsName.Add(new InfoColumnDePara("CompanyInternalId", null, "GFILIAL")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CODFILIAL",
                ColumnCaptionCode = "CodFilial",
                ColumnCaption = Properties.Resources.sFinColumnCaptionCodFilial,
                InternalIdForeignKeyObrigatorio = true
            });

            // The nature, vendor, customer and currency references are optional. The vendor and
            // the customer both resolve from the same CODCOLCFO|CODCFO pair in FCFO.
            itensLancamentoFinance.ColumnsName.Add(new InfoColumnDePara("FinancialNatureInternalId", null, "TTBORCAMENTO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLNATFINANCEIRA|CODNATFINANCEIRA",
                ColumnCaptionCode = "CODNATFINANCEIRA",
                ColumnCaption = Properties.Resources.sFinColumnCaptionIdNaturezaFinanceira,
                InternalIdForeignKeyObrigatorio = false
            });

            itensLancamentoFinance.ColumnsName.Add(new InfoColumnDePara("VendorInternalId", null, "FCFO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLCFO|CODCFO",
                ColumnCaptionCode = "CODCFO",
                ColumnCaption = Properties.Resources.sFinColumnCaptionIdCodFornecedor,
                InternalIdForeignKeyObrigatorio = false
            });

            itensLancamentoFinance.ColumnsName.Add(new InfoColumnDePara("CustomerInternalId", null, "FCFO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLCFO|CODCFO",
                ColumnCaptionCode = "CODCFO",
                ColumnCaption = Properties.Resources.sFinColumnCaptionIdCodCliente,
                InternalIdForeignKeyObrigatorio = false
            });

            // The currency reference uses a single key field and has no company column.
            itensLancamentoFinance.ColumnsName.Add(new InfoColumnDePara("CurrencyInternalId", null, "GMOEDA")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODMOEVALORORIGINAL",
                ColumnCaptionCode = "CODMOEVALORORIGINAL",
                ColumnCaption = Properties.Resources.sFinColumnCaptionCodMoeda,
                InternalIdForeignKeyObrigatorio = false
            });

            InfoTableDePara.Add(itensLancamentoFinance);

            #region Rateio Centro Custo
            // Each FLANRATCCU apportionment row gets its own mandatory id from
            // CODCOLIGADA|IDRATCCU, and its references below all start with the row's CODCOLIGADA.
            InfoTableDePara rateio = new InfoTableDePara("FLANRATCCU", "ACCOUNTPAYABLEDOCUMENTAPPORTIONMENT");
            rateio.DescriptionName = Properties.Resources.sFinCaptionRateiosLancamento;
            rateio.ColumnsName.Add(new InfoColumnDePara("InternalId", "CODCOLIGADA|IDRATCCU", "FLANRATCCU")
            {
                ColumnCaptionCode = "IdRateio",
                ColumnCaption = Properties.Resources.sFinColumnCaptionIdRateio,
                InternalIdForeignKeyObrigatorio = true
            });

            rateio.ColumnsName.Add(new InfoColumnDePara("CostCenterInternalId", null, "GCCUSTO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CODCCUSTO",
                ColumnCaptionCode = "CodCCusto",
                ColumnCaption = Properties.Resources.SFinColumnCaptionCodCentroCusto,
                InternalIdForeignKeyObrigatorio = false
            });

            rateio.ColumnsName.Add(new InfoColumnDePara("ProjectInternalId", null, "MPrj")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|IDPRJ",
                ColumnCaptionCode = "IdPrj",
                ColumnCaption = Properties.Resources.sFinColumnCaptionIdPrj,
                InternalIdForeignKeyObrigatorio = false
            });

            // The task reference is keyed by five fields and supplies "0|0" as its default
            // internal-id values.
            rateio.ColumnsName.Add(new InfoColumnDePara("TaskInternalId", null, "MTAREFA")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|IDPRJ|IDTRF|TIPOPLANILHA|IDCENARIO",
                DefaultValuesInternalid = "0|0",
                ColumnCaptionCode = "IdTrf",
                ColumnCaption = Properties.Resources.sFinColumnCaptionIdTrf,
                InternalIdForeignKeyObrigatorio = false
            });

            // The accounting item and class value references do not set
            // InternalIdForeignKeyObrigatorio, so they keep the initializer's default.
            rateio.ColumnsName.Add(new InfoColumnDePara("AccountingItemInternalId", null, "SITEMCONTABILPROTHEUS")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|IDITEMCONTABIL",
                ColumnCaptionCode = "IDITEMCONTABIL",
                ColumnCaption = Properties.Resources.sCtbColumnCaptionItem
            });

            rateio.ColumnsName.Add(new InfoColumnDePara("ClassValueInternalId", null, "SCLASSEVALORPROTHEUS")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|IDCLASSEVALOR",
                ColumnCaptionCode = "IDCLASSEVALOR",
                ColumnCaption = Properties.Resources.sCtbColumnCaptionClasseValor
            });


            InfoTableDePara.Add(rateio);
            #endregion

            #region Contabilidade por rateio

            // FLANCONTAB rows carry paired debit and credit references; each pair resolves against
            // the same table but from separate columns.
            InfoTableDePara FINAccounting = new InfoTableDePara("FLANCONTAB", "ACCOUNTPAYABLEDOCUMENTACCOUNTING");
            FINAccounting.DescriptionName = Properties.Resources.sFinCaptionRateiosLancamento;

            // The debit tag is mapped from CODCCUSTODEB and the credit tag from CODCCUSTOCRED.
            FINAccounting.ColumnsName.Add(new InfoColumnDePara("CostCenterDebitInternalid", null, "GCCUSTO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CODCCUSTODEB",
                ColumnCaptionCode = "CODCCUSTODEB",
                ColumnCaption = Properties.Resources.SFinColumnCaptionCodCentroCusto,
                InternalIdForeignKeyObrigatorio = false
            });

            FINAccounting.ColumnsName.Add(new InfoColumnDePara("CostCenterCreditInternalid", null, "GCCUSTO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CODCCUSTOCRED",
                ColumnCaptionCode = "CODCCUSTOCRED",
                ColumnCaption = Properties.Resources.SFinColumnCaptionCodCentroCusto,
                InternalIdForeignKeyObrigatorio = false
            });

            FINAccounting.ColumnsName.Add(new InfoColumnDePara("DepartamentDebitInternalid", null, "SITEMCONTABILPROTHEUS")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|ITEMCONTABILDEB",
                ColumnCaptionCode = "ITEMCONTABILDEB",
                ColumnCaption = Properties.Resources.sCtbColumnCaptionItemDebito
            });

            FINAccounting.ColumnsName.Add(new InfoColumnDePara("DepartamentCreditInternalid", null, "SITEMCONTABILPROTHEUS")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|ITEMCONTABILCRED",
                ColumnCaptionCode = "ITEMCONTABILCRED",
                ColumnCaption = Properties.Resources.sCtbColumnCaptionItemCredito
            });


            FINAccounting.ColumnsName.Add(new InfoColumnDePara("ClassValueDebitInternalId", null, "SCLASSEVALORPROTHEUS")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CLASSEVALORDEB",
                ColumnCaptionCode = "CLASSEVALORDEB",
                ColumnCaption = Properties.Resources.sCtbColumnCaptionClasseValorDeb
            });

            FINAccounting.ColumnsName.Add(new InfoColumnDePara("ClassValueCreditInternalId", null, "SCLASSEVALORPROTHEUS")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CLASSEVALORCRED",
                ColumnCaptionCode = "CLASSEVALORCRED",
                ColumnCaption = Properties.Resources.sCtbColumnCaptionClasseValorCred
            });

            InfoTableDePara.Add(FINAccounting);
            #endregion

            #region EDU
            // FLANINFOEDU maps only the product reference, keyed by CODCOLPRD|IDPRD, and sets no
            // description.
            InfoTableDePara infoEdu = new InfoTableDePara("FLANINFOEDU", "ACCOUNTPAYABLEDOCUMENTACADEMICRECORD");

            infoEdu.ColumnsName.Add(new InfoColumnDePara("ItemInternalId", null, "TPRODUTO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLPRD|IDPRD",
                ColumnCaptionCode = "IdPrd",
                ColumnCaption = Properties.Resources.sFimColumnCaptionIdPrj,
                InternalIdForeignKeyObrigatorio = false
            });

            InfoTableDePara.Add(infoEdu);
            #endregion

            return InfoTableDePara;
        }

        /// <summary>
        /// Passes the sharing-mode check to the base unchanged.
        /// </summary>
        public override EAIValidatedSharedModeResult ValidateLevelCompanyBranch(EAIValidatedSharedModeParams parms, EAIValidatedSharedModeResult result, Eai.FenviTix.Lib.SharingModeEnum sharedModeColigada, Eai.FenviTix.Lib.SharingModeEnum sharedModeFilial)
        {
            return base.ValidateLevelCompanyBranch(parms, result, sharedModeColigada, sharedModeFilial);
        }

        /// <summary>
        /// Returns the same single alias/routine pair as version 2.000.
        /// </summary>
        public override EaiInfoProtheusPar GetInfoProtheus()
        {
            EaiInfoProtheusPar retorno = new EaiInfoProtheusPar();
            retorno.InfoAdapterProtheus = new List<EaiInfoAdapterProtheusPar>();

            EaiInfoAdapterProtheusPar infoAdapter = new EaiInfoAdapterProtheusPar();
            infoAdapter.Alias = "SE2";
            infoAdapter.Rotina = "FINA050";

            retorno.InfoAdapterProtheus.Add(infoAdapter);

            return retorno;
        }

        /// <summary>
        /// Renames the dataset and its first table so that DoTransformMessage finds the entry under
        /// AdapterInformation.FinLan, whatever the table was called before. A dataset without
        /// tables is passed on untouched.
        /// </summary>
        protected override EAIPrepareMessageResult DoPrepareMessage(EAIPrepareMessageParam parms)
        {
            DataSet dataset = (DataSet)parms.ObjOriginal;
            if (dataset.Tables.Count > 0)
            {
                dataset.DataSetName = "FenviTix";
                dataset.Tables[0].TableName = GARMEREL.Fin.FenviTix.Adapter.AdapterInformation.FinLan;
            }
            return base.DoPrepareMessage(parms);
        }

        protected override EAITransformMessageResult DoTransformMessage(EAITransformMessageParam parms)
        {
            // The result keeps the original XML and dataset and receives the business content
            // built below.
            EAITransformMessageResult result = new EAITransformMessageResult(parms.XmlOriginal, parms.ObjOriginal);

            DataTable table = ((DataSet)parms.ObjOriginal).Tables[AdapterInformation.FinLan];

            // Exactly one entry row is required; zero or several rows raise RMSValidateException.
            if (table.Rows.Count != 1)
            {
                throw new RMSValidateException(Properties.Resources.sFinValidExistemMaisDeUmOuNenhumCliFor);
            }

            DataRow row = table.Rows[0];
            AccountPayableDocument_Model_V2_BusinessContent businessContent = new AccountPayableDocument_Model_V2_BusinessContent();

            // The key fields are filled for every event type, so a delete still identifies the
            // entry. Each column read here must exist in the table, because the DataRow indexer
            // throws ArgumentException for an unknown name.
            businessContent.InternalId = RMSConvert.ToString(row["INTERNALID"]);
            businessContent.CompanyId = RMSConvert.ToInt32(row["CODCOLIGADA"]);
            businessContent.CompanyInternalId = RMSConvert.ToString(row["COMPANYINTERNALID"]);
            businessContent.BranchId = RMSConvert.ToInt32(row["CODFILIAL"]);
            businessContent.DocumentNumber = RMSConvert.ToInt32(row["NUMERODOCUMENTO"]);
            businessContent.DocumentParcel = RMSConvert.ToInt32(row["PARCELA"]);

            // Outside deletes, the full document is filled. DueDate and RealDueDate both come from
            // DATAVENCIMENTO, and NetValue and GrossValue both come from VALORORIGINAL, so each
            // pair is equal.
            if (base.AdapterContext.ContextItem.Message.EventType != Eai.FenviTix.Lib.EventTypeEnum.Delete)
            {
                businessContent.DocumentTypeCode = RMSConvert.ToString(row["CODTDO"]);
                businessContent.VendorCode = RMSConvert.ToInt32(row["CODCFO"]);
                businessContent.VendorInternalId = RMSConvert.ToString(row["VENDORINTERNALID"]);
                businessContent.IssueDate = RMSConvert.ToDateTime(row["DATAEMISSAO"]);
                businessContent.DueDate = RMSConvert.ToDateTime(row["DATAVENCIMENTO"]);
                businessContent.RealDueDate = RMSConvert.ToDateTime(row["DATAVENCIMENTO"]);
                businessContent.NetValue = RMSConvert.ToString(row["VALORORIGINAL"]);
                businessContent.GrossValue = RMSConvert.ToString(row["VALORORIGINAL"]);
                businessContent.CurrencyCode = RMSConvert.ToString(row["CODMOEVALORORIGINAL"]);
                businessContent.CurrencyInternalId = RMSConvert.ToString(row["CURRENCYINTERNALID"]);
                businessContent.FinancialNatureInternalId = RMSConvert.ToString(row["FINANCIALNATUREINTERNALID"]);
                businessContent.DocumentPrefix = RMSConvert.ToString(row["SERIEDOCUMENTO"]);
                // Apportionments are attached only for non-delete events.
                businessContent.ApportionmentDistribution = SetApportionments((DataSet)parms.ObjOriginal);
            }
            result.BusinessContent = businessContent;
            return result;
        }

        /// <summary>
        /// Turns each FLANRATCCU row into one apportionment item, in row order; an empty table
        /// gives an empty list. The INTERNALID-suffixed columns it reads must already be present on
        /// the rows.
        /// </summary>
        private List<GARMEREL.Fin.FenviTix.Adapter.BusinessContent.Types.ApportionmentType_Model_V1> SetApportionments(DataSet dataSet)
        {
            DataTable table = dataSet.Tables["FLANRATCCU"];

            List<GARMEREL.Fin.FenviTix.Adapter.BusinessContent.Types.ApportionmentType_Model_V1> list = new List<GARMEREL.Fin.FenviTix.Adapter.BusinessContent.Types.ApportionmentType_Model_V1>();
            foreach (DataRow row in table.Rows)
            {
                GARMEREL.Fin.FenviTix.Adapter.BusinessContent.Types.ApportionmentType_Model_V1 item = new GARMEREL.Fin.FenviTix.Adapter.BusinessContent.Types.ApportionmentType_Model_V1();

                item.InternalId = RMSConvert.ToString(row["INTERNALID"]);
                item.CostCenterInternalId = RMSConvert.ToString(row["COSTCENTERINTERNALID"]);
                item.CostCenterCode = RMSConvert.ToInt32(row["CODCCUSTO"]);
                item.ProjectInternalId = RMSConvert.ToString(row["PROJECTINTERNALID"]);
                item.TaskInternalId = RMSConvert.ToString(row["TASKINTERNALID"]);
                item.Value = RMSConvert.ToString(row["VALOR"]);
                item.Percentual = RMSConvert.ToString(row["PERCENTUAL"]);
                item.Observation = RMSConvert.ToString(row["HISTORICO"]);
                item.AccountingItemCode = RMSConvert.ToInt32(row["IDITEMCONTABIL"]);
                item.AccountingItemInternalId = RMSConvert.ToString(row["ACCOUNTINGITEMINTERNALID"]);
                item.ClassValueCode = RMSConvert.ToInt32(row["IDCLASSEVALOR"]);
                item.ClassValueInternalId = RMSConvert.ToString(row["CLASSVALUEINTERNALID"]);

                list.Add(item);
            }

            return list;
        }
    }
}
