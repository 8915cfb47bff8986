using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Lib;
using GARMEREL.Lib.Server;

namespace GARMEREL.Fin.FenviTix.Adapter
{
    /// <summary>
    /// Códigos de parâmetros para busca de valores em EAIAPIBase
    /// </summary>
    /// <remarks>
    /// 1300 - CODCLASSIFICPAIS Código de classificação do Brasil padrão para localização fiscal
    /// 1301 - AJUSTECAMPOPARCELATIN Parâmetro que inidica o envio do campo parcela da tela de TIN de acordo com o que esta na tela de parcelas de fora do TIN (débito automatico por exemplo)
    /// </remarks>
    public class FinEAIAdapterUtils : RMSObject
    {
        /// <summary>
        /// Buscar o código de classificação do Brasil
        /// </summary>
        /// <remarks>
        /// <para>Parâmetro CODCLASSIFICPAIS</para>
        /// <para>ID = 1300</para>
        /// </remarks>
        public int GetParamClassifPais(EAIAPIBase apiBase, EAIAdapterContext adapterContext)
        {
            // If the parameter is not set, the value 0 is passed as the fallback. Callers must
            // treat 0 as "no classification".
            return RMSConvert.ToInt32(apiBase.GetParameter(adapterContext.DBS, "CODCLASSIFICPAIS", 0));
        }

        public string GetParamClassifPaisString(EAIAPIBase apiBase, EAIAdapterContext adapterContext)
        {
            // This reads the same parameter as GetParamClassifPais, but returned as text for
            // callers that compare strings.
            return RMSConvert.ToString(apiBase.GetParameter(adapterContext.DBS, "CODCLASSIFICPAIS", 0));
        }

        /// <summary>
        /// Busca o parametro que informa se é para ser enviado o campo parcela da tela de TIN ou enviar o campo parcela de onde veio a negociação
        /// </summary>
        /// <remarks>
        /// <para>Parâmetro AJUSTECAMPOPARCELATIN</para>
        /// <para>ID = 1301</para>
        /// </remarks>
        /// <param name="apiBase"></param>
        /// <param name="adapterContext"></param>
        /// <returns>
        /// true = Valor do campo PARCELA da tela do TIN
        /// false = Valor do campo PARCELA da tela de onde o dado foi negociado
        /// </returns>
        public bool GetCampoParcelaTinAjustado(EAIAPIBase apiBase, EAIAdapterContext adapterContext)
        {
            // The value is converted to a boolean, with 0 passed as the fallback, which is read as
            // false when the parameter is missing.
            return RMSConvert.ToBoolean(apiBase.GetParameter(adapterContext.DBS, "AJUSTECAMPOPARCELATIN", 0));
        }
    }
}
