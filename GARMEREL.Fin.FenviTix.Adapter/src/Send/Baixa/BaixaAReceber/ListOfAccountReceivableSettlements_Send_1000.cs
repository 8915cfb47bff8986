/*
 * Builds outgoing LISTOFACCOUNTRECEIVABLESETTLEMENTS messages. Version 1.000 maps the settlement
 * table FLANBAIXA, and 1.004 extends it with an apportionment table. Before the base prepares a
 * message, the caller's BAIXA table is renamed to FLANBAIXA. Bank, agency and account columns are
 * then filled from the FCXA cash record of each row, and the name is restored afterwards. For the
 * DEFCOMP001 cash code on DataReady events, the bank account de-para item is made not to require a
 * foreign key. This lets a send without real account data pass.
 */
using GARMEREL.Eai.FenviTix.Adapter.Properties;
using System.Data;
using GARMEREL.Lib;
using System;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Adapter;
using System.Collections.Generic;
using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.FenviTix.Adapter.Validate;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.Baixa.BaixaAReceber
{
    [AdapterAttr("LISTOFACCOUNTRECEIVABLESETTLEMENTS", "1.004")]
    public class ListOfAccountReceivableSettlements_Send_1004 : ListOfAccountReceivableSettlements_Send_1000
    {
        protected override Eai.FenviTix.Adapter.AdapterWebServiceBase.XsltParms DoGetXsltParms()
        {
            return Eai.FenviTix.Adapter.AdapterWebServiceBase.XsltParms.CreateXsltParms<ListOfAccountReceivableSettlements_Send_1004>("Transformacao.Send.BaixaAReceber.ListOfAccountReceivableSettlements_Send_1004.xslt");
        }

        /// <summary>
        /// Starts from the 1.000 mapping list, so the header and FLANBAIXA entries stay, and
        /// appends one entry for FLANBAIXARATCCU under ACCOUNTPAYABLEDOCUMENTAPPORTIONMENT.
        /// </summary>
        protected override ListInfoTableDePara DoGetInfoTableDePara()
        {
            ListInfoTableDePara listInfoTableDePara = base.DoGetInfoTableDePara();

            InfoTableDePara accountPayableDocument = new InfoTableDePara("FLANBAIXARATCCU", "ACCOUNTPAYABLEDOCUMENTAPPORTIONMENT");
            accountPayableDocument.DescriptionName = Resources.sFinCaptionRateiosLancamento;
            // The apportionment InternalId is composed from CODCOLIGADA and IDRATCCU, and its
            // foreign key is mandatory.
            accountPayableDocument.ColumnsName.Add(new InfoColumnDePara("InternalId", "CODCOLIGADA|IDRATCCU", "FLANBAIXARATCCU")
            {
                ColumnCaptionCode = "IdRateio",
                ColumnCaption = Resources.sFinColumnCaptionIdRateio,
                InternalIdForeignKeyObrigatorio = true
            });
            // Cost center and financial nature entries are optional foreign-key mappings. Their
            // keys are CODCOLIGADA|CODCCUSTO for GCCUSTO and CODCOLNATFINANCEIRA|CODNATFINANCEIRA
            // for TTBORCAMENTO.
            accountPayableDocument.ColumnsName.Add(new InfoColumnDePara("CostCenterInternalId", null, "GCCUSTO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CODCCUSTO",
                ColumnCaptionCode = "CodCCusto",
                ColumnCaption = Resources.SFinColumnCaptionCodCentroCusto,
                InternalIdForeignKeyObrigatorio = false
            });
            accountPayableDocument.ColumnsName.Add(new InfoColumnDePara("FinancialNatureInternalId", null, "TTBORCAMENTO")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLNATFINANCEIRA|CODNATFINANCEIRA",
                ColumnCaptionCode = "CODNATFINANCEIRA",
                ColumnCaption = Resources.sFinColumnCaptionIdNaturezaFinanceira,
                InternalIdForeignKeyObrigatorio = false
            });

            listInfoTableDePara.Add(accountPayableDocument);

            return listInfoTableDePara;
        }
    }

    [AdapterAttr("LISTOFACCOUNTRECEIVABLESETTLEMENTS", "1.000")]
    public class ListOfAccountReceivableSettlements_Send_1000 : FinEAIAdapterSendBase
    {
        /// <summary>
        /// AdapterName and TableName are set before base.DoInitializeAdapter runs, so the base sees
        /// them. They also drive the FLANBAIXA de-para entry and the table rename in
        /// DoPrepareMessage.
        /// </summary>
        protected override void DoInitializeAdapter()
        {
            this.AdapterName = "LISTOFACCOUNTRECEIVABLESETTLEMENTS";
            this.TableName = "FLANBAIXA";
            base.DoInitializeAdapter();
        }

        /// <summary>
        /// Returns one counterpart entry with alias SE1 and routine FINI070LST.
        /// </summary>
        public override EaiInfoProtheusPar GetInfoProtheus()
        {
            return new EaiInfoProtheusPar()
            {
                InfoAdapterProtheus =
                new List<EaiInfoAdapterProtheusPar>
                {
                    new EaiInfoAdapterProtheusPar()
                    {
                        Alias = "SE1",
                        Rotina = "FINI070LST"
                    }
                }
            };
        }

        protected override Eai.FenviTix.Adapter.AdapterWebServiceBase.XsltParms DoGetXsltParms()
        {
            return Eai.FenviTix.Adapter.AdapterWebServiceBase.XsltParms
                .CreateXsltParms<ListOfAccountReceivableSettlements_Send_1000>("Transformacao.Send.BaixaAReceber.ListOfAccountReceivableSettlements_Send_1000.xslt");
        }

        /// <summary>
        /// The base list is extended with a HEADER entry and a FLANBAIXA entry. The FLANBAIXA
        /// entry's columns are pipe-separated key lists that must exist in the prepared table.
        /// </summary>
        protected override ListInfoTableDePara DoGetInfoTableDePara()
        {
            ListInfoTableDePara listInfoTableDePara = base.DoGetInfoTableDePara();            

            // The HEADER entry has an empty adapter name and only maps CompanyInternalId to the
            // mandatory CODCOLIGADA|CODFILIAL key of GFILIAL.
            var header = new InfoTableDePara("HEADER", string.Empty);
            header.DescriptionName = Resources.sFinCaptionTitulosAReceber;
            header.ColumnsName.Add(new InfoColumnDePara("CompanyInternalId", null, "GFILIAL")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|CODFILIAL",
                ColumnCaptionCode = "CodFilial",
                ColumnCaption = Resources.sFinColumnCaptionCodFilial,
                InternalIdForeignKeyObrigatorio = true
            });
            listInfoTableDePara.Add(header);

            InfoTableDePara accountPayableDocument = new InfoTableDePara(this.TableName, this.AdapterName);
            accountPayableDocument.DescriptionName = Resources.sFinCaptionTitulosAReceber;
            // The settlement InternalId joins CODCOLIGADA, IDLAN and IDBAIXA, for example company
            // 1, entry 50, settlement 3 as a three-part key.
            accountPayableDocument.ColumnsName.Add(new InfoColumnDePara("InternalId", "CODCOLIGADA|IDLAN|IDBAIXA", "FLANBAIXA")
            {
                ColumnCaptionCode = "IdBaixa",
                ColumnCaption = Resources.sFinColumnCaptionBaixa
            });
            // Links each settlement to its receivable entry in FLAN by CODCOLIGADA|IDLAN; the link
            // is mandatory.
            accountPayableDocument.ColumnsName.Add(new InfoColumnDePara("AccountReceivableDocumentInternalId", "CODCOLIGADA|IDLAN", "FLAN")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|IDLAN",
                ColumnCaptionCode = "IdLan",
                ColumnCaption = Resources.sFinColumnCaptionLacamento,
                InternalIdForeignKeyObrigatorio = true
            });
            // Uses NUMBANCO, NUMAGENCIA and NROCONTA, which FLANBAIXA only has after
            // CreateAdditionalColumns runs. No mandatory flag is set here, and DoPrepareMessage
            // may also switch its foreign key off.
            accountPayableDocument.ColumnsName.Add(new InfoColumnDePara("BankInternalId", "CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA", "FCONTA")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA",
                ColumnCaptionCode = "NUMBANCO",
                ColumnCaption = Resources.sFinCaptionContaBancaria
            });
            // The currency is keyed by CODMOEDA and sent as the GMOEDA SIMBOLO, and is mandatory.
            accountPayableDocument.ColumnsName.Add(new InfoColumnDePara("CurrencyInternalId", "SIMBOLO", "GMOEDA")
            {
                ForeignKeyDePara = true,
                FieldsForeignKey = "CODMOEDA",
                ColumnCaptionCode = "CODMOEDA",
                ColumnCaption = Resources.sFinColumnCaptionCodMoeda,
                InternalIdForeignKeyObrigatorio = true
            });

            listInfoTableDePara.Add(accountPayableDocument);

            return listInfoTableDePara;
        }

        /// <summary>
        /// The caller's DataSet must contain a table named BAIXA. If it doesn't, the rename below
        /// fails with a null reference before anything else runs.
        /// </summary>
        protected override EAIPrepareMessageResult DoPrepareMessage(EAIPrepareMessageParam parms)
        {
            DataSet originalSet = (DataSet)parms.ObjOriginal;
            // Renames the BAIXA table to FLANBAIXA so the base finds it under TableName and the
            // de-para table names. It is renamed back after the base call, even when it fails, so
            // callers still see BAIXA.
            originalSet.Tables["BAIXA"].TableName = "FLANBAIXA";

            EAIPrepareMessageResult result;
            try
            {
                // Columns are added before the base call because the de-para entries read the bank
                // fields during base preparation. The added columns stay on the caller's table
                // afterwards.
                this.CreateAdditionalColumns(originalSet);

                result = base.DoPrepareMessage(parms);
            }
            finally
            {
                originalSet.Tables["FLANBAIXA"].TableName = "BAIXA";
            }

            // Tratando para não acusar como erro quando é envio e não houver informação da conta
            if (this.AdapterContext.ContextItem.Message.EventType == EventTypeEnum.eDataReady)
            {
                // By this point the table is named BAIXA again, so it is looked up under that
                // name.
                DataTable dt = originalSet.Tables["BAIXA"];

                foreach (DataRow dr in dt.Rows)
                {
                    string codcxa = RMSConvert.ToString(dr["CODCXA"]);

                    // The comparison ignores case, so "defcomp001" also matches. One such row is
                    // enough to affect the shared de-para list for the whole message.
                    if (string.Compare(codcxa, "DEFCOMP001", true) == 0)
                    {
                        foreach (EAIMsgDeParaItem item in result.DeParaList)
                        {
                            // Matches the bank account item by its exact composite key text. The
                            // break stops at the first match, so only one item is changed per
                            // matching row.
                            if (item.CamposRm == "CODCOLIGADA|NUMBANCO|NUMAGENCIA|NROCONTA")
                            {
                                item.ForeignKeyDePara = false;
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Adds the column only when absent, so repeated preparation of the same DataSet doesn't
        /// throw a duplicate-column error.
        /// </summary>
        private void CreateColumn(DataTable table, string columnName, Type columnType)
        {
            if (!table.Columns.Contains(columnName))
            {
                table.Columns.Add(columnName, columnType);
            }
        }

        /// <summary>
        /// Runs one FCXA query per row, keyed by the row's CODCOLCXA and CODCXA. The table must
        /// already be named FLANBAIXA.
        /// </summary>
        private void CreateAdditionalColumns(DataSet dataSet)
        {
            CreateColumn(dataSet.Tables["FLANBAIXA"], "NUMBANCO", typeof(string));
            CreateColumn(dataSet.Tables["FLANBAIXA"], "NUMAGENCIA", typeof(string));
            CreateColumn(dataSet.Tables["FLANBAIXA"], "NROCONTA", typeof(string));
            foreach (DataRow dr in dataSet.Tables["FLANBAIXA"].Rows)
            {
                int codColigada = -1;
                string codcxa = string.Empty;
                string codmoeda = string.Empty;

                codColigada = RMSConvert.ToInt32(dr["CODCOLCXA"]);
                codcxa = RMSConvert.ToString(dr["CODCXA"]);
                codmoeda = RMSConvert.ToString(dr["CODMOEDA"]);
                // The query returns bank, agency and account for the cash code, and the using
                // block disposes the result table after each row.
                using (DataTable dtFCXA =
                    this.AdapterContext.DBS.QuerySelect("FCXA",
                                                            @"SELECT NUMBANCO, NUMAGENCIA, NROCONTA FROM FCXA (NOLOCK) WHERE CODCOLIGADA = :1 AND CODCXA = :2",
                                                            codColigada, codcxa))
                {
                    // With no FCXA match, the three columns keep whatever they held, which is
                    // DBNull for columns just created.
                    if (dtFCXA.Rows.Count > 0)
                    {
                        // A normal cash code copies the bank data from the first FCXA row.
                        if (string.Compare(codcxa, "DEFCOMP001", true) != 0)
                        {
                            dr["NUMBANCO"] = dtFCXA.Rows[0]["NUMBANCO"];
                            dr["NUMAGENCIA"] = dtFCXA.Rows[0]["NUMAGENCIA"];
                            dr["NROCONTA"] = dtFCXA.Rows[0]["NROCONTA"];
                        }
                        else
                        {
                            // For DEFCOMP001 the cash code itself fills all three fields. The
                            // account key is then non-empty even though no real bank account backs
                            // it.
                            dr["NUMBANCO"] = codcxa;
                            dr["NUMAGENCIA"] = codcxa;
                            dr["NROCONTA"] = codcxa;
                        }
                    }
                }
            }
        }
    }
}
