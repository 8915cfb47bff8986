/*
 * Adapts incoming bank messages so their bank, cash account and agreement rows fit the local
 * company structure, on top of the behaviour inherited from Bank_Receive_2000. Before the
 * transformation, PreparaDataSet fills agency names, cash account codes and agreement ids from the
 * database or the code-mapping (de-para) store. During replication, FCXA and FCONVENIO rows that
 * ApiReplicate produces for new companies get their company references, CODCXA and IDCONVENIO
 * recomputed. A matching BANK row is then added for each new company. Later overrides add the
 * InternalId column to the agreement mapping, extend the external value, trim records read back to
 * one company and order the mapping updates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using GARMEREL.Lib.Server;

namespace GARMEREL.Fin.FenviTix.Adapter.Receive.Banco
{
    [AdapterAttr("BANK", "2.001")]
    public class Bank_Receive_2001 : Bank_Receive_2000
    {
        /// <summary>
        /// BranchSharingMode value that makes GetCodCxa and GetCodCxaPorColigada match cash
        /// accounts by branch as well as by company.
        /// </summary>
        private const string BRANCHSHAREMODEEXCLUSIVE = "E";

        protected override string GetXsltFileName()
        {
            // Names the XSLT resource used by this version's transformation in place of the one
            // inherited from the base adapter.
            return "Transformacao.Receive.Banco.Bank_Receive_2001.xslt";
        }

        protected override void DoReplicate(EAIReplicateDataServerParms parms)
        {
            // Gathers the company and branch sharing settings from the current route's app and
            // from the message header so ReplicateRegisters and UpdateColumnsFCXA work from the
            // same values.
            ReplicateParms replicateParms = new ReplicateParms()
            {
                RMColigadaNoProtheus = AdapterContext.ContextItem.CurrentRoute.TransactionApp.App.RMColigadaNoProtheus,
                IsAllExclusive = AdapterContext.ContextItem.FenviTixItem.MessageInformation.IsAllExclusive,
                IsSharedColigada = AdapterContext.ContextItem.FenviTixItem.MessageInformation.IsSharedColigada,
                IsSharedFilial = AdapterContext.ContextItem.FenviTixItem.MessageInformation.IsSharedFilial,
                ReplicateToCompanyGroup = AdapterContext.ContextItem.FenviTixItem.MessageInformation.ReplicateToCompanyGroup,
                BranchSharingMode = AdapterContext.ContextItem.FenviTixItem.MessageInformation.BranchSharingMode,
                BusinessUnitySharingMode = AdapterContext.ContextItem.FenviTixItem.MessageInformation.BusinessUnitySharingMode,
                AppId = AdapterContext.ContextItem.CurrentRoute.TransactionApp.App.ID,
                CompanyId = AdapterContext.ContextItem.FenviTixItem.MessageInformation.CompanyId,
                CompanySharingMode = AdapterContext.ContextItem.FenviTixItem.MessageInformation.CompanySharingMode
            };

            DataTable banco = parms.DataSet.Tables["BANK"];
            // The copy is taken before BANK is removed, so dsOriginal keeps the received rows and
            // their company codes for the Update* methods to compare against.
            DataSet dsOriginal = parms.DataSet.Copy();
            // BANK is detached so ReplicateRegisters only sees the other tables; it is added back
            // after the fixes and filled for new companies by AddRegistersReplicateToBank.
            parms.DataSet.Tables.Remove(banco);

            ApiReplicate.ReplicateRegisters(parms.DataSet, replicateParms);
            // FCXA must be fixed before FCONVENIO, because GetCodCxa, called from
            // UpdateColumnsFCONVENIO, reads the CODCXA values set here.
            UpdateColumnsFCXA(parms.DataSet, dsOriginal, replicateParms);
            UpdateColumnsFCONVENIO(parms.DataSet, dsOriginal);
            parms.DataSet.Tables.Add(banco);

            AddRegistersReplicateToBank(parms.DataSet);
        }

        protected override void DoPrepareDataset(ref EAIPrepareDataServerResult parms)
        {
            //Realiza ajustes que precisam ser realizados antes de realizar a transformação.
            PreparaDataSet(parms);

            //Chama a transformação para o layout padrão.
            base.DoPrepareDataset(ref parms);
        }

        /// <summary>
        /// Realiza ajustes que precisam ser realizados antes de realizar a transformação.
        /// Ajustes que devem estar aqui:
        /// - Os ajustes/transformações que necessitam acessar o DB
        /// </summary>
        /// <param name="parms"></param>
        private void PreparaDataSet(EAIPrepareDataServerResult parms)
        {
            // Read once per call; it chooses between the de-para lookup and the database lookup
            // for IDCONVENIO below.
            bool useConvenioporContrato = GetParameterConvenioPorContrato();
            // Declared outside the loop, so the FCONVENIO branch reuses the code found for the
            // last FCXA row processed; that only happens when FCXA is visited before FCONVENIO in
            // the table collection, and otherwise it stays empty.
            string codcxa = string.Empty;

            foreach (DataTable table in parms.DataSet.Tables)
            {
                if (table.TableName == "GAGENCIA")
                {
                    foreach (DataRow row in parms.DataSet.Tables["GAGENCIA"].Rows)
                    {
                        // NOME is overwritten only when NOMEAGENCIA has text, so an empty agency
                        // name leaves the received NOME unchanged.
                        if (!string.IsNullOrEmpty(RMSConvert.ToString(row["NOMEAGENCIA"])))
                            row["NOME"] = row["NOMEAGENCIA"];
                    }
                }

                if (table.TableName == "FCXA")
                {
                    foreach (DataRow row in parms.DataSet.Tables["FCXA"].Rows)
                    {
                        // An empty result leaves the received CODCXA in place.
                        codcxa = GetCodCxaPorColigada(row);

                        //Caso exista, atualiza a informação com o valor atual da coligada origem
                        if (!string.IsNullOrEmpty(codcxa))
                            row["CODCXA"] = codcxa;
                    }
                }
                if (table.TableName == "FCONVENIO")
                {
                    Int32 idconvenio = -1;

                    foreach (DataRow row in parms.DataSet.Tables["FCONVENIO"].Rows)
                    {
                        if (!string.IsNullOrEmpty(codcxa))
                            row["CODCXA"] = codcxa;

                        if (useConvenioporContrato)
                        {
                            // A result of -1 means no mapping for this company, so the received
                            // IDCONVENIO is kept.
                            idconvenio = GetIdConvenioByInternalId(row);
                            if (idconvenio >= 0)
                                row["IDCONVENIO"] = idconvenio;
                        }
                        else
                        {
                            // Unlike the mapped branch, the value is always written, so a missing
                            // database row sets IDCONVENIO to -1.
                            idconvenio = GetConvenioPorColigada(row);
                            row["IDCONVENIO"] = idconvenio;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Atualiza os valores que não foram alteradas as coligada na replicação
        /// </summary>
        /// <param name="dataSet">DataSet a ser atualizado</param>
        /// <param name="dsOriginal">DataSet de Origem para comparação</param>
        private void UpdateColumnsFCONVENIO(DataSet dataSet, DataSet dsOriginal)
        {
            if (!dataSet.Tables.Contains("FCONVENIO")) return;

            bool useConvenioporContrato = GetParameterConvenioPorContrato();
            Int32 idconvenio = -1;

            foreach (DataRow row in dataSet.Tables["FCONVENIO"].Rows)
            {
                // A row whose company already appears in the received data came from the message
                // and is left as received; only companies added by replication are adjusted.
                if (dsOriginal.Tables["FCONVENIO"].Rows.Cast<DataRow>().Any(rowOriginal => rowOriginal["CODCOLIGADA"].ToInt32() == row["CODCOLIGADA"].ToInt32()))
                    continue;

                // A cross-company reference is redirected to the row's own company; for example
                // CODCOLIGADA 3 with CODCOLCONTA 1 becomes 3, while 0 or a blank value (not above
                // zero) is left as it is.
                if (row["CODCOLCONTA"].ToInt32() != row["CODCOLIGADA"].ToInt32() && row["CODCOLCONTA"].ToInt32() > 0)
                    row["CODCOLCONTA"] = row["CODCOLIGADA"];

                if (row["CODCOLCXA"].ToInt32() != row["CODCOLIGADA"].ToInt32() && row["CODCOLCXA"].ToInt32() > 0)
                    row["CODCOLCXA"] = row["CODCOLIGADA"];

                // Looks up the cash account among the FCXA rows already fixed in this dataset, not
                // in the database.
                string codCxa = GetCodCxa(dataSet, row);
                if (!string.IsNullOrEmpty(codCxa))
                    row["CODCXA"] = codCxa;

                if (useConvenioporContrato)
                {
                    idconvenio = GetIdConvenioByInternalId(row);
                    if (idconvenio >= 0)
                        row["IDCONVENIO"] = idconvenio;
                }
                else
                {
                    idconvenio = GetConvenioPorColigada(row);
                    row["IDCONVENIO"] = idconvenio;
                }
            }
        }

        private string GetCodCxa(DataSet dataSet, DataRow row)
        {
            // Matches FCXA rows on company, bank, agency, account company and account number;
            // values are compared as converted strings or integers so differing column types still
            // match.
            var caixas = dataSet.Tables["FCXA"].Rows.Cast<DataRow>().
                                    Where(r => r["CODCOLIGADA"].ToInt32() == row["CODCOLIGADA"].ToInt32() &&
                                          RMSConvert.ToString(r["NUMBANCO"]) == RMSConvert.ToString(row["NUMBANCO"]) &&
                                          RMSConvert.ToString(r["NUMAGENCIA"]) == RMSConvert.ToString(row["NUMAGENCIA"]) &&
                                          r["CODCOLCONTA"].ToInt32() == row["CODCOLCONTA"].ToInt32() &&
                                          RMSConvert.ToString(r["NROCONTA"]) == RMSConvert.ToString(row["NROCONTA"]));
            string result = string.Empty;

            foreach (DataRow caixa in caixas)
            {
                // In exclusive branch mode only a cash account on the message's branch is taken;
                // otherwise the first match wins. No match returns an empty string.
                if (AdapterContext.ContextItem.FenviTixItem.MessageInformation.BranchSharingMode == BRANCHSHAREMODEEXCLUSIVE)
                {
                    if (caixa["CODFILIAL"].ToInt32() == AdapterContext.ContextItem.FenviTixItem.MessageInformation.BranchId.ToInt32())
                    {
                        result = RMSConvert.ToString(caixa["CODCXA"]);
                        break;
                    }
                }
                else
                {
                    result = RMSConvert.ToString(caixa["CODCXA"]);
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Atualiza os valores que não foram alteradas as coligada na replicação
        /// </summary>
        /// <param name="dataSet">DataSet a ser atu</param>
        private void UpdateColumnsFCXA(DataSet dataSet, DataSet dsOriginal, ReplicateParms parmReplicate)
        {
            if (!dataSet.Tables.Contains("FCXA")) return;

            foreach (DataRow row in dataSet.Tables["FCXA"].Rows)
            {
                // The branch is cleared on every row, including rows from the original message,
                // unless all sharing levels are exclusive; this happens before the skip check
                // below.
                if (!parmReplicate.IsAllExclusive)
                {
                    row["CODFILIAL"] = DBNull.Value;
                }

                if (dsOriginal.Tables["FCXA"].Rows.Cast<DataRow>().Any(rowOriginal => rowOriginal["CODCOLIGADA"].ToInt32() == row["CODCOLIGADA"].ToInt32()))
                    continue;

                if (row["CODCOLCONTA"].ToInt32() != row["CODCOLIGADA"].ToInt32() && row["CODCOLCONTA"].ToInt32() > 0)
                    row["CODCOLCONTA"] = row["CODCOLIGADA"];

                if (row["CODCOLPROP"].ToInt32() != row["CODCOLIGADA"].ToInt32() && row["CODCOLPROP"].ToInt32() > 0)
                    row["CODCOLPROP"] = row["CODCOLIGADA"];

                // Code resolution order: an existing database row for this company and account,
                // then a new auto-increment value when that parameter is on, then empty.
                string codCxa = GetCodCxaPorColigada(row);
                if (!string.IsNullOrEmpty(codCxa))
                    row["CODCXA"] = codCxa;
                else if (GetParameterFXCAAutoInc())
                {
                    using (IRMSAutoInc autoInc = RMSFluentFactory.Current.RMSAutoInc(AdapterContext.DBS))
                    {
                        // The counter is taken per company under the FCXAINTEGRA key for
                        // FCXA.CODCXA; a blank company code counts as 0.
                        row["CODCXA"] = autoInc.GetNewValue("F", row["CODCOLIGADA"].ToInt32(defaultValue: 0), "FCXAINTEGRA", "FCXA", "CODCXA");
                    }
                }
                else
                    row["CODCXA"] = string.Empty;

                // Whatever path left CODCXA blank, the row falls back to its CODCXAPK value so it
                // never stays empty.
                if (string.IsNullOrWhiteSpace(RMSConvert.ToString(row["CODCXA"])))
                    row["CODCXA"] = row["CODCXAPK"];
            }
        }

        public override EAIValidatedSharedModeResult ValidateLevelCompanyBranch(EAIValidatedSharedModeParams parms, EAIValidatedSharedModeResult result, SharingModeEnum sharedModeEmpresa, SharingModeEnum sharedModeFilial)
        {
            // The base validation runs first; this only adds one failure case and keeps any
            // earlier message.
            result = base.ValidateLevelCompanyBranch(parms, result, sharedModeEmpresa, sharedModeFilial);
            EquivalenciaColigadaProtheusEnum colExclusivaProtheus = parms.RMColigadaNoProtheus;
            // A shared branch mode is rejected when the RM company maps to an exclusive Protheus
            // company; the resource message is appended on a new line when one is already present.
            if ((parms.BranchSharingMode == SharingModeEnum.Shared) && (colExclusivaProtheus == EquivalenciaColigadaProtheusEnum.Exclusiva))
            {
                result.Validated = false;
                result.ValidationMessage = string.IsNullOrEmpty(result.ValidationMessage) ? Resources.SFinValidEAI2CompExclusiveAndShareCompany : result.ValidationMessage + Environment.NewLine + Resources.SFinValidEAI2CompExclusiveAndShareCompany;
            }
            return result;
        }

        private int GetIdConvenioByInternalId(DataRow rowConvenio)
        {
            int idconvenio = -1;
            int codcoligada = -1;
            string internalId = string.Empty;

            // An absent InternalId identification leaves the key starting with an empty value
            // followed by the separator.
            IdentificationItem identification = AdapterContext.ContextItem.FenviTixItem.BusinessMessage.BusinessEvent.Identifications.Find(item => item.Name == "InternalId");
            if (identification != null)
                internalId = identification.Value;

            string convenio = RMSConvert.ToString(rowConvenio["CONVENIO"]);
            // For an InternalId of X and an agreement Y the lookup key is "X|Y".
            string key = internalId + "|" + convenio;

            List<EAIMsgDeParaItem> lDePara = APIDeParaReceive.GetDeParaByInternalId("FCONVENIO", key, AdapterContext.ContextItem.CurrentRoute.IdApp);
            if (lDePara.Count > 0)
            {
                foreach (EAIMsgDeParaItem deParaitem in lDePara)
                {
                    // Several mappings can share one key; only the one whose CODCOLIGADA equals
                    // the row's company gives the id, and -1 is returned when none does.
                    codcoligada = deParaitem.GetValorRM("CODCOLIGADA", -1).ToInt32();
                    if (codcoligada == rowConvenio["CODCOLIGADA"].ToInt32())
                    {
                        idconvenio = deParaitem.GetValorRM("IDCONVENIO", -1).ToInt32();
                        break;
                    }
                }
            }

            return idconvenio;
        }

        private string GetCodCxaPorColigada(DataRow rowCodCxa)
        {
            string result = string.Empty;
            // _CODFILIAL_ is a text placeholder that is replaced below before the query is run;
            // parameters bind by position, so the values passed must keep the column order.
            string sqlGetCodCxa = @"SELECT FCXA.CODCXA
                      FROM FCXA (NOLOCK) 
                      WHERE FCXA.CODCOLIGADA = :CODCOLIGADA_N AND  
                            FCXA.NUMBANCO = :NUMBANCO_S AND 
                            FCXA.NUMAGENCIA = :NUMAGENCIA_S AND                             
                            FCXA.NROCONTA = :NROCONTA_S
                            _CODFILIAL_";

            if (AdapterContext.ContextItem.FenviTixItem.MessageInformation.BranchSharingMode == BRANCHSHAREMODEEXCLUSIVE)
            {
                // The row's CODFILIAL is passed as the fifth parameter for the branch filter.
                sqlGetCodCxa = sqlGetCodCxa.Replace("_CODFILIAL_", " AND FCXA.CODFILIAL = :CODFILIAL_N");

                // With no matching row the string.Empty default is returned, which callers treat
                // as "not found".
                result = RMSConvert.ToString(AdapterContext.DBS.QueryValue(string.Empty, sqlGetCodCxa,
                            rowCodCxa["CODCOLIGADA"],
                            rowCodCxa["NUMBANCO"],
                            rowCodCxa["NUMAGENCIA"],
                            rowCodCxa["NROCONTA"],
                            rowCodCxa["CODFILIAL"]));
            }
            else
            {
                // Outside exclusive mode only cash accounts with no branch are matched, and just
                // four parameters are passed.
                sqlGetCodCxa = sqlGetCodCxa.Replace("_CODFILIAL_", " AND FCXA.CODFILIAL IS NULL");

                result = RMSConvert.ToString(AdapterContext.DBS.QueryValue(string.Empty, sqlGetCodCxa,
                            rowCodCxa["CODCOLIGADA"],
                            rowCodCxa["NUMBANCO"],
                            rowCodCxa["NUMAGENCIA"],
                            rowCodCxa["NROCONTA"]));
            }

            return result;
        }

        protected override ListInfoTableDePara DoGetInfoTableDePara()
        {
            ListInfoTableDePara listDePara = base.DoGetInfoTableDePara();

            InfoTableDePara deParaFCONVENIO = listDePara.Find(i => i.TableName == "FCONVENIO" && i.TransactionName == "BANK_FCONVENIO");
            // Adds an InternalId column made of CODCOLIGADA and IDCONVENIO to the BANK_FCONVENIO
            // mapping of FCONVENIO, captioned as the agreement id.
            deParaFCONVENIO.ColumnsName.Add(new InfoColumnDePara("InternalId", "CODCOLIGADA|IDCONVENIO", "FCONVENIO")
            {
                ColumnCaptionCode = "IDCONVENIO",
                ColumnCaption = Resources.sFinCaptionConvenio
            });

            return listDePara;
        }

        protected override EAIExecDataServerResult DoExecute(EAIExecDataServerParams parms)
        {
            EAIExecDataServerResult result = base.DoExecute(parms);
            bool useConvenioporContrato = GetParameterConvenioPorContrato();

            foreach (EAIMsgDeParaItem dePara in result.DeParas)
            {
                // Only done when agreements are mapped per contract; the external value gets "|"
                // and the first FCONVENIO row's CONVENIO, the same "value|CONVENIO" form
                // GetIdConvenioByInternalId builds its key in.
                if (dePara.TabelaRM == "FCONVENIO" & useConvenioporContrato)
                {
                    string convenio = string.Empty;
                    if (parms.DataSet.Tables["FCONVENIO"].Rows.Count > 0)
                        convenio = RMSConvert.ToString(parms.DataSet.Tables["FCONVENIO"].Rows[0]["CONVENIO"]);
                    //Alterado o valor externo, inserido o convênio
                    if (!string.IsNullOrEmpty(convenio))
                        dePara.ValorExterno = dePara.ValorExterno + "|" + convenio;
                }
            }

            return result;
        }

        protected override DataSet DoAfterCopyDsMessageToDsDataServer(DataSet dsDataServer, object[] pkReadRecordRM)
        {
            // With no key there is no company to filter by, so the dataset is returned whole.
            if (pkReadRecordRM.Length == 0)
                return dsDataServer;

            // The third key value is taken as the company; FCXA, FCONTA and FCONVENIO rows of any
            // other company are dropped.
            int codcoligada = pkReadRecordRM[2].ToInt32();
            // Rows are removed from the end backwards so each removal does not shift the indexes
            // still to be visited.
            for (int i = dsDataServer.Tables["FCXA"].Rows.Count - 1; i >= 0; i--)
            {
                if (dsDataServer.Tables["FCXA"].Rows[i]["CODCOLIGADA"].ToInt32() != codcoligada)
                    dsDataServer.Tables["FCXA"].Rows.Remove(dsDataServer.Tables["FCXA"].Rows[i]);
            }

            for (int i = dsDataServer.Tables["FCONTA"].Rows.Count - 1; i >= 0; i--)
            {
                if (dsDataServer.Tables["FCONTA"].Rows[i]["CODCOLIGADA"].ToInt32() != codcoligada)
                    dsDataServer.Tables["FCONTA"].Rows.Remove(dsDataServer.Tables["FCONTA"].Rows[i]);
            }

            // FCONVENIO is optional here, while FCXA and FCONTA above are expected to exist.
            if (dsDataServer.Tables.Contains("FCONVENIO") && dsDataServer.Tables["FCONVENIO"].Rows.Count > 0)
            {
                for (int i = dsDataServer.Tables["FCONVENIO"].Rows.Count - 1; i >= 0; i--)
                {
                    if (dsDataServer.Tables["FCONVENIO"].Rows[i]["CODCOLIGADA"].ToInt32() != codcoligada)
                        dsDataServer.Tables["FCONVENIO"].Rows.Remove(dsDataServer.Tables["FCONVENIO"].Rows[i]);
                }
            }

            return dsDataServer;
        }

        private void AddRegistersReplicateToBank(DataSet dataSet)
        {
            DataView dvFCONVENIO = null;
            int idNewConvenio = -1;

            if (dataSet.Tables.Contains("FCONVENIO"))
            {
                dvFCONVENIO = dataSet.Tables["FCONVENIO"].DefaultView;
                // The sort order fixes the key order FindRows expects: bank, agency, account, cash
                // code.
                dvFCONVENIO.Sort = "NUMBANCO,NUMAGENCIA,NROCONTA,CODCXA";
            }

            // Constraint checking is switched off for the whole dataset before BANK rows are added
            // and is not switched back on in this method.
            dataSet.EnforceConstraints = false;
            // Selects cash accounts of companies that have no BANK row yet, the replicated ones.
            foreach (DataRow row in dataSet.Tables["FCXA"].Rows.Cast<DataRow>().Where(r => !dataSet.Tables["BANK"].Rows.Cast<DataRow>().Any(b => r["CODCOLIGADA"].ToInt32(0) == b["CODCOLIGADA"].ToInt32(0))).ToList())
            {
                DataRow newRow = dataSet.Tables["BANK"].NewRow();
                idNewConvenio = -1;

                // A blank company code is stored as 0 instead of failing the integer conversion.
                newRow["CODCOLIGADA"] = row["CODCOLIGADA"].ToString("") == "" ? 0 : row["CODCOLIGADA"].ToInt32();
                newRow["NROCONTA"] = row["NROCONTA"];
                newRow["NUMAGENCIA"] = row["NUMAGENCIA"];
                newRow["NUMBANCO"] = row["NUMBANCO"];
                // Uses the same CODCXAPK fallback as UpdateColumnsFCXA so the BANK row and its
                // FCONVENIO lookup agree on the cash code.
                newRow["CODCXA"] = string.IsNullOrWhiteSpace(RMSConvert.ToString(row["CODCXA"])) ? row["CODCXAPK"] : row["CODCXA"];

                if (dvFCONVENIO != null)
                {
                    DataRowView[] foundRows = dvFCONVENIO.FindRows(new object[] { row["NUMBANCO"], row["NUMAGENCIA"], row["NROCONTA"], newRow["CODCXA"] });

                    if (foundRows.Any())
                    {
                        // Among agreements with the same account and cash code, the one of this
                        // row's company supplies IDCONVENIO.
                        DataRowView foundMatch = foundRows.First(rv => rv["CODCOLIGADA"].ToInt32() == newRow["CODCOLIGADA"].ToInt32());
                        idNewConvenio = foundMatch["IDCONVENIO"].ToInt32();
                    }
                }

                // Stays -1 when there is no FCONVENIO table or no matching agreement.
                newRow["IDCONVENIO"] = idNewConvenio;

                // The new row is copied into BANK by its primary-key values rather than added
                // directly.
                object[] pkValues = APIDeParaReceive.GetPkValues(newRow, dataSet.Tables["BANK"].PrimaryKey);

                APIDataServer.CopyDataRow(newRow, dataSet.Tables["BANK"], pkValues);
            }
        }

        private int GetConvenioPorColigada(DataRow rowConvenio)
        {
            int result = -1;

            // All six columns must match, so CODCXA has to be resolved before this is called; the
            // -1 default is returned when no row exists.
            string sqlGetCxaBancoConv = @" SELECT IDCONVENIO 
                        FROM FCONVENIO (NOLOCK) 
                       WHERE CODCOLIGADA = :CODCOLIGADA_N 
                         AND NUMBANCO    = :NUMBANCO_S
                         AND NUMAGENCIA  = :NUMAGENCIA_S 
                         AND NROCONTA    = :NROCONTA_S
                         AND CODCXA      = :CODCXA_S
                         AND CONVENIO    = :CONVENIO_S";

            result = AdapterContext.DBS.QueryValue(-1, sqlGetCxaBancoConv,
                                    rowConvenio["CODCOLIGADA"],
                                    rowConvenio["NUMBANCO"],
                                    rowConvenio["NUMAGENCIA"],
                                    rowConvenio["NROCONTA"],
                                    rowConvenio["CODCXA"],
                                    rowConvenio["CONVENIO"]).ToInt32();

            return result;
        }

        private bool GetParameterConvenioPorContrato()
        {
            bool result = false;
            try
            {
                // Any failure reading the parameter counts as false; an unparsable value also
                // yields false.
                bool.TryParse(RMSConvert.ToString(APIDataServer.GetParameter(AdapterContext.DBS, "CONVENIOPORCONTRATO", 0)), out result);
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        protected override bool GetParameterFXCAAutoInc()
        {
            // Because TryParse sets its out value to false when parsing fails, a present but
            // unparsable value gives false; true comes only from a value that parses as true or
            // from an exception in the lookup.
            bool result = true;
            try
            {
                bool.TryParse(RMSConvert.ToString(APIDataServer.GetParameter(AdapterContext.DBS, "CONTACAIXAAUTOINC", 0)), out result);
            }
            catch (Exception)
            {
                result = true;
            }
            return result;
        }

        protected override void DoUpdateDBDePara(EIAUpdateDataServerDeParaParms parms)
        {
            // When no BANK_FCONVENIO mapping is present the list reaches the base update
            // unchanged.
            if (parms.DeParas.Any(c => c.TransactionName == "BANK_FCONVENIO"))
            {
                List<EAIMsgDeParaItem> lDeParaBank = parms.DeParas.FindAll(x => x.TransactionName == "BANK");
                if (lDeParaBank != null)
                {
                    foreach (EAIMsgDeParaItem deParaBank in lDeParaBank)
                        parms.DeParas.Remove(deParaBank); //Remove a depara com Tabela BANK para atualizar primeiro a que é necessária para atualização do Id_Convenio
                }
            }
            base.DoUpdateDBDePara(parms);
        }
    }
}
