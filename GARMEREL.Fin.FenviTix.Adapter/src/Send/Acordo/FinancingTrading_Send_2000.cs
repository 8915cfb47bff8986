/*
 * Turns a single financial agreement held in a DataSet into a business-content message, and
 * describes how its keys map between systems. DoPrepareMessage renames the DataSet and its first
 * table so that DoTransformMessage can find the agreement row through TableName. Unless the event
 * is a delete, DoTransformMessage then adds the settled titles from TITULOSBAIXADOS and the titles
 * created by the agreement from TITULOSACORDO. Child rows, such as cost-center apportionments and
 * complementary values, are joined to their parent title with DataTable.Select filters built from
 * the parent's key columns. DoGetInfoTableDePara adds four mapping descriptions to the base list,
 * one for each of these sections.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.FenviTix.Adapter.Send.Base;
using GARMEREL.Lib;
using System.Collections.Generic;
using System.Data;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.Acordo
{
    /// <summary>
    /// Registers the class under the name "FINANCINGTRADING" and version "2.000";
    /// DoInitializeAdapter assigns the same name to AdapterName.
    /// </summary>
    [AdapterAttr("FINANCINGTRADING", "2.000")]
    public class FinancingTrading_Send_2000 : FinEAIAdapterSendBase
    {
        protected override void DoInitializeAdapter()
        {
            // AdapterName and TableName are set before the base call. TableName is what
            // DoTransformMessage uses to look up the agreement table, and AdapterName is used to
            // name the entries in GetInfoTableDeParaAcordo and GetInfoTableDeParaTitulosAcordo.
            AdapterName = "FINANCINGTRADING";
            TableName = "FACORDO";
            base.DoInitializeAdapter();
        }

        /// <summary>
        /// Adds to the list the base returns. The four added entries cover the agreement header,
        /// the settled titles, the titles created by the agreement and the cost-center
        /// apportionments, which are the same sections DoTransformMessage fills.
        /// </summary>
        protected override ListInfoTableDePara DoGetInfoTableDePara()
        {
            var listInfoTableDePara = base.DoGetInfoTableDePara();

            listInfoTableDePara.Add(GetInfoTableDeParaAcordo());
            listInfoTableDePara.Add(GetInfoTableDeParaTitulosBaixados());
            listInfoTableDePara.Add(GetInfoTableDeParaTitulosAcordo());
            listInfoTableDePara.Add(GetInfoTableDeParaRateioCCusto());

            return listInfoTableDePara;
        }

        public override EAIValidatedSharedModeResult ValidateLevelCompanyBranch(EAIValidatedSharedModeParams parms, EAIValidatedSharedModeResult result, SharingModeEnum sharedModeColigada, SharingModeEnum sharedModeFilial)
        {
            return base.ValidateLevelCompanyBranch(parms, result, sharedModeColigada, sharedModeFilial);
        }

        public override EaiInfoProtheusPar GetInfoProtheus()
        {
            // Builds a list with exactly one entry.
            var infoProtheusPar = new EaiInfoProtheusPar();

            infoProtheusPar.InfoAdapterProtheus = new List<EaiInfoAdapterProtheusPar>();
            // The alias is left empty, so the routine code is the only identifier in the entry.
            infoProtheusPar.InfoAdapterProtheus.Add(new EaiInfoAdapterProtheusPar() { Alias = "", Rotina = "FINA460" });

            return infoProtheusPar;
        }

        protected override EAIPrepareMessageResult DoPrepareMessage(EAIPrepareMessageParam parms)
        {
            // The cast assumes ObjOriginal is a DataSet; any other type makes the cast throw
            // before the base prepare runs.
            var ds = (DataSet)parms.ObjOriginal;

            if (ds.Tables.Count > 0)
            {
                ds.DataSetName = "FenviTix";
                // The first table is renamed to FACORDO, the same value DoInitializeAdapter put in
                // TableName, so that DoTransformMessage can find it with Tables[TableName]. An
                // empty DataSet keeps its names and is passed on unchanged.
                ds.Tables[0].TableName = "FACORDO";
            }

            return base.DoPrepareMessage(parms);
        }

        protected override EAITransformMessageResult DoTransformMessage(EAITransformMessageParam parms)
        {
            var result = new EAITransformMessageResult(parms.XmlOriginal, parms.ObjOriginal);
            var tableAcordo = ((DataSet)parms.ObjOriginal).Tables[TableName];

            // Exactly one agreement row is required. Zero rows and two or more rows both raise
            // RMSValidateException with the same resource message, so one message never carries
            // more than one agreement.
            if (tableAcordo.Rows.Count != 1)
                throw new RMSValidateException(Adapter.Properties.Resources.sFinValidExistemmaisdeumAcordoouNenhumAcordoGerado);

            var rowAcordo = tableAcordo.Rows[0];
            var tagContent = new FinancingTrading_Model_V2_BusinessContent();

            // These identifying fields are filled for every event type, including delete.
            tagContent.BranchId = RMSConvert.ToInt32(rowAcordo["CODFILIAL"]);
            tagContent.CompanyId = RMSConvert.ToInt32(rowAcordo["CODCOLIGADA"]);
            tagContent.CompanyInternalId = RMSConvert.ToString(rowAcordo["COMPANYINTERNALID"]);
            tagContent.InternalId = RMSConvert.ToString(rowAcordo["INTERNALID"]);
            tagContent.TradingId = RMSConvert.ToInt32(rowAcordo["IDACORDO"]);

            // A delete sends only the identifying keys; history text, date, settled titles and new
            // titles are filled for the other event types.
            if (AdapterContext.ContextItem.Message.EventType != EventTypeEnum.Delete)
            {
                tagContent.HistoryText = RMSConvert.ToString(rowAcordo["OBSERVACAO"], string.Empty);

                // DATA is converted only when its string form is not empty. A null or blank date
                // therefore leaves TradingDate unset rather than being passed to ToDateTime.
                if (!string.IsNullOrEmpty(RMSConvert.ToString(rowAcordo["DATA"], string.Empty)))
                    tagContent.TradingDate = RMSConvert.ToDateTime(rowAcordo["DATA"]);

                // Both lists are read from other tables of the same DataSet. Their Rows and Select
                // calls run on those tables directly, so the tables must be present whenever the
                // event is not a delete.
                tagContent.ListOfDischarge = GetTitulosBaixados((DataSet)parms.ObjOriginal);
                tagContent.ListOfNewDocuments = GetLancamentosGeradosPorAcordo((DataSet)parms.ObjOriginal);
            }

            result.BusinessContent = tagContent;

            return result;
        }

        /// <summary>
        /// Builds one ReceivableDocument for each row of TITULOSACORDO. Each document gets its
        /// cost-center apportionment from RATEIOCCUSTO and its complementary values from
        /// VALORESCRIADOS, both matched to the title by company and title id.
        /// </summary>
        private List<ReceivableDocument> GetLancamentosGeradosPorAcordo(DataSet dataSet)
        {
            var rowTitulosAcordo = dataSet.Tables["TITULOSACORDO"];
            var rowRateioPorCentroCusto = dataSet.Tables["RATEIOCCUSTO"];
            var rowValoresCriados = dataSet.Tables["VALORESCRIADOS"];
            var list = new List<ReceivableDocument>();

            foreach (DataRow row in rowTitulosAcordo.Rows)
            {
                var lancamento = new ReceivableDocument();

                lancamento.InternalId = RMSConvert.ToString(row["INTERNALID"]);
                lancamento.DocumentNumber = RMSConvert.ToString(row["NUMERODOCUMENTO"], string.Empty);
                lancamento.DocumentPrefix = RMSConvert.ToString(row["SERIE"], string.Empty);
                lancamento.DocumentParcel = RMSConvert.ToString(row["PARCELA"], string.Empty);
                lancamento.DocumentTypeCode = RMSConvert.ToString(row["CODTDO"], string.Empty);
                lancamento.HolderCode = RMSConvert.ToString(row["NUMBANCO"], string.Empty);
                lancamento.AgencyNumber = RMSConvert.ToString(row["NUMAGENCIA"], string.Empty);
                lancamento.AccountNumber = RMSConvert.ToString(row["NUMCONTA"], string.Empty);
                lancamento.ContractNumber = RMSConvert.ToString(row["CONVENIO"], string.Empty);
                lancamento.OurNumber = RMSConvert.ToString(row["NOSSONUMERO"], string.Empty);
                lancamento.Barcode = RMSConvert.ToString(row["CODIGOBARRA"], string.Empty);
                lancamento.CustomerCode = RMSConvert.ToString(row["CODCFO"], string.Empty);
                // CustomerInternalId and CurrencyInternalId are read without the empty-string
                // default that the surrounding fields use.
                lancamento.CustomerInternalId = RMSConvert.ToString(row["CUSTOMERINTERNALID"]);
                lancamento.CustomerBankCode = RMSConvert.ToString(row["CODBANCO"], string.Empty);
                lancamento.CurrencyCode = RMSConvert.ToString(row["CODMOEDA"], string.Empty);
                lancamento.CurrencyInternalId = RMSConvert.ToString(row["CURRENCYINTERNALID"]);
                lancamento.Observation = RMSConvert.ToString(row["OBSERVACAO"], string.Empty);
                lancamento.Origin = RMSConvert.ToString(row["MODULOORIGEM"], string.Empty);

                // The internal id comes from FINANCIALNATUREINTERNALID, but only when the plain
                // code CODNATFINANCEIRA is filled. A title without a financial nature therefore
                // sends no nature id.
                if (!string.IsNullOrEmpty(RMSConvert.ToString(row["CODNATFINANCEIRA"], string.Empty)))
                    lancamento.FinancialNatureInternalId = RMSConvert.ToString(row["FINANCIALNATUREINTERNALID"]);

                // Each optional date or number below uses the same guard. An empty or null column
                // leaves the property at its default instead of being converted.
                if (!string.IsNullOrEmpty(RMSConvert.ToString(row["DATAEMISSAO"], string.Empty)))
                    lancamento.IssueDate = RMSConvert.ToDateTime(row["DATAEMISSAO"]);

                if (!string.IsNullOrEmpty(RMSConvert.ToString(row["VALORORIGINAL"], string.Empty)))
                    lancamento.GrossValue = RMSConvert.ToDecimal(row["VALORORIGINAL"]);

                if (!string.IsNullOrEmpty(RMSConvert.ToString(row["VALORDESCONTO"], string.Empty)))
                    lancamento.DiscountPercentage = RMSConvert.ToDecimal(row["VALORDESCONTO"]);

                if (!string.IsNullOrEmpty(RMSConvert.ToString(row["JUROSDIA"], string.Empty)))
                    lancamento.InterestPercentage = RMSConvert.ToDecimal(row["JUROSDIA"]);

                if (!string.IsNullOrEmpty(RMSConvert.ToString(row["MULTADIA"], string.Empty)))
                    lancamento.AssessmentValue = RMSConvert.ToDecimal(row["MULTADIA"]);

                if (!string.IsNullOrEmpty(RMSConvert.ToString(row["DATAVENC"], string.Empty)))
                    lancamento.DueDate = RMSConvert.ToDateTime(row["DATAVENC"]);

                // The two helpers write into lancamento.Other and lancamento.Accounting on the
                // same document, before the document is added to the list.
                GetOutrasInformacoesAcademicas(lancamento, row);
                GetDadosContabilizados(lancamento, row);

                var codcoligada = RMSConvert.ToInt32(row["CODCOLIGADA"]);
                var idlan = RMSConvert.ToInt32(row["IDLAN"]);
                // For a row with CODCOLIGADA 1 and IDLAN 250, the filter is "CODCOLIGADA = 1 AND
                // IDLAN = 250". The same filter is applied to both child tables.
                var filter = string.Format("CODCOLIGADA = {0} AND IDLAN = {1}", codcoligada, idlan);
                var rowRateioPorCentroCustoAux = rowRateioPorCentroCusto.Select(filter);

                // When there are no matching rows, ApportionmentDistribution is not assigned and
                // keeps whatever value the new ReceivableDocument holds.
                if (rowRateioPorCentroCustoAux.Length != 0)
                    lancamento.ApportionmentDistribution = GetRateioPorCentroCusto(rowRateioPorCentroCustoAux);

                var rowValoresCriadosAux = rowValoresCriados.Select(filter);

                // ListOfComplementaryValues follows the same rule: it is set only when at least
                // one created value matches this title.
                if (rowValoresCriadosAux.Length != 0)
                    lancamento.ListOfComplementaryValues = GetValoresAcessorios(rowValoresCriadosAux);

                list.Add(lancamento);
            }

            return list;
        }

        /// <summary>
        /// Copies each accounting code into both the debit and the credit side, so the two sides
        /// always carry the same code and internal ids from their own columns.
        /// </summary>
        private void GetDadosContabilizados(ReceivableDocument lancamento, DataRow rowLancamento)
        {
            // The cost center only needs CODCCUSTO to be non-empty. A value of zero is still sent.
            if (!string.IsNullOrEmpty(RMSConvert.ToString(rowLancamento["CODCCUSTO"], string.Empty)))
            {
                lancamento.Accounting.DebitCostCenterInternalId = RMSConvert.ToString(rowLancamento["DEBITCOSTCENTERINTERNALID"]);
                lancamento.Accounting.CreditCostCenterInternalId = RMSConvert.ToString(rowLancamento["CREDITCOSTCENTERINTERNALID"]);
                lancamento.Accounting.DebitCostCenterCode = RMSConvert.ToString(rowLancamento["CODCCUSTO"]);
                lancamento.Accounting.CreditCostCenterCode = RMSConvert.ToString(rowLancamento["CODCCUSTO"]);
            }

            // The accounting item must be non-empty and also non-zero. Because && short-circuits,
            // ToInt32 runs only on a non-empty value, and an ITEMCONTABIL of 0 is skipped.
            if (!string.IsNullOrEmpty(RMSConvert.ToString(rowLancamento["ITEMCONTABIL"], string.Empty)) && RMSConvert.ToInt32(rowLancamento["ITEMCONTABIL"]) != 0)
            {
                lancamento.Accounting.DebitAccountingItemInternalId = RMSConvert.ToString(rowLancamento["DEBITACCOUNTINGITEMINTERNALID"]);
                lancamento.Accounting.CreditAccountingItemInternalId = RMSConvert.ToString(rowLancamento["CREDITACCOUNTINGITEMINTERNALID"]);
                lancamento.Accounting.DebitAccountingItemCode = RMSConvert.ToString(rowLancamento["ITEMCONTABIL"]);
                lancamento.Accounting.CreditAccountingItemCode = RMSConvert.ToString(rowLancamento["ITEMCONTABIL"]);
            }

            // The class value follows the same two-part check as the accounting item.
            if (!string.IsNullOrEmpty(RMSConvert.ToString(rowLancamento["CLASSEVALOR"], string.Empty)) && RMSConvert.ToInt32(rowLancamento["CLASSEVALOR"]) != 0)
            {
                lancamento.Accounting.DebitClassValueInternalId = RMSConvert.ToString(rowLancamento["DEBITCLASSVALUEINTERNALID"]);
                lancamento.Accounting.CreditClassValueInternalId = RMSConvert.ToString(rowLancamento["CREDITCLASSVALUEINTERNALID"]);
                lancamento.Accounting.DebitClassValueCode = RMSConvert.ToString(rowLancamento["CLASSEVALOR"]);
                lancamento.Accounting.CreditClassValueCode = RMSConvert.ToString(rowLancamento["CLASSEVALOR"]);
            }
        }

        /// <summary>
        /// Fills the Other section from columns of the title row. RA, IDHABILITACAOFILIAL and
        /// CODTURMA are always assigned, falling back to an empty string.
        /// </summary>
        private void GetOutrasInformacoesAcademicas(ReceivableDocument lancamento, DataRow rowLancamento)
        {
            lancamento.Other.AcademicRecord = RMSConvert.ToString(rowLancamento["RA"], string.Empty);
            lancamento.Other.AppliedMatrix = RMSConvert.ToString(rowLancamento["IDHABILITACAOFILIAL"], string.Empty);
            lancamento.Other.Class = RMSConvert.ToString(rowLancamento["CODTURMA"], string.Empty);

            // When IDPERLET is empty, AcademicPeriod is not touched and keeps whatever value it
            // already had.
            if (!string.IsNullOrEmpty(RMSConvert.ToString(rowLancamento["IDPERLET"], string.Empty)))
                lancamento.Other.AcademicPeriod = RMSConvert.ToString(rowLancamento["IDPERLET"], string.Empty);

            // ItemInternalId is sent only when both CODCOLPRD and CODPRODUTO are filled. If either
            // is missing, the item id is skipped.
            if (!string.IsNullOrEmpty(RMSConvert.ToString(rowLancamento["CODCOLPRD"], string.Empty)) && !string.IsNullOrEmpty(RMSConvert.ToString(rowLancamento["CODPRODUTO"], string.Empty)))
                lancamento.Other.ItemInternalId = RMSConvert.ToString(rowLancamento["ITEMINTERNALID"]);
        }

        /// <summary>
        /// Builds one Apportionment for each matched RATEIOCCUSTO row, in the order Select returned
        /// them. VALOR is converted without an emptiness check.
        /// </summary>
        private ApportionmentDistribution GetRateioPorCentroCusto(DataRow[] rowRateioPorCentroCusto)
        {
            var apportionmentDistribution = new ApportionmentDistribution();

            foreach (var row in rowRateioPorCentroCusto)
            {
                var apportionment = new Apportionment();

                apportionment.CostCenterInternalId = RMSConvert.ToString(row["COSTCENTERINTERNALID"]);
                apportionment.CostCenterCode = RMSConvert.ToString(row["CODCCUSTO"]);
                apportionment.Value = RMSConvert.ToDecimal(row["VALOR"]);

                apportionmentDistribution.Add(apportionment);
            }

            return apportionmentDistribution;
        }

        /// <summary>
        /// Builds one Discharge for each row of TITULOSBAIXADOS and attaches the complementary
        /// values from VALORESBX that belong to that specific settlement.
        /// </summary>
        private List<Discharge> GetTitulosBaixados(DataSet dataSet)
        {
            var rowTitulosBaixados = dataSet.Tables["TITULOSBAIXADOS"];
            var rowValoresBX = dataSet.Tables["VALORESBX"];
            var list = new List<Discharge>();

            foreach (DataRow row in rowTitulosBaixados.Rows)
            {
                var discharge = new Discharge();

                discharge.AccountReceivableDocumentInternalId = RMSConvert.ToString(row["ACCOUNTRECEIVABLEDOCUMENTINTERNALID"]);
                discharge.CustomerCode = RMSConvert.ToString(row["CUSTOMERCODE"]);
                // FinancialCode falls back to an empty string, while the document id and
                // CustomerCode are read without a default.
                discharge.FinancialCode = RMSConvert.ToString(row["FINANCIALCODE"], string.Empty);

                if (!string.IsNullOrEmpty(RMSConvert.ToString(row["VALORPAGAMENTO"], string.Empty)))
                    discharge.PaymentValue = RMSConvert.ToDecimal(row["VALORPAGAMENTO"]);

                // Interest, discount and fine are always set, even when PaymentValue is left
                // unset.
                discharge.OtherValues = GetOutroValores(row);

                var codcoligada = RMSConvert.ToInt32(row["CODCOLIGADA"]);
                var idlan = RMSConvert.ToInt32(row["IDLAN"]);
                var idbaixa = RMSConvert.ToInt32(row["IDBAIXA"]);
                // Unlike the filter for new titles, this one also includes IDBAIXA, so values are
                // kept per settlement and not per title. For example, CODCOLIGADA 1, IDLAN 250 and
                // IDBAIXA 3 give "CODCOLIGADA = 1 AND IDLAN = 250 AND IDBAIXA = 3".
                var filter = string.Format("CODCOLIGADA = {0} AND IDLAN = {1} AND IDBAIXA = {2}", codcoligada, idlan, idbaixa);
                var rowValoresBXAux = rowValoresBX.Select(filter);

                if (rowValoresBXAux.Length != 0)
                    discharge.ListOfComplementaryValues = GetValoresAcessorios(rowValoresBXAux);

                list.Add(discharge);
            }

            return list;
        }

        private OtherValuesType GetOutroValores(DataRow rowTituloBaixado)
        {
            var otherValuesType = new OtherValuesType();

            // The title's own amounts and the agreement's adjustments are sent as one figure. For
            // example, VALORJUROS 10.50 plus ACRESCIMOACORDO 4.50 gives InterestValue 15.00, and
            // the discount is combined the same way. The fine comes from VALORMULTA alone.
            otherValuesType.InterestValue = RMSConvert.ToDecimal(rowTituloBaixado["VALORJUROS"]) + RMSConvert.ToDecimal(rowTituloBaixado["ACRESCIMOACORDO"]);
            otherValuesType.DiscountValue = RMSConvert.ToDecimal(rowTituloBaixado["VALORDESCONTO"]) + RMSConvert.ToDecimal(rowTituloBaixado["DESCONTOACORDO"]);
            otherValuesType.FineValue = RMSConvert.ToDecimal(rowTituloBaixado["VALORMULTA"]);

            return otherValuesType;
        }

        /// <summary>
        /// Used for both the settled titles and the new titles, so the two lists share the same id
        /// format.
        /// </summary>
        private List<ComplementaryValue> GetValoresAcessorios(DataRow[] rowValores)
        {
            var list = new List<ComplementaryValue>();

            foreach (var row in rowValores)
            {
                var complementaryValue = new ComplementaryValue();

                // The internal id joins the company and the value code with a pipe. For example,
                // CODCOLIGADA 1 and CODIGO 7 give "1|7".
                complementaryValue.ComplementaryValueInternalId = RMSConvert.ToString(row["CODCOLIGADA"]) + "|" + RMSConvert.ToString(row["CODIGO"]);
                complementaryValue.InformedValue = RMSConvert.ToDecimal(row["VALOR"]);

                list.Add(complementaryValue);
            }

            return list;
        }

        /// <summary>
        /// Describes the header mapping under the FACORDO table and the adapter's own name.
        /// </summary>
        private InfoTableDePara GetInfoTableDeParaAcordo()
        {
            var result = new InfoTableDePara("FACORDO", AdapterName);

            result.DescriptionName = Adapter.Properties.Resources.sFinCaptionAcordo;
            // The agreement's InternalId is the composite CODCOLIGADA|IDACORDO taken from FACORDO.
            result.ColumnsName.Add(new InfoColumnDePara("InternalId", "CODCOLIGADA|IDACORDO", "FACORDO")
            {
                ColumnCaptionCode = "IDACORDO",
                ColumnCaption = Adapter.Properties.Resources.sFinColumnCaptionIdAcordo
            });
            // CompanyInternalId has no source column of its own. It is resolved as a foreign key
            // through GFILIAL using CODCOLIGADA|CODFILIAL, and it is flagged as mandatory.
            result.ColumnsName.Add(new InfoColumnDePara("CompanyInternalId", null, "GFILIAL")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CODFILIAL",
                ColumnCaptionCode = "CODFILIAL",
                ColumnCaption = Adapter.Properties.Resources.sFinColumnCaptionCodFilial,
                InternalIdForeignKeyObrigatorio = true
            });

            return result;
        }

        private InfoTableDePara GetInfoTableDeParaTitulosBaixados()
        {
            // The second argument "ListOfDischarge" is the same name as the Discharge list
            // property that DoTransformMessage fills.
            var result = new InfoTableDePara("TitulosBaixados", "ListOfDischarge");

            result.DescriptionName = Adapter.Properties.Resources.sFinCaptionBaixasAReceber;
            // Each settled title must resolve to a receivable document through FLAN by
            // CODCOLIGADA|IDLAN. Both this key and the customer key are flagged as mandatory.
            result.ColumnsName.Add(new InfoColumnDePara("AccountReceivableDocumentInternalId", "CODCOLIGADA|IDLAN", "FLAN")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|IDLAN",
                ColumnCaptionCode = "IDLAN",
                ColumnCaption = Adapter.Properties.Resources.sFinColumnCaptionLacamento,
                InternalIdForeignKeyObrigatorio = true
            });
            result.ColumnsName.Add(new InfoColumnDePara("CustomerCode", null, "FCFO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLCFO|CODCFO",
                ColumnCaptionCode = "CODCFO",
                ColumnCaption = Adapter.Properties.Resources.sFinColumnCaptionIdCodCliente,
                InternalIdForeignKeyObrigatorio = true
            });
            // The financial nature of a settled title is the one optional foreign key in this
            // section.
            result.ColumnsName.Add(new InfoColumnDePara("FinancialCode", null, "TTBORCAMENTO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLNATUREZA|CODNATUREZA",
                ColumnCaptionCode = "CODNATUREZA",
                ColumnCaption = Adapter.Properties.Resources.sFinColumnCaptionIdNaturezaFinanceira,
                InternalIdForeignKeyObrigatorio = false
            });

            return result;
        }

        private InfoTableDePara GetInfoTableDeParaTitulosAcordo()
        {
            // With AdapterName "FINANCINGTRADING", this produces
            // "FINANCINGTRADING_ACCOUNTRECEIVABLEDOCUMENT". The Trim keeps stray spaces out of the
            // combined name.
            var adapterNameAccountsReceivableDocument = AdapterName.Trim() + "_ACCOUNTRECEIVABLEDOCUMENT";

            var result = new InfoTableDePara("TitulosAcordo", adapterNameAccountsReceivableDocument);

            result.DescriptionName = Adapter.Properties.Resources.sFinCaptionTitulosAcordoAReceber;
            // A new title's InternalId is CODCOLIGADA|IDLAN from FLAN. This matches the key
            // columns that GetLancamentosGeradosPorAcordo uses to find its child rows.
            result.ColumnsName.Add(new InfoColumnDePara("InternalId", "CODCOLIGADA|IDLAN", "FLAN")
            {
                ColumnCaptionCode = "IDLAN",
                ColumnCaption = Adapter.Properties.Resources.sFinColumnCaptionLacamento
            });
            // The customer is the only mandatory foreign key among the new-title columns.
            // Currency, nature, product and all the accounting keys are optional.
            result.ColumnsName.Add(new InfoColumnDePara("CustomerInternalId", null, "FCFO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLCFO|CODCFO",
                ColumnCaptionCode = "CODCFO",
                ColumnCaption = Adapter.Properties.Resources.sFinColumnCaptionIdCodCliente,
                InternalIdForeignKeyObrigatorio = true
            });
            result.ColumnsName.Add(new InfoColumnDePara("CurrencyInternalId", null, "GMOEDA")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODMOEDAINTERNALID",
                ColumnCaptionCode = "CODMOEDAINTERNALID",
                ColumnCaption = Adapter.Properties.Resources.sFinColumnCaptionCodMoeda,
                InternalIdForeignKeyObrigatorio = false
            });
            result.ColumnsName.Add(new InfoColumnDePara("FinancialNatureInternalId", null, "TTBORCAMENTO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLNATFINANCEIRA|CODNATFINANCEIRA",
                ColumnCaptionCode = "CODNATFINANCEIRA",
                ColumnCaption = Adapter.Properties.Resources.sFinColumnCaptionIdNaturezaFinanceira,
                InternalIdForeignKeyObrigatorio = false
            });
            result.ColumnsName.Add(new InfoColumnDePara("ItemInternalId", null, "TPRODUTO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLPRD|CODPRODUTO",
                ColumnCaptionCode = "CODPRODUTO",
                ColumnCaption = Adapter.Properties.Resources.sFinColumnCaptionIdProduto,
                InternalIdForeignKeyObrigatorio = false
            });
            // Debit and credit cost center point to the same GCCUSTO key, CODCOLIGADA|CODCCUSTO,
            // which matches GetDadosContabilizados copying one code to both sides.
            result.ColumnsName.Add(new InfoColumnDePara("DebitCostCenterInternalId", null, "GCCUSTO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CODCCUSTO",
                ColumnCaptionCode = "CODCCUSTO",
                ColumnCaption = Adapter.Properties.Resources.SFinColumnCaptionCodCentroCusto,
                InternalIdForeignKeyObrigatorio = false
            });
            result.ColumnsName.Add(new InfoColumnDePara("CreditCostCenterInternalId", null, "GCCUSTO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CODCCUSTO",
                ColumnCaptionCode = "CODCCUSTO",
                ColumnCaption = Adapter.Properties.Resources.SFinColumnCaptionCodCentroCusto,
                InternalIdForeignKeyObrigatorio = false
            });
            // The accounting-item pair and the class-value pair below are likewise mapped to a
            // single column each for both debit and credit.
            result.ColumnsName.Add(new InfoColumnDePara("DebitAccountingItemInternalId", null, "SITEMCONTABILPROTHEUS")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|ITEMCONTABIL",
                ColumnCaptionCode = "ITEMCONTABIL",
                ColumnCaption = Adapter.Properties.Resources.sCtbColumnCaptionItemDebito,
                InternalIdForeignKeyObrigatorio = false
            });
            result.ColumnsName.Add(new InfoColumnDePara("CreditAccountingItemInternalId", null, "SITEMCONTABILPROTHEUS")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|ITEMCONTABIL",
                ColumnCaptionCode = "ITEMCONTABIL",
                ColumnCaption = Adapter.Properties.Resources.sCtbColumnCaptionItemCredito,
                InternalIdForeignKeyObrigatorio = false
            });
            result.ColumnsName.Add(new InfoColumnDePara("DebitClassValueInternalId", null, "SCLASSEVALORPROTHEUS")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CLASSEVALOR",
                ColumnCaptionCode = "CLASSEVALOR",
                ColumnCaption = Adapter.Properties.Resources.sCtbColumnCaptionClasseValorDeb,
                InternalIdForeignKeyObrigatorio = false
            });
            result.ColumnsName.Add(new InfoColumnDePara("CreditClassValueInternalId", null, "SCLASSEVALORPROTHEUS")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CLASSEVALOR",
                ColumnCaptionCode = "CLASSEVALOR",
                ColumnCaption = Adapter.Properties.Resources.sCtbColumnCaptionClasseValorCred,
                InternalIdForeignKeyObrigatorio = false
            });

            return result;
        }

        private InfoTableDePara GetInfoTableDeParaRateioCCusto()
        {
            // The apportionment entry is created with an empty name, unlike the other three
            // entries. Its only column resolves the cost center through GCCUSTO by
            // CODCOLIGADA|CODCCUSTO, and that column is optional.
            var result = new InfoTableDePara("RateioCCusto", string.Empty);

            result.DescriptionName = Adapter.Properties.Resources.sFinCaptionRateiosLancamento;
            result.ColumnsName.Add(new InfoColumnDePara("CostCenterInternalId", null, "GCCUSTO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CODCCUSTO",
                ColumnCaptionCode = "CODCCUSTO",
                ColumnCaption = Adapter.Properties.Resources.sFinColumnCaptionIdRateio,
                InternalIdForeignKeyObrigatorio = false
            });

            return result;
        }
    }
}
