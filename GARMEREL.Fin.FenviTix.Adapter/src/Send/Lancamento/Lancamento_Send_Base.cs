/*
 * Serves as the base for send adapters of FLAN entries. DoGetInfoTableDePara extends the inherited
 * de-para metadata with four tables: FLAN, FLANRATCCU, FLANCONTAB and FLANINFOEDU. Each table
 * lists the columns whose internal ids come from pipe-separated key fields of the row or are
 * resolved through another table's de-para. The FLAN description comes from
 * GetDescriptioTipoLancto, which a derived adapter must override because the version here throws.
 * DoPrepareMessage only makes sure the adapter's table has an ORIGIN column before the inherited
 * preparation runs, and UtilsMessage builds a helper on first use that is bound to the context's
 * database.
 */
using System;
using System.Data;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Lib;
using GARMEREL.Lib.Server;
using GARMEREL.Fin.FenviTix.Adapter.Properties;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.Lancamento
{
    /// <summary>
    /// TableName and AdapterName must be set before DoGetInfoTableDePara and DoPrepareMessage run,
    /// since both read them.
    /// </summary>
    public class Lancamento_Send_Base : FinEAIAdapterSendBase
    {
        /// <summary>
        /// Created on first access through UtilsMessage and reused afterwards.
        /// </summary>
        private FinLanFenviTixUtils _utilsMessage;

        protected override ListInfoTableDePara DoGetInfoTableDePara()
        {
            // Starts from the inherited list and appends, in order, the entries for FLAN,
            // FLANRATCCU, FLANCONTAB and FLANINFOEDU.
            ListInfoTableDePara result = base.DoGetInfoTableDePara();

            /* FLAN ---------------------------------------------- */
            InfoTableDePara infoTableFLAN = new InfoTableDePara(this.TableName, this.AdapterName);
            // The entry is created from this adapter's TableName and AdapterName, but its table
            // name is then fixed to FLAN whatever TableName holds.
            infoTableFLAN.TableName = "FLAN";
            infoTableFLAN.DescriptionName = GetDescriptioTipoLancto();
            
            // An entry's InternalId is CODCOLIGADA and IDLAN joined by a pipe, with
            // InternalIdForeignKeyObrigatorio set.
            infoTableFLAN.ColumnsName.Add(new InfoColumnDePara("InternalId", "CODCOLIGADA|IDLAN", "FLAN")
                                         {
                                            ColumnCaptionCode = "IdLan",
                                            ColumnCaption = Resources.sFinColumnCaptionLacamento,
                                            InternalIdForeignKeyObrigatorio = true
                                         });

            // The branch column has no field list of its own. It is resolved as a foreign key
            // through the GFILIAL de-para on CODCOLIGADA and CODFILIAL and, like InternalId, has
            // InternalIdForeignKeyObrigatorio set.
            infoTableFLAN.ColumnsName.Add(new InfoColumnDePara("CompanyInternalId", null, "GFILIAL")
                                         {
                                            ForeignKeyDePara = true,
                                            FieldsForeignKey = "CODCOLIGADA|CODFILIAL",
                                            ColumnCaptionCode = "CodFilial",
                                            ColumnCaption = Resources.sFinColumnCaptionCodFilial,
                                            InternalIdForeignKeyObrigatorio = true
                                         });

            // Financial nature, vendor, customer and currency are all resolved as foreign keys
            // with InternalIdForeignKeyObrigatorio false.
            infoTableFLAN.ColumnsName.Add(new InfoColumnDePara("FinancialNatureInternalId", null, "TTBORCAMENTO")
                                         {
                                             ForeignKeyDePara = true,
                                             FieldsForeignKey = "CODCOLNATFINANCEIRA|CODNATFINANCEIRA",
                                             ColumnCaptionCode = "CODNATFINANCEIRA",
                                             ColumnCaption = Resources.sFinColumnCaptionIdNaturezaFinanceira,
                                             InternalIdForeignKeyObrigatorio = false
                                         });

            // Vendor and customer both point at FCFO with the same key fields, CODCOLCFO and
            // CODCFO; only the message column name and the caption differ.
            infoTableFLAN.ColumnsName.Add(new InfoColumnDePara("VendorInternalId", null, "FCFO")
                                         {
                                             ForeignKeyDePara = true,
                                             FieldsForeignKey = "CODCOLCFO|CODCFO",
                                             ColumnCaptionCode = "CODCFO",
                                             ColumnCaption = Resources.sFinColumnCaptionIdCodFornecedor,
                                             InternalIdForeignKeyObrigatorio = false
                                         });

            infoTableFLAN.ColumnsName.Add(new InfoColumnDePara("CustomerInternalId", null, "FCFO")
                                         {
                                             ForeignKeyDePara = true,
                                             FieldsForeignKey = "CODCOLCFO|CODCFO",
                                             ColumnCaptionCode = "CODCFO",
                                             ColumnCaption = Resources.sFinColumnCaptionIdCodCliente,
                                             InternalIdForeignKeyObrigatorio = false
                                         });

            // Currency is resolved from a single key field, CODMOEVALORORIGINAL, without a company
            // code.
            infoTableFLAN.ColumnsName.Add(new InfoColumnDePara("CurrencyInternalId", null, "GMOEDA")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODMOEVALORORIGINAL",
                ColumnCaptionCode = "CODMOEVALORORIGINAL",
                ColumnCaption = Resources.sFinColumnCaptionCodMoeda,
                InternalIdForeignKeyObrigatorio = false
            });

            result.Add(infoTableFLAN);

            /* FLANRATCCU ---------------------------------------------- */
            InfoTableDePara infoTableFLANRATCCU = new InfoTableDePara("FLANRATCCU", "ACCOUNTPAYABLEDOCUMENTAPPORTIONMENT");
            // The apportionment table is registered under its own adapter name,
            // ACCOUNTPAYABLEDOCUMENTAPPORTIONMENT, not this adapter's.
            infoTableFLANRATCCU.DescriptionName = Resources.sFinCaptionRateiosLancamento;

            // Each apportionment row's InternalId is CODCOLIGADA and IDRATCCU joined by a pipe,
            // with InternalIdForeignKeyObrigatorio set.
            infoTableFLANRATCCU.ColumnsName.Add(new InfoColumnDePara("InternalId", "CODCOLIGADA|IDRATCCU", "FLANRATCCU")
                                                {
                                                    ColumnCaptionCode = "IdRateio",
                                                    ColumnCaption = Resources.sFinColumnCaptionIdRateio,
                                                    InternalIdForeignKeyObrigatorio = true
                                                });

            infoTableFLANRATCCU.ColumnsName.Add(new InfoColumnDePara("CostCenterInternalId", null, "GCCUSTO")
                                                {
                                                    ForeignKeyDePara = true,
                                                    FieldsForeignKey = "CODCOLIGADA|CODCCUSTO",
                                                    ColumnCaptionCode = "CodCCusto",
                                                    ColumnCaption = Resources.SFinColumnCaptionCodCentroCusto,
                                                    InternalIdForeignKeyObrigatorio = false
                                                });

            infoTableFLANRATCCU.ColumnsName.Add(new InfoColumnDePara("ProjectInternalId", null, "MPrj")
                                                {
                                                    ForeignKeyDePara = true,
                                                    FieldsForeignKey = "CODCOLIGADA|IDPRJ",
                                                    ColumnCaptionCode = "IdPrj",
                                                    ColumnCaption = Resources.sFinColumnCaptionIdPrj,
                                                    InternalIdForeignKeyObrigatorio = false
                                                });

            // The task column uses five key fields together with a DefaultValuesInternalid of two
            // pipe-separated zeros.
            infoTableFLANRATCCU.ColumnsName.Add(new InfoColumnDePara("TaskInternalId", null, "MTAREFA")
                                                {
                                                    ForeignKeyDePara = true,
                                                    FieldsForeignKey = "CODCOLIGADA|IDPRJ|IDTRF|TIPOPLANILHA|IDCENARIO",
                                                    DefaultValuesInternalid = "0|0",
                                                    ColumnCaptionCode = "IdTrf",
                                                    ColumnCaption = Resources.sFinColumnCaptionIdTrf,
                                                    InternalIdForeignKeyObrigatorio = false
                                                });

            // The accounting item and class value columns leave InternalIdForeignKeyObrigatorio at
            // its default.
            infoTableFLANRATCCU.ColumnsName.Add(new InfoColumnDePara("AccountingItemInternalId", null, "SITEMCONTABILPROTHEUS")
                                                {
                                                    ForeignKeyDePara = true,
                                                    FieldsForeignKey = "CODCOLIGADA|IDITEMCONTABIL",
                                                    ColumnCaptionCode = "IDITEMCONTABIL",
                                                    ColumnCaption = Resources.sCtbColumnCaptionItem
                                                });

            infoTableFLANRATCCU.ColumnsName.Add(new InfoColumnDePara("ClassValueInternalId", null, "SCLASSEVALORPROTHEUS")
                                                {
                                                    ForeignKeyDePara = true,
                                                    FieldsForeignKey = "CODCOLIGADA|IDCLASSEVALOR",
                                                    ColumnCaptionCode = "IDCLASSEVALOR",
                                                    ColumnCaption = Resources.sCtbColumnCaptionClasseValor
                                                });

            result.Add(infoTableFLANRATCCU);

            /* FLANCONTAB ---------------------item-------------------- */
            InfoTableDePara infoTableFLANCONTAB = new InfoTableDePara("FLANCONTAB",
                                                                      "ACCOUNTPAYABLEDOCUMENTACCOUNTING");
            // FLANCONTAB declares no InternalId column, only debit and credit pairs resolved as
            // foreign keys, and reuses the apportionment caption as its description.
            infoTableFLANCONTAB.DescriptionName = Resources.sFinCaptionRateiosLancamento;

            // Debit and credit cost centres both map to GCCUSTO and differ only in CODCCUSTODEB
            // and CODCCUSTOCRED.
            infoTableFLANCONTAB.ColumnsName.Add(new InfoColumnDePara("CostCenterDebitInternalid", null, "GCCUSTO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CODCCUSTODEB",
                ColumnCaptionCode = "CODCCUSTODEB",
                ColumnCaption = Resources.SFinColumnCaptionCodCentroCusto,
                InternalIdForeignKeyObrigatorio = false
            });

            infoTableFLANCONTAB.ColumnsName.Add(new InfoColumnDePara("CostCenterCreditInternalid", null, "GCCUSTO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CODCCUSTOCRED",
                ColumnCaptionCode = "CODCCUSTOCRED",
                ColumnCaption = Resources.SFinColumnCaptionCodCentroCusto,
                InternalIdForeignKeyObrigatorio = false
            });

            // The accounting item and class value pairs follow the same debit and credit split,
            // against SITEMCONTABILPROTHEUS and SCLASSEVALORPROTHEUS, without setting
            // InternalIdForeignKeyObrigatorio.
            infoTableFLANCONTAB.ColumnsName.Add(new InfoColumnDePara("DepartamentDebitInternalid", null, "SITEMCONTABILPROTHEUS")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|ITEMCONTABILDEB",
                ColumnCaptionCode = "ITEMCONTABILDEB",
                ColumnCaption = Resources.sCtbColumnCaptionItemDebito
            });

            infoTableFLANCONTAB.ColumnsName.Add(new InfoColumnDePara("DepartamentCreditInternalid", null, "SITEMCONTABILPROTHEUS")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|ITEMCONTABILCRED",
                ColumnCaptionCode = "ITEMCONTABILCRED",
                ColumnCaption = Resources.sCtbColumnCaptionItemCredito
            });

            infoTableFLANCONTAB.ColumnsName.Add(new InfoColumnDePara("ClassValueDebitInternalId", null, "SCLASSEVALORPROTHEUS")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CLASSEVALORDEB",
                ColumnCaptionCode = "CLASSEVALORDEB",
                ColumnCaption = Resources.sCtbColumnCaptionClasseValorDeb
            });

            infoTableFLANCONTAB.ColumnsName.Add(new InfoColumnDePara("ClassValueCreditInternalId", null, "SCLASSEVALORPROTHEUS")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CLASSEVALORCRED",
                ColumnCaptionCode = "CLASSEVALORCRED",
                ColumnCaption = Resources.sCtbColumnCaptionClasseValorCred
            });

            result.Add(infoTableFLANCONTAB);

            /* Edu ---------------------------------------------- */
            InfoTableDePara infoTableFLANINFOEDU = new InfoTableDePara("FLANINFOEDU", "ACCOUNTPAYABLEDOCUMENTACADEMICRECORD");

            // FLANINFOEDU has no description and a single product foreign key on CODCOLPRD and
            // IDPRD against TPRODUTO.
            infoTableFLANINFOEDU.ColumnsName.Add(new InfoColumnDePara("ItemInternalId", null, "TPRODUTO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLPRD|IDPRD",
                ColumnCaptionCode = "IdPrd",
                ColumnCaption = Resources.sFimColumnCaptionIdPrj,
                InternalIdForeignKeyObrigatorio = false
            });

            result.Add(infoTableFLANINFOEDU);
            return result;
        }

        /// <summary>
        /// DoGetInfoTableDePara calls this for the FLAN description. This version throws a plain
        /// Exception, so any derived adapter whose de-para metadata is requested must override it.
        /// </summary>
        protected virtual string GetDescriptioTipoLancto()
        {
            throw new Exception();
        }

        internal FinLanFenviTixUtils UtilsMessage
        {
            get
            {
                // DBS is taken from AdapterContext when the helper is first built, so
                // AdapterContext must be available before the first read.
                if (_utilsMessage == null)
                {
                    _utilsMessage = new FinLanFenviTixUtils();
                    _utilsMessage.DBS = AdapterContext.DBS;
                }
                return _utilsMessage;
            }
        }

        protected override EAIPrepareMessageResult DoPrepareMessage(EAIPrepareMessageParam parms)
        {
            DataSet dataSet = (DataSet)parms.ObjOriginal;

            // Skipped when the table is absent, and only a missing ORIGIN column is added. No
            // value is written here, so the column stays empty unless later steps fill it.
            if (dataSet.Tables.Contains(TableName))
                if (!dataSet.Tables[TableName].Columns.Contains("ORIGIN"))
                    dataSet.Tables[TableName].Columns.Add("ORIGIN", typeof(string));

            // The column must exist before the inherited call, which goes on preparing the message
            // from this DataSet.
            return base.DoPrepareMessage(parms);
        }
    }
}
