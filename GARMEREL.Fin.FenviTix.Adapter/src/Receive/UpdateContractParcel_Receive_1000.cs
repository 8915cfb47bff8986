/*
 * Handles installment adjustment messages for FLAN entries. After the XSLT transformation, each
 * row's CODCOLIGADA and IDLAN identify an entry, and ImbReajusteServer adjusts it. The company id
 * is mapped through GCOLIGADA, and the entry id through CODCOLIGADA|IDLAN. DoExecute adjusts every
 * row before calling the base DoExecute. PROCESS 1 forces the adjustment with the message's date.
 * Any other value uses the entry's last adjustment date when one exists.
 */
using System;
using System.Data;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Lib.Data;
using Server = GARMEREL.Lib.Server;
using GARMEREL.Lib;


using GARMEREL.Fin.FenviTix.Adapter.Properties;



namespace GARMEREL.Fin.FenviTix.Adapter.Receive
{
    [Eai.FenviTix.IService.AdapterAttr("UPDATECONTRACTPARCEL", "1.000")]
    public class UpdateContractParcel_Receive_1000: FinEAIAdapterReceiveBase
    {
        protected override void DoInitializeDataServer()
        {
            this.AdapterName = "UPDATECONTRACTPARCEL";
            this.TableName = "FLAN";
            this.DataserverName = "FinEAIProcData";
            this.CodigoSistema = "F";
        }

        protected override string GetXsltFileName()
        {
            return "Transformacao.Receive.ContractParcela.UpdateContractParcel_Receive_1000.xslt";
        }

        protected override void DoBeginPrepareDataset(ref EAIPrepareDataServerResult parms)
        {
            // Adds nothing to the base preparation.
            base.DoBeginPrepareDataset(ref parms);
        }
        protected override ListInfoTableDePara DoGetInfoTableDePara()
        {
            ListInfoTableDePara ret = base.DoGetInfoTableDePara();

            InfoTableDePara infoTableDePara = new InfoTableDePara(this.TableName, this.AdapterName);
            // The company id is translated through the GCOLIGADA mapping into CODCOLIGADA, with
            // the foreign mapping marked as not checked.
            infoTableDePara.ColumnsName.Add(new InfoColumnDePara("CompanyInternalId", "CODCOLIGADA", "GCOLIGADA") { ForeignKeyDePara = true, ConsistirForeignKeyDePara= false, FieldsForeignKey = "CODCOLIGADA", ColumnCaptionCode = "CodColigada", ColumnCaption = Resources.sFinColumnCaptionCodColigada });
            infoTableDePara.ColumnsName.Add(new InfoColumnDePara("InternalId", "CODCOLIGADA|IDLAN", TableName) { ColumnCaptionCode = "IdLan", ColumnCaption = Resources.sFinColumnCaptionLacamento, InternalIdForeignKeyObrigatorio = true});
           
            ret.Add(infoTableDePara);

            return ret;
        }


        protected override EAIExecDataServerResult DoExecute(EAIExecDataServerParams parms)
        {
            // The null-conditional operator covers a missing table: null > 0 is false, so a
            // missing or empty table skips straight to the base call.
            if (parms.DataSet.Tables[TableName]?.Rows.Count > 0)
            {
                foreach( DataRow rDataRow in parms.DataSet.Tables[TableName].Rows)
                {
                   int codColigada   = RMSConvert.ToInt32(rDataRow["CODCOLIGADA"]);
                   int idLan         = RMSConvert.ToInt32(rDataRow["IDLAN"]);
                   DateTime dataReajuste = RMSConvert.ToDateTime(rDataRow["DATAREAJUSTE"]);

                    // A new adjustment server is created for each row and disposed when that row's
                    // using block ends.
                    using (Imb.Reajuste.IServer.IImbReajusteServer reajusteServer = RMSBroker.CreateServer<Imb.Reajuste.IServer.IImbReajusteServer>("ImbReajusteServer"))
                    {
                        // This initial value is never read. Case 1 ignores it, and the default
                        // branch overwrites it.
                        DateTime dataUltimoReajuste = DateTime.Now;
                        bool acaoForcada = false;

                        switch (RMSConvert.ToInt32(rDataRow["PROCESS"]))
                        {
                            case 1:
                                acaoForcada = true;
                                break;

                            default:
                                acaoForcada = false;
                                dataUltimoReajuste = reajusteServer.GetDataUltimoReajusteLancamento(codColigada, idLan);
                                // A MinValue result means the entry has no previous adjustment, so
                                // the message's DATAREAJUSTE is kept. Any other result replaces it
                                // with the last adjustment date.
                                dataReajuste = (dataUltimoReajuste == DateTime.MinValue) ? dataReajuste : dataUltimoReajuste;
                                break;
                        }
                        
                        // Called with the company, the current user's code, the entry id, the
                        // chosen date, a fixed true and the forced flag.
                        reajusteServer.ReajustarParcela(codColigada, AdapterContext.ContextItem.RMContext.CodUsuario, idLan, dataReajuste, true, acaoForcada);
                    }
                }
            }
            
            // The base executes only after every row has been adjusted. An exception from any
            // adjustment ends the method before this call.
            return base.DoExecute(parms);

        }

        public override EAIValidatedSharedModeResult ValidateLevelCompanyBranch(EAIValidatedSharedModeParams parms, EAIValidatedSharedModeResult result, SharingModeEnum sharedModeEmpresa, SharingModeEnum sharedModeFilial)
        {
            // Branch-exclusive sharing fails validation and its message wins over the
            // company-level one.
            result.Validated = true;
            if (sharedModeEmpresa == GARMEREL.Eai.FenviTix.Lib.SharingModeEnum.Exclusive)
            {
                result.ValidationMessage = Resources.SFinValidModoCompartilhadoEmpresaFilial;
            }
            if (sharedModeFilial == SharingModeEnum.Exclusive)
            {
                result.Validated = false;
                result.ValidationMessage = Resources.SFinValidNivelCompartilhamentoIncompativel;
            }
            return result;
        }



    }
}
