/*
 * Describes a bank agreement: remittance-file settings, CNAB instruction codes, interest and fine
 * terms, and bank account data, each a serialized data member and mapped column. The company code
 * and agreement id are not stored as fields. They are read and written through a private key
 * object, and equality and hashing also go through that key. So the key object must exist before
 * either property is touched. The constructor creates it, and a deserialization hook creates it
 * again for objects built by the data-contract serializer.
 */
using GARMEREL.Fin.Lib;
using GARMEREL.Lib;
using System;
using System.Runtime.Serialization;

namespace GARMEREL.Fin.Banco
{
    [Serializable, DataContract(Namespace = "http://www.acme.example/GARMEREL/")]
    public class FinConvenioBase : ObjectItem
    {
        /// <summary>
        /// Holds the composite key that CodColigada and IdConvenio read and write through its
        /// ClassReference, so while this is null both properties throw.
        /// </summary>
        private FinPkBaseClassKey _pk = null;

        // VALORES PARA VINCULO BANCÁRIO
        [DataMember, Column] public FinLanModoGeracaoNossoNumeroEnum TipoNossoNumero = 0;
        [DataMember, Column] public string DiretorioDestinoRemessa;
        [DataMember, Column] public string NomeArquivoRemessa;
        [DataMember, Column] public string ExtensaoArquivoRemessa;
        [DataMember, Column(Name = "VALORCODBARRAS")] public FinBancoLayoutEnum? ValorGeracaoCodBarras;
        [DataMember, Column] public int CodColCxa;
        [DataMember, Column] public string CodCxa;
        [DataMember, Column] public FinBancoTipoCobrancaEnum TipoCob;
        [DataMember, Column(Name = "NUMEROOFICIAL")] public string CodBanco;
        [DataMember, Column] public string DigConta;
        [DataMember, Column] public string CodCedente;
        [DataMember, Column] public string DigCedente;
        [DataMember, Column] public string CGCCedente;        
        [DataMember, Column] public string EspecieCNAB;
        [DataMember, Column] public int? CNABComando = null;
        /// <summary>
        /// Three instruction slots follow, numbered 1 to 3, each pairing a CNAB instruction code
        /// with a day count and a date.
        /// </summary>
        [DataMember, Column] public int? CNABInstrucao1;
        [DataMember, Column] public int? QtdeDiasInstrucao1;
        [DataMember, Column] public DateTime? DataInstrucao1;
        [DataMember, Column] public int? CNABInstrucao2;
        [DataMember, Column] public int? QtdeDiasInstrucao2;
        [DataMember, Column] public DateTime? DataInstrucao2;
        [DataMember, Column] public int? CNABInstrucao3;
        [DataMember, Column] public int? QtdeDiasInstrucao3;
        [DataMember, Column] public DateTime? DataInstrucao3;
        [DataMember, Column] public int? CNABAceite = 0;
        [DataMember, Column(BoolValues = "1;0")] public bool PermiteRegOnlineBoleto;
        [DataMember, Column(Name = "TIPOJUROSDIACV")] public FinLanTipoJurosDiaEnum TipoJurosDia;
        [DataMember, Column(Name = "JUROSAODIACV")] public decimal JurosAoDia = 0.0M;
        [DataMember, Column(Name = "CARENCIAJUROSCV")] public int CarenciaJuros = 0;
        [DataMember, Column(Name = "MULTADIACV")] public decimal MultaDia = 0.0M;

        /// <summary>
        /// Has no backing field: the value lives in the key object, so setting it changes the key
        /// that Equals and GetHashCode delegate to.
        /// </summary>
        [DataMember, Column]
        public int CodColigada
        {
            get { return this._pk.ClassReference.Coligada; }
            set { this._pk.ClassReference.Coligada = value; }
        }

        /// <summary>
        /// Like CodColigada, stored in the key object; the pair together identifies the agreement
        /// for Find and Equals.
        /// </summary>
        [DataMember, Column]
        public int IdConvenio
        {
            get { return this._pk.ClassReference.ID; }
            set { this._pk.ClassReference.ID = value; }
        }

        [DataMember, Column] public string NumBanco { get; set; }
        [DataMember, Column] public string NumAgencia { get; set; }
        [DataMember, Column] public int CodColConta { get; set; }
        [DataMember, Column(Name = "NROCONTA")] public string NumConta { get; set; }
        [DataMember, Column(Name = "NUMAGENCIATRANSITORIA")] public string NumAgenciaTransitoria { get; set; }
        [DataMember, Column(Name = "NROCONTATRANSITORIA")] public string NumContaTransitoria { get; set; }
        [DataMember, Column(Name = "CODCOLCONTATRANSITORIA")] public string CodColContaTransitoria { get; set; }
        [DataMember, Column] public string Convenio { get; set; }

        /// <summary>
        /// Número que será utilizado na remessa! A cada geração de remessa este número é atualizado com finalidade de 
        /// controle de sequencial do arquivo;
        /// </summary>
        [DataMember, Column] public int NumRemessa { get; set; }
        [DataMember, Column] public string Carteira { get; set; }
        [DataMember, Column] public short TipoCarteira { get; set; }


        /// <summary>
        /// Tipo de Remessa Padrão deste convênio!
        /// </summary>
        [DataMember, Column] public FinTipoRemessaBancariaEnum TipoRemessa { get; set; }

        /// <summary>
        /// Coligada LayoutBancário. A princípio serão todas de tributos, entretanto precisaremos deste campo caso isso mude
        /// </summary>
        [DataMember, Column] public int ColigadaLayout { get; set; }

        /// <summary>
        /// ID do LayoutBancário. Conforme Documentação, estes campos serão utilizado para determinar o layout de impressão
        /// </summary>
        [DataMember, Column] public int IdLayout { get; set; }

        [DataMember, Column] public int Ativo { get; set; }

        public FinConvenioBase() { this._pk = new FinPkBaseClassKey(new FinPkBase()); }

        /// <summary>
        /// Gera um <see cref="Predicate{T}"/> para localizar um convênio pela coligada e pelo id do convênio.
        /// </summary>
        /// <param name="coligada"></param>
        /// <param name="idConvenio"></param>
        /// <returns></returns>
        public static Predicate<FinConvenioBase> Find(int coligada, int idConvenio)
        {
            // The lambda captures both arguments, so Find(1, 5) matches only an item whose
            // CodColigada is 1 and whose IdConvenio is 5.
            return (convenio) => convenio.CodColigada == coligada && convenio.IdConvenio == idConvenio;
        }

        public override bool Equals(object obj)
        {
            try
            {
                // A direct cast: a null argument gives null and reaches the final return false,
                // and an object of another type throws InvalidCastException, which the catch turns
                // into false.
                var convenio = (FinConvenioBase)obj;

                if (convenio != null)
                {
                    // Only the key objects are compared; none of the account, layout or CNAB
                    // fields take part in equality.
                    return this._pk.Equals(convenio.GetPkConvenio());
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Uses the same key object as Equals, so both follow one definition of identity.
            return this._pk.GetHashCode();
        }

        public override string ToString()
        {
            return $"Coligada {CodColigada} | IdConvenio: {IdConvenio} | Convênio {Convenio}";
        }

        /// <summary>
        /// Equals calls this on the other instance to get the key it compares against.
        /// </summary>
        public FinPkBaseClassKey GetPkConvenio() { return this._pk; }

        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            // The data-contract serializer does not run the constructor, so without this hook _pk
            // would stay null and setting CodColigada or IdConvenio during deserialization would
            // throw.
            this._pk = new FinPkBaseClassKey(new FinPkBase());
        }
    }
}
