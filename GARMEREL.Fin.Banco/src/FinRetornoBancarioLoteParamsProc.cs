/*
 * Adds batch settings to the single-file return parameters it inherits: the folder to read return
 * files from, the folder where logs are saved, and whether processed files are renamed. Each
 * caption comes from a resource key.
 */
using System;
using System.Runtime.Serialization;
using GARMEREL.Fin.Banco.Properties;
using GARMEREL.Lib;

namespace GARMEREL.Fin.Banco
{
    [Serializable]
    [DataContract(Namespace = "http://www.vendor.example/GARMEREL/")]
    public class FinRetornoBancarioLoteParamsProc : FinRetornoBancarioParamsProc
    {

        [ParamsProc(typeof(Resources), "SFinCaptionPastaLeitura")]
        [DataMember]
        public string PastaLeituraArqRetorno { get; set; }



        [ParamsProc(typeof(Resources), "SFinCaptionPastaSalvarLog")]
        [DataMember]
        public string PastaSalvaLog { get; set; }


        [ParamsProc(typeof(Resources), "SFinCaptionRenomerArquivoProc")]
        [DataMember]
        public bool RenomearArquivoProcessado { get; set; }
    }
}
