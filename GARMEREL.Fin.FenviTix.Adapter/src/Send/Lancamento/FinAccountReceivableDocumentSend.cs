/*
 * Sends accounts-receivable entries as EAI messages through an XSLT, in versions 2.000, 2.002 and
 * 2.005, which form one inheritance chain where each later version only changes the stylesheet.
 * Version 2.000 does the data work in a virtual hook called before the base preparation. For a
 * non-delete message with exactly one FLAN entry, that hook forces PARCELA to 1. It also clears
 * IDPRJ and IDTRF on each FLANRATCCU row whose task has TIPOPLANILHA 1 in MTAREFA.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Lib;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.Lancamento
{
    /// <summary>
    /// Version 2.005 inherits all preparation from 2.002 and 2.000 and only selects its own
    /// stylesheet.
    /// </summary>
    [AdapterAttr(AdapterInformation.AccountReceivableDocument, "2.005")]
    public class AccountReceivableDocument_Send_2005 : AccountReceivableDocument_Send_2002
    {

        protected override AdapterWebServiceBase.XsltParms DoGetXsltParms()
        {
            return AdapterWebServiceBase.XsltParms.CreateXsltParms<AccountReceivableDocument_Send_2005>("Transformacao.Send.LancamentoAReceber.AccountReceivableDocument_Send_2005.xslt");
        }
    }

    [AdapterAttr(AdapterInformation.AccountReceivableDocument, "2.002")]
    public class AccountReceivableDocument_Send_2002 : AccountReceivableDocument_Send_2000
    {
        protected override AdapterWebServiceBase.XsltParms DoGetXsltParms()
        {
            return AdapterWebServiceBase.XsltParms.CreateXsltParms<AccountReceivableDocument_Send_2002>("Transformacao.Send.LancamentoAReceber.AccountReceivableDocument_Send_2002.xslt");
        }
    }

    [AdapterAttr(AdapterInformation.AccountReceivableDocument, "2.000")]
    public class AccountReceivableDocument_Send_2000 : Lancamento_Send_Base
    {
        protected override void DoInitializeAdapter()
        {
            base.AdapterName = AdapterInformation.AccountReceivableDocument;
            base.TableName = AdapterInformation.FinLan;
            base.DoInitializeAdapter();
        }

        protected override AdapterWebServiceBase.XsltParms DoGetXsltParms()
        {
            return AdapterWebServiceBase.XsltParms.CreateXsltParms<AccountReceivableDocument_Send_2000>("Transformacao.Send.LancamentoAReceber.AccountReceivableDocument_Send_2000.xslt");
        }

        protected override string GetDescriptioTipoLancto()
        {
            return Properties.Resources.sFinCaptionTitulosAReceber;
        }

        /// <summary>
        /// Returns a single alias/routine pair for receivables, which differs from the payable
        /// adapters' pair.
        /// </summary>
        public override EaiInfoProtheusPar GetInfoProtheus()
        {
            EaiInfoProtheusPar retorno = new EaiInfoProtheusPar();
            retorno.InfoAdapterProtheus = new List<EaiInfoAdapterProtheusPar>();

            EaiInfoAdapterProtheusPar infoAdapter = new EaiInfoAdapterProtheusPar();
            infoAdapter.Alias = "SE1";
            infoAdapter.Rotina = "FINA040";

            retorno.InfoAdapterProtheus.Add(infoAdapter);

            return retorno;
        }

        /// <summary>
        /// Runs the virtual hook on the same dataset object before the base preparation, so the
        /// rows are already adjusted when the base receives them.
        /// </summary>
        protected override EAIPrepareMessageResult DoPrepareMessage(EAIPrepareMessageParam parms)
        {
            DataSet dataSetOriginal = (DataSet)parms.ObjOriginal;
            DoInternalPrepareMessage(dataSetOriginal);

            return base.DoPrepareMessage(parms);
        }

        /// <summary>
        /// Skips deletes and datasets with zero or several entries. For a single entry, it sets
        /// PARCELA to 1 and passes every FLANRATCCU row to doPrepareRateioCentroCusto with
        /// tipoPlanilha 0, so each row gets its own MTAREFA lookup.
        /// </summary>
        protected virtual void DoInternalPrepareMessage(DataSet dataSet)
        {
            if (base.AdapterContext.ContextItem.Message.EventType != Eai.FenviTix.Lib.EventTypeEnum.Delete && dataSet.Tables[AdapterInformation.FinLan].Rows.Count == 1)
            {
                DataRow rowLancto = dataSet.Tables[AdapterInformation.FinLan].Rows[0];
                rowLancto["PARCELA"] = 1;

                int tipoPlanilha = 0;
                foreach(DataRow rowRateio in dataSet.Tables["FLANRATCCU"].Rows)
                { 
                    doPrepareRateioCentroCusto(rowRateio, tipoPlanilha);
                }
            }
        }

        /// <summary>
        /// tipoPlanilha is passed by value: a caller passing 1 skips the query and clears the row
        /// directly, while any other value triggers a lookup. For example, IDPRJ 10 and IDTRF 3,
        /// whose MTAREFA row has TIPOPLANILHA 1, leave both columns as DBNull.
        /// </summary>
        protected void doPrepareRateioCentroCusto(DataRow rowRateio, int tipoPlanilha)
        {
            if(tipoPlanilha != 1)
                tipoPlanilha = GetTipoPlanilha(RMSConvert.ToInt32(rowRateio["CODCOLIGADA"], 0), RMSConvert.ToInt32(rowRateio["IDPRJ"], 0), RMSConvert.ToInt32(rowRateio["IDTRF"], 0));

            if (tipoPlanilha == 1)
            {
                rowRateio["IDPRJ"] = DBNull.Value;
                rowRateio["IDTRF"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Returns 0 without querying unless both IDPRJ and IDTRF are positive; otherwise it
        /// returns the task's TIPOPLANILHA.
        /// </summary>
        protected int getTipoPanilha(DataRow rowrateio)
        {
            if (RMSConvert.ToInt32(rowrateio["IDPRJ"], 0) > 0 && RMSConvert.ToInt32(rowrateio["IDTRF"], 0) > 0)
            {
                return GetTipoPlanilha(RMSConvert.ToInt32(rowrateio["CODCOLIGADA"]), RMSConvert.ToInt32(rowrateio["IDPRJ"]), RMSConvert.ToInt32(rowrateio["IDTRF"]));
            }
            else
                return 0;
        }

        /// <summary>
        /// Reads the task's TIPOPLANILHA, binding company, project and task, in that order, to the
        /// :CODCOLIGADA, :IDPRJ and :IDTRF placeholders.
        /// </summary>
        private int GetTipoPlanilha(int codColigada, int idPrj, int idTrf)
        {
            return RMSConvert.ToInt32(base.AdapterContext.DBS.QueryValue(0, "SELECT TIPOPLANILHA FROM MTAREFA (NOLOCK)\r\n" +
                                                                                                                        "                                                                             WHERE CODCOLIGADA = :CODCOLIGADA AND \r\n" +
                                                                                                                        "                                                                                   IDPRJ = :IDPRJ AND IDTRF = :IDTRF", codColigada, idPrj, idTrf));
        }
    }
}
