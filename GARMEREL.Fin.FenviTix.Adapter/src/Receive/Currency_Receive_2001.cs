/*
 * Receives currency messages into GMOEDA through FinMoedaData, reading symbol, description and
 * decimal places from a typed business content object. The RM key is SIMBOLO alone.
 * DoBeginPrepareDataset checks each row whose InternalId is already mapped. Outside business
 * events, a changed symbol throws. In business events, a symbol with several mapping entries gets
 * its mapping rewritten and the row removed. DoPrepareDataset fills the row from the business
 * content. The primary key falls back to the symbol, and DoUpdateDBDePara reuses an existing
 * GlobalId before saving.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.Lib;



using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Lib;

namespace GARMEREL.Fin.FenviTix.Adapter.Receive
{
    [Eai.FenviTix.IService.AdapterAttr("CURRENCY", "2.001")]
    public class Currency_Receive_2001: EAIAdapterDataServerObjBase<CurrencyModel_V1_BussinessContent>
    {
        protected override void DoInitializeDataServer()
        {
            this.AdapterName = "CURRENCY";
            this.TableName = "GMOEDA";
            this.DataserverName = "FinMoedaData";
            this.CodigoSistema = "F";
        }

        protected override ListInfoTableDePara DoGetInfoTableDePara()
        {
            ListInfoTableDePara ret = base.DoGetInfoTableDePara();

            InfoTableDePara infoTableDePara = new InfoTableDePara(this.TableName, this.AdapterName);
            // The currency's internal id maps to SIMBOLO only, so the symbol is the whole RM key.
            infoTableDePara.ColumnsName.Add(new InfoColumnDePara("INTERNALID", "SIMBOLO", TableName) { ColumnCaptionCode = "SIMBOLO", ColumnCaption = Resources.SFinSimboloMoeda });

            ret.Add(infoTableDePara);

            return ret;
        }

        public override EaiInfoProtheusPar GetInfoProtheus()
        {
            var info = new EaiInfoProtheusPar();
            info.InfoAdapterProtheus = new List<EaiInfoAdapterProtheusPar> { new EaiInfoAdapterProtheusPar { Alias = "CTO", Rotina = "CTBA140" } };
            return info;
        }

        protected override void DoPrepareDataset(ref EAIPrepareDataServerObjResult parms)
        {
            foreach (DataRow dr in parms.DataSet.Tables[TableName].Rows)
            {
                // Every row receives the same constant TIPO and DEFASAGEM and the same values from
                // the single BusinessContent.
                dr["TIPO"] = 'M';
                dr["DEFASAGEM"] = 0;
                dr["SIMBOLO"] = BusinessContent.Symbol;
                dr["DESCRICAO"] = BusinessContent.Description;
                dr["NUMCASASDECIMAIS"] = BusinessContent.DecimalPlaces;
            }

            // The base runs after the columns are filled, so it sees the business content values.
            // The quotation adapter calls its base first.
            base.DoPrepareDataset(ref parms);
        }

        protected override void DoBeginPrepareDataset(ref EAIPrepareDataServerObjResult parms)
        {
            base.DoBeginPrepareDataset(ref parms);
            List<DataRow> erase = new List<DataRow>();
            List<EAIMsgDeParaItem> updatedePara = new List<EAIMsgDeParaItem>();
            foreach (DataRow dr in parms.DataSet.Tables[TableName].Rows)
            {
                string simbol = RMSConvert.ToString(dr["SIMBOLO"]);
                string internalId = RMSConvert.ToString(dr["InternalId"]);
                bool dePara = this.AdapterContext.ContextItem.Message.EventType != EventTypeEnum.BusinessEvent;


                // Looks up the mapping by the incoming internal id. With no mapping, the row is a
                // new currency and passes through untouched.
                var de = this.APIDeParaReceive.GetDeParaByInternalId(this.TableName, internalId, this.AdapterContext.ContextItem.CurrentRoute.IdApp).FirstOrDefault();
                if (de != null)
                {
                    // Counts the mapping entries for the symbol. The count is used only in the
                    // business-event branch.
                    var qts = this.APIDeParaReceive.GetDeParaByValorRM(this.TableName, simbol, this.AdapterContext.ContextItem.CurrentRoute.IdApp);

                    if (dePara)
                    {
                        // Refuses to rename an integrated currency. For example, if the mapping
                        // holds symbol A and the message brings symbol B, the whole message fails
                        // with a validation error.
                        if (simbol != de.GetValorRM("SIMBOLO"))
                            throw new RMSValidateException(String.Format(Resources.SFinValidAlteraCodMoedaIntegrada));

                    }
                    else
                    {
                        // Several entries for one symbol: the mapping is rewritten to this
                        // InternalId, and the row is removed so it is not written again.
                        if (qts.Count > 1)
                        {
                            EAIMsgDeParaItem de2 = new EAIMsgDeParaItem();

                            de2.TabelaRM = this.TableName;
                            de2.IdApp = this.AdapterContext.ContextItem.CurrentRoute.IdApp;
                            de2.TransactionName = this.AdapterName;
                            de2.ValorRM = RMSConvert.ToString(dr["SIMBOLO"]);
                            de2.ValorExterno = RMSConvert.ToString(dr["InternalId"]);
                            de2.CamposRm = "SIMBOLO";

                            updatedePara.Add(de2);
                            erase.Add(dr);
                        }
                    }
                }
            }

            if (updatedePara.Count > 0)
                this.APIDeParaReceive.UpdateDBDePara(updatedePara, this.AdapterContext.ContextItem.CurrentRoute.IdApp, EventTypeEnum.BusinessEvent, this.AdapterContext.ContextItem.RMContext.CodUsuario);

            // Deletion is deferred until after enumeration, for the same reason as in the
            // quotation adapter.
            foreach (var dr in erase)
            {
                dr.Delete();
            }

        }

        public override EAIValidatedSharedModeResult ValidateLevelCompanyBranch(EAIValidatedSharedModeParams parms, EAIValidatedSharedModeResult result, SharingModeEnum sharedModeEmpresa, SharingModeEnum sharedModeFilial)
        {
            // Company-exclusive sharing keeps the result valid with a message. Branch-exclusive
            // sharing invalidates it and replaces that message.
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

        protected override void DoGetPrimaryKeysByBusinessContent(ref EAIPrimaryKeysDataServerResult result)
        {
            // Only the first key entry is considered. When it has no RM key yet, the business
            // content's symbol becomes the key before the base resolves it.
            var primaryKey = result.ListPrimaryKeys.FirstOrDefault();
            if (primaryKey.PrimaryKeyRM == null)
                primaryKey.PrimaryKeyRM = new string[] { this.BusinessContent.Symbol };

            base.DoGetPrimaryKeysByBusinessContent(ref result);
        }

        protected override void DoReplicate(EAIReplicateDataServerParms parms)
        {
            //Intencionalmente deixado em branco
        }

        protected override void DoReplicateNewColigada(EAIReplicateNewColigadaParms parms)
        {
            //Intencionalmente deixado em branco
        }

        protected override void DoUpdateDBDePara(EIAUpdateDataServerDeParaParms parms)
        {

            // Each mapping about to be saved takes the GlobalId of the first existing entry with
            // the same table and RM value in this application. Without a match, its GlobalId is
            // left unchanged.
            foreach (var de in parms.DeParas)
            {
                var d = this.APIDeParaReceive.GetDeParaByValorRM(de.TabelaRM, de.ValorRM, this.AdapterContext.ContextItem.CurrentRoute.IdApp).FirstOrDefault();
                if(d != null)
                    de.GlobalId = d.GlobalId;
            }
            base.DoUpdateDBDePara(parms);
        }

    }
}
