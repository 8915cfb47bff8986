/*
 * Receives installment bank-status messages for FLAN through FinLanDataBR after the XSLT
 * transformation. DoPrepareDataset runs the base and then checks each entry in the database.
 * RemitedBank is copied into CNABSTATUS only when the entry has no CNABNOSSONUMERO, meaning NULL
 * or a single space. Otherwise the message is rejected. Sharing-mode validation accepts every
 * combination, and version 1.001 reuses all of this with another XSLT.
 */
using System.Data;
using System.Collections.Generic;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Lib.Data;
using Server = GARMEREL.Lib.Server;


using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Lib;



namespace GARMEREL.Fin.FenviTix.Adapter.Receive
{
    [Eai.FenviTix.IService.AdapterAttr("UPDATECONTRACTSTATUSPARCEL", "1.000")]
    public class UpdateContractStatusParcel_Receive_1000: FinEAIAdapterReceiveBase
    {
        protected override void DoInitializeDataServer()
        {
            this.AdapterName = "UPDATECONTRACTSTATUSPARCEL";
            this.TableName = "FLAN";
            this.DataserverName = "FinLanDataBR";
            this.CodigoSistema = "F";
        }

        protected override string GetXsltFileName()
        {
            return "Transformacao.Receive.StatusParcela.UpdateContractStatusParcel_Received_1000.xslt";
        }

        protected override ListInfoTableDePara DoGetInfoTableDePara()
        {
            ListInfoTableDePara ret = base.DoGetInfoTableDePara();

            InfoTableDePara infoTableDePara = new InfoTableDePara(this.TableName, this.AdapterName);
            // The company id maps to CODCOLIGADA against GFILIAL, without being treated as a
            // foreign mapping.
            infoTableDePara.ColumnsName.Add(new InfoColumnDePara("CompanyInternalId", "CODCOLIGADA", "GFILIAL") { ForeignKeyDePara = false, FieldsForeignKey = "CODCOLIGADA", ColumnCaptionCode = "CodColigada", ColumnCaption = Resources.sFinColumnCaptionCodColigada });
            // The entry id maps to the two-field key CODCOLIGADA|IDLAN as a required foreign
            // mapping.
            infoTableDePara.ColumnsName.Add(new InfoColumnDePara("InternalId", "CODCOLIGADA|IDLAN", TableName) { ForeignKeyDePara = true, FieldsForeignKey = "CODCOLIGADA|IDLAN", ColumnCaptionCode = "IdLan", ColumnCaption = Resources.sFinColumnCaptionLacamento, InternalIdForeignKeyObrigatorio = true });

            ret.Add(infoTableDePara);

            return ret;
        }

        protected override void DoPrepareDataset(ref EAIPrepareDataServerResult parms)
        {
            base.DoPrepareDataset(ref parms);
            foreach (DataRow rDataRow in parms.DataSet.Tables[TableName].Rows)
            {
                // The arguments below follow the order in which the placeholders appear here:
                // IDLAN first, then CODCOLIGADA.
                string strSql = @"SELECT 1 
                          FROM FLAN 
                          WHERE IDLAN = :IDLAN       AND 
                          CODCOLIGADA = :CODCOLIGADA AND 
                          (CNABNOSSONUMERO IS NULL   OR
                           CNABNOSSONUMERO = ' ')";
                // QueryFind reports whether the query returned a row, so true means the entry
                // exists and has a blank bank number.
                var semNossoNumero = AdapterContext.DBS.QueryFind(strSql, rDataRow["IDLAN"], rDataRow["CODCOLIGADA"]);
                // Only accepted when the installment has no bank number; an installment with one
                // throws and stops the whole message.
                if (semNossoNumero)
                    rDataRow["CNABSTATUS"] = rDataRow["RemitedBank"];
                else
                    throw new RMSValidateException(Resources.sFinExceptionTirarColocarLancamentoBancoProtheus);
            }

        }

        public override EAIValidatedSharedModeResult ValidateLevelCompanyBranch(EAIValidatedSharedModeParams parms, EAIValidatedSharedModeResult result, SharingModeEnum sharedModeEmpresa, SharingModeEnum sharedModeFilial)
        {
            // No sharing check: the result is valid with no message, whatever modes are passed.
            result.Validated = true;
            return result;
        }

        public override EaiInfoProtheusPar GetInfoProtheus()
        {
            var info = new EaiInfoProtheusPar();
            // Reports one alias/routine pair, SE1 and FINA040B, as this adapter's counterpart.
            info.InfoAdapterProtheus = new List<EaiInfoAdapterProtheusPar> { new EaiInfoAdapterProtheusPar { Alias = "SE1", Rotina = "FINA040B" } };
            return info;
        }
    }
}
