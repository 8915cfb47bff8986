using System;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.Facade;
using GARMEREL.Fin.Lib;
using GARMEREL.Fin.FenviTix.Adapter.Send.Baixa.BaixaAReceber;
using GARMEREL.Imb.Reajuste.Intf;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;
using GARMEREL.Lib.Server;

namespace GARMEREL.Fin.FenviTix.Adapter
{
    /// <summary>
    /// Classe base para triggers de eai. Classe criada com finalidade de agrupar 
    /// permissões para acesso a todas as outras EAITrigger criadas no ADD.
    /// </summary>
    public class FinTriggerBase : EAITriggerBase
    {
        #region EAI

        #region EAI Verifica se tem algo para enviar 

        /// <summary>
        ///  Verifica se existe entidade config para enviar
        /// </summary>
        public bool ExistEntityEAI20SendActive(String transactionId)
        {
            // This passes through to the base class so callers outside the trigger hierarchy can
            // reach the check.
            return base.ExistEntityEAI20ToSendActive(transactionId);
        }

        /// <summary>
        ///  Retorna o modo de unicidade transação ou entidade
        /// </summary>
        public EnabledModeEnum? GetEnabledModeEntity(String transactionId)
        {
            return base.GetEnabledModeEntity(transactionId);
        }

        /// <summary>
        /// Retorna o modo de compartilhamento de filial na aplicação.
        /// </summary>
        /// <returns></returns>
        public SharingModeEnum? GetShareModeFilial(string transactionName, IDbServices dbs)
        {
            // This assumes GetShareMode returns an object; only the branch sharing mode is taken
            // from it.
            ParamsShareMode parms = this.GetShareMode(transactionName, dbs);
            return parms.CompartilhamentoFilial;
        }

        /// <summary>
        /// Fina para saber se existe empresa ativada em overWrite
        /// </summary>
        /// <returns></returns>
        public bool AllowMultipleCompanyGroups()
        {
            // A new API context is built on this trigger's own database services for each call.
            var api = new EAIAPIAdapterBase(new EAIAPIContext(this.DBS));
            return api.AllowMultipleCompanyGroups();
        }

        #endregion

        #endregion
    }

}
