using System;
using GARMEREL.Lib;
using System.Runtime.Serialization;
using GARMEREL.Fin.Banco.Properties;

namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// Parameters for one run of the bank return import. Both [Serializable] and [DataContract] are
    /// applied, so only members marked [DataMember] cross the service boundary, and a renamed
    /// property breaks callers that still send the old name.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.vendor.example/GARMEREL/")]
    public class FinRetornoBancarioParamsProc : RMSParamsProc
    {
        /// <summary>
        /// Backing field for CodFilial. Null means no branch was set, which is different from
        /// branch zero.
        /// </summary>
        private int? _codFilial;

        /// <summary>
        /// Identifies the uploaded file. It sits next to NomeArquivo, so a run can refer to the
        /// file by either one.
        /// </summary>
        [ParamsProc("Arquivo")]
        [DataMember]
        public Guid FileID { get; set; }
        [ParamsProc("Nome e caminho do arquivo")]
        [DataMember]
        public string NomeArquivo { get; set; }
        [ParamsProc("Banco")]
        [DataMember]
        public string Banco { get; set; }
        [ParamsProc("CodFebraban")]
        [DataMember]
        public string CodFebraban { get; set; }
        /// <summary>
        /// Código da Filial informado na tela de filiais por usuário.
        /// </summary>
        [ParamsProc("Código da Filial:")]
        [DataMember]
        public int? CodFilial
        {
            get
            {
                return _codFilial;
            }
            set
            {
                _codFilial = value;
            }
        }
        [ParamsProc("Agência")]
        [DataMember]
        public string Agencia { get; set; }
        [ParamsProc("DV Agência")]
        [DataMember]
        public string DigitoAgencia { get; set; }
        [ParamsProc("Conta")]
        [DataMember]
        public string Conta { get; set; }
        [ParamsProc("DV Conta")]
        [DataMember]
        public string DigitoConta { get; set; }
        [ParamsProc("Coligada da Conta/Caixa")]
        [DataMember]
        public int CodColCxa { get; set; }
        [ParamsProc("Conta/Caixa")]
        [DataMember]
        public string CodCxa { get; set; }
        [ParamsProc("Evento Contábil")]
        [DataMember]
        public string CodEvento { get; set; }
        [ParamsProc("Coligada")]
        [DataMember]
        public int CodColigada { get; set; }
        [ParamsProc("Cobrança Registrada")]
        [DataMember]
        public bool CobRegistrada { get; set; }
        [ParamsProc("Cobrança Não Registrada")]
        [DataMember]
        public bool CobNaoRegistrada { get; set; }
        [ParamsProc("Cobrança CNB240")]
        [DataMember]
        public bool CobCNAB240 { get; set; }
        [ParamsProc("Débito Automático - Layout CNAB240")]
        [DataMember]
        public bool DebAutomaticoCNAB240 { get; set; }
        [ParamsProc("Custodia de Cheques CNAB240")]
        [DataMember]
        public bool CustodiaCNAB240 { get; set; }
        [ParamsProc("Pagamento CNAB240")]
        [DataMember]
        public bool PagamentoCNAB240 { get; set; }
        [ParamsProc("Histórico")]
        [DataMember]
        public string Historico { get; set; }
        /// <summary>
        /// Integer setting for how an overpayment is handled. What each value means is decided by
        /// the process that reads it.
        /// </summary>
        [ParamsProc("Diferença a Maior")]
        [DataMember]
        public int DifMaior { get; set; }
        /// <summary>
        /// Integer setting for how an underpayment is handled, read the same way as DifMaior.
        /// </summary>
        [ParamsProc("Diferença a Menor")]
        [DataMember]
        public int DifMenor { get; set; }
        /// <summary>
        /// %p1 Indica se utilizara a coligada e conta do lançamento que está sendo baixado.
        /// </summary>
        [ParamsProc("Utiliza Conta/Caixa do Lançamento")]
        [DataMember]
        public bool UsarCtaCxaLan { get; set; }
        /// <summary>
        /// %p1 Indica se o CNAB240 sera do tipo Cobranca Registrada no lugar de Nao Registrada.
        /// </summary>
        [ParamsProc("Cobrança Registrada CNAB240")]
        [DataMember]
        public bool CobRegCNAB240 { get; set; }
        /// <summary>
        /// %p0 Define se no processo sera usado para baixar os lançamentos em aberto
        /// apenas uma consistencia a mais no Nosso Número.
        /// </summary>
        [ParamsProc("Consistir Nosso Número p/ Lan. em Aberto")]
        [DataMember]
        public bool ConsistirNossoNumero { get; set; }
        /// <summary>
        /// Caso verdadeiro a Data de Compensão será utlizada como data
        /// da Contabilização da Baixa, caso Falso a Data da Ocorrencia será utilizada.
        /// </summary>
        [ParamsProc("Usar Data de Compensação como Data Contabilização Baixa")]
        [DataMember]
        public bool DtContBxcomoDtComp { get; set; }
        /// <summary>
        /// Campos usados na tela
        /// </summary> 
        [ParamsProc("Gerar um Extrato Para Todos os Lançamentos")]
        [DataMember]
        public bool GerarUmExtrato { get; set; }
        /// <summary>
        /// When set, accounting for the settlement is deferred rather than done during the import.
        /// </summary>
        [ParamsProc("Contabilizar Posteriormente")]
        [DataMember]
        public bool ContabilizarPosBx { get; set; }
        /// <summary>
        /// Campos usados na importação Bradesco Office Banking BD.
        /// A data do sistema é utilizada para verificar se a mesma é maior que o campo Data Efetiva do arquivo,
        /// pois o arquivo anterior não vinha preenchido, mas se o campo que estava preenchido despreze-se o
        /// campo Data do Sistema.
        /// </summary>
        [ParamsProc("Contabilizar Posteriormente")]
        [DataMember]
        public bool BradescoOfficeBanking { get; set; }
        /// <summary>
        /// Nullable, so leaving it unset can be told apart from a real date. It is compared against
        /// the file's effective date in the Bradesco Office Banking import.
        /// </summary>
        [ParamsProc("Data Sistema")]
        [DataMember]
        public DateTime? DataSistema { get; set; }

        /// <summary>
        /// Esse campo foi criado para saber se é para realizar o reprocessamento do arquivo de retorno ou não, já que na alteração do FAUT
        /// o arquivo estava gerando mais de um movimento no CNAB240
        /// </summary>
        [ParamsProc("Reprocessar Arquivo Retorno")]
        [DataMember]
        public bool ReprocessarArquivoRetorno { get; set; }

        /// <summary>
        /// Este campo indica se o arquivo retorno deve ser lido de acordo com o layout BDL ou padrão.
        /// 20/09/13 incialmente verifique se o arquivo utiliza Tipo 2 no final da linha.
        /// Caso não encontre não é possível identificar por outra forma, mas como no valor utilizaremos
        /// a posição 105 tem que ter no mínimo 106 caracteres, dessa forma utiliza-se Tipo Desconhecido.
        /// </summary>
        [ParamsProc("Utilizar padrão (Tipo 1) do Sistema de Cobrança Banrisul BDL no valor pago")]
        [DataMember]
        public bool UitlizarpadraoSistBDLValPagoBanrisul { get; set; }

        /// <summary>
        /// When set, details of the entries tied to each bank slip are written to the process log.
        /// </summary>
        [ParamsProc("Define se informações sobre os lançamentos relacionado ao boleto serão exibidas no log")]
        [DataMember]
        public bool ExibirInformacoesLanLog { get; set; }


        /// <summary>
        /// Selects the SIACC layout for reading the file instead of the default parsing.
        /// </summary>
        [ParamsProc("Define se o padrão do layout de importação é SIACC")]
        [DataMember]
        public bool IsSIACC { get; set; }

        /// <summary>
        /// Free-text settlement reason that is passed through as given.
        /// </summary>
        [ParamsProc("Motivo de baixa (Protheus)")]
        [DataMember]
        public string MotivoBxProtheus { get; set; }
    }
}
