/*
 * Receives currency quotation messages, transforms them through an XSLT resource and writes them
 * to GCOTACAO through the FinCotacaoMoedaData data server. A quotation's RM key is
 * SIMBOLO|DATA|SIMBOLOREF, and its currency is resolved through the GMoeda mapping.
 * DoBeginPrepareDataset fills SIMBOLOREF from the MOEDAPADRAO parameter and builds DATA from ANO,
 * MES and DIA. DoPrepareDataset builds its key from those two columns, so it depends on them being
 * filled first. In business events, rows whose key already has several mapping entries have their
 * mapping rewritten and are removed. Replication does nothing, and branch-exclusive sharing is
 * refused.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.Lib;



using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Lib;

namespace GARMEREL.Fin.FenviTix.Adapter.Receive
{
    [Eai.FenviTix.IService.AdapterAttr("CURRENCYQUOTATION", "2.001")]
    public class CurrencyQuotation_Receive_2001: FinEAIAdapterReceiveBase
    {
        protected override void DoInitializeDataServer()
        {
            this.AdapterName = "CURRENCYQUOTATION";
            this.TableName = "GCOTACAO";
            this.DataserverName = "FinCotacaoMoedaData";
            this.CodigoSistema = "F";
        }

        protected override string GetXsltFileName()
        {
            return "Transformacao.Receive.CotacaoMoeda.CurrencyQuotation_2001.xslt";
        }

        public override EaiInfoProtheusPar GetInfoProtheus()
        {
            var info = new EaiInfoProtheusPar();
            // Reports one alias/routine pair, CTP and CTBA150, as this adapter's counterpart on
            // the other side of the integration.
            info.InfoAdapterProtheus = new List<EaiInfoAdapterProtheusPar> { new EaiInfoAdapterProtheusPar { Alias = "CTP", Rotina = "CTBA150" } };
            return info;
        }

        protected override ListInfoTableDePara DoGetInfoTableDePara()
        {
            ListInfoTableDePara ret = base.DoGetInfoTableDePara();

            InfoTableDePara infoTableDePara = new InfoTableDePara(this.TableName, this.AdapterName);
            // The incoming currency id is translated through the GMoeda mapping and written to
            // SIMBOLO. The flags mark this foreign mapping as checked and required.
            infoTableDePara.ColumnsName.Add(new InfoColumnDePara("CurrencyInternalId", null, "GMoeda") { FieldsForeignKey = "SIMBOLO", ForeignKeyDePara = true, ConsistirForeignKeyDePara = true, InternalIdForeignKeyObrigatorio = true, ColumnCaptionCode = Resources.SFinCotacao, ColumnCaption = Resources.SFinCotacaoMoeda });
            // The quotation's own internal id maps to three RM fields joined by '|', the same
            // layout DoPrepareDataset uses for valorRM.
            infoTableDePara.ColumnsName.Add(new InfoColumnDePara("INTERNALID", "SIMBOLO|DATA|SIMBOLOREF", TableName) { ColumnCaptionCode = Resources.SFinCotacao, ColumnCaption = Resources.SFinCotacaoMoeda });

            ret.Add(infoTableDePara);

            return ret;
        }

        protected override void DoBeginPrepareDataset(ref EAIPrepareDataServerResult parms)
        {
            base.DoBeginPrepareDataset(ref parms);

            // The reference currency is a database-level parameter, so every row in the message
            // gets the same SIMBOLOREF.
            var symbolRef = (string)((Eai.FenviTix.Adapter.EAIAPIBase)this.APIDataServer).GetParameter(this.AdapterContext.DBS, "MOEDAPADRAO");

            // A missing parameter is reported through NotifyLogError, with the parameter name
            // appended, instead of being thrown here. When it is present, the symbol in use is
            // logged.
            if (string.IsNullOrEmpty(symbolRef))
            {
                var sMensagem = Resources.SFinValidMoedaParamAdapter + " 'MOEDAPADRAO'!";
                NotifyLogError(new RMSValidateException(sMensagem), sMensagem);
            }
            else
                NotifyLogInfo(Resources.SFinAdapterLogInfoMoeda + symbolRef);

            foreach (DataRow row in parms.DataSet.Tables[TableName].Rows)
            {
                row["SIMBOLOREF"] = symbolRef;
                // DATA is rebuilt from the separate ANO, MES and DIA columns. An impossible
                // combination such as MES 13 makes the DateTime constructor throw
                // ArgumentOutOfRangeException.
                row["DATA"] = new DateTime(RMSConvert.ToInt32(row["ANO"]), RMSConvert.ToInt32(row["MES"]), RMSConvert.ToInt32(row["DIA"]));
            }
        }

        protected override void DoPrepareDataset(ref EAIPrepareDataServerResult parms)
        {
            base.DoPrepareDataset(ref parms);
            List<DataRow> erase = new List<DataRow>();
            List<EAIMsgDeParaItem> updatedePara = new List<EAIMsgDeParaItem>();
            foreach (DataRow dr in parms.DataSet.Tables[TableName].Rows)
            {
                // The message's event type is the same for every row. dePara is true for any event
                // other than BusinessEvent.
                bool dePara = this.AdapterContext.ContextItem.Message.EventType != EventTypeEnum.BusinessEvent;

                string valorRM = String.Format("{0}|{1}|{2}", RMSConvert.ToString(dr["SIMBOLO"]), RMSConvert.ToString(dr["DATA"]), RMSConvert.ToString(dr["SIMBOLOREF"]));

                // Counts the existing mapping entries for this composite RM key in the current
                // route's application.
                var qts = this.APIDeParaReceive.GetDeParaByValorRM(this.TableName, valorRM, this.AdapterContext.ContextItem.CurrentRoute.IdApp).Count;
                // Acts only in a business event where the key has more than one mapping. For
                // example, 2 entries mean the row is queued for a mapping rewrite and removed.
                // With 1 or 0 entries, the row goes on normally.
                if (qts > 1 && !dePara)
                {
                    EAIMsgDeParaItem de = new EAIMsgDeParaItem();

                    de.TabelaRM = this.TableName;
                    de.IdApp = this.AdapterContext.ContextItem.CurrentRoute.IdApp;
                    de.TransactionName = this.AdapterName;
                    de.ValorRM = valorRM;
                    // The rewritten mapping points this RM key at the incoming InternalId.
                    de.ValorExterno = RMSConvert.ToString(dr["InternalId"]);
                    de.CamposRm = "SIMBOLO|DATA|SIMBOLOREF";

                    updatedePara.Add(de);
                    erase.Add(dr);
                }
            }

            // All collected rewrites go out in one call, tagged BusinessEvent and stamped with the
            // current user's code.
            if (updatedePara.Count > 0)
                this.APIDeParaReceive.UpdateDBDePara(updatedePara, this.AdapterContext.ContextItem.CurrentRoute.IdApp, EventTypeEnum.BusinessEvent, this.AdapterContext.ContextItem.RMContext.CodUsuario);

            // Deletion happens after the loop because deleting a newly added row removes it from
            // Rows, which would break the foreach enumeration above.
            foreach (var dr in erase)
            {
                dr.Delete();
            }
        }

        protected override void DoReplicate(EAIReplicateDataServerParms parms)
        {
            //Intencionalmente deixado em branco
        }

        protected override void DoReplicateNewColigada(EAIReplicateNewColigadaParms parms)
        {
            //Intencionalmente deixado em branco
        }

        public override EAIValidatedSharedModeResult ValidateLevelCompanyBranch(EAIValidatedSharedModeParams parms, EAIValidatedSharedModeResult result, SharingModeEnum sharedModeEmpresa, SharingModeEnum sharedModeFilial)
        {
            // Company-exclusive sharing only sets a recommendation message and stays valid.
            // Branch-exclusive sharing fails validation, and its message overwrites the company
            // one when both apply.
            result.Validated = true;
            if (sharedModeEmpresa == SharingModeEnum.Exclusive)
            {
                result.ValidationMessage = Resources.SFinRecomendadoUtilizacaoModoCompartilhadoPorEmpresa;
            }
            if (sharedModeFilial == SharingModeEnum.Exclusive)
            {
                result.Validated = false;
                result.ValidationMessage = Resources.SFinNivelCompartilhamentoCadastroEstaExclusivoPor;
            }
            return result;
        }

    }
}
