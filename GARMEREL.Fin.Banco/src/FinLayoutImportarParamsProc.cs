/*
 * Holds the choices for a layout import run as an RMSParamsProc: five boolean switches and one
 * string, each a plain property over its own private field. Every property carries a ParamsProc
 * label and a DataMember attribute, and the class is marked both Serializable and DataContract, so
 * it can go through binary and data-contract serialization.
 */
using System;


using GARMEREL.Lib;

using GARMEREL.Fin.Lib;

namespace GARMEREL.Fin.Banco
{
    [Serializable]
    [System.Runtime.Serialization.DataContract(Namespace = "http://www.vendor.example/GARMEREL/")]
    public class FinLayoutImportarParamsProc : RMSParamsProc
    {
        private bool _importarCobranca;

        private bool _importarCustodia;

        private bool _importarReconciliacao;

        private bool _importarMensagens;

        private bool _importarDDA;

        private string _importarDadosArquivos;

        [ParamsProc("Cobrança: ")]
        [System.Runtime.Serialization.DataMember()]
        public bool ImportarCobranca
        {
            get { return _importarCobranca; }
            set { _importarCobranca = value; }
        }

        [ParamsProc("Custódia: ")]
        [System.Runtime.Serialization.DataMember()]
        public bool ImportartCustodia
        {
            get { return _importarCustodia; }
            set { _importarCustodia = value; }
        }

        [ParamsProc("Reconciliação: ")]
        [System.Runtime.Serialization.DataMember()]
        public bool ImportarReconciliacao
        {
            get { return _importarReconciliacao; }
            set { _importarReconciliacao = value; }
        }

        [ParamsProc("Mensagens: ")]
        [System.Runtime.Serialization.DataMember()]
        public bool ImportarMensagens
        {
            get { return _importarMensagens; }
            set { _importarMensagens = value; }
        }

        [ParamsProc("DDA: ")]
        [System.Runtime.Serialization.DataMember()]
        public bool ImportarDDA
        {
            get { return _importarDDA; }
            set { _importarDDA = value; }
        }
        /// <summary>
        /// The only non-boolean option, labelled Diretório; it stays null until a value is
        /// assigned.
        /// </summary>
        [ParamsProc("Diretório: ")]
        [System.Runtime.Serialization.DataMember()]
        public string ImportarDadosArquivos
        {
            get { return _importarDadosArquivos; }
            set { _importarDadosArquivos = value; }
        }
    }
}
