/*
 * Defines the metadata, parameters and result items used to capture collection titles from a bank
 * file and to reconcile them with launches. FinTitulosCobrancaProps sets captions, keys, combo
 * lists, formats and length limits on the FCAPTURACOB table of a DataSet. FinLayoutDDA holds
 * 1-based, inclusive start and end positions for each field of a fixed-width detail line and cuts
 * those fields out of a line on request. FinCapturaTitulosCobrancaParamsProc carries the file,
 * bank number and layout, together with a list of per-title parameters whose fields mirror the
 * layout slices and keep the raw line in DadosDaLinha. FinConciliaTitulosCobrancaParamsProc lists
 * titles by capture id with an optional launch key, and FinTitulosConciliadosResult exposes one
 * captured row, with a lookup predicate keyed on the launch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using GARMEREL.Fin.Banco.Properties;
using GARMEREL.Fin.Lib;
using GARMEREL.Lib;

namespace GARMEREL.Fin.Banco.IntegracaoBancaria {
    /// <summary>
    /// Applies display and validation properties to the columns of the captured-titles table; it
    /// changes the passed DataSet in place and returns nothing else.
    /// </summary>
    public class FinTitulosCobrancaProps : GARMEREL.Lib.DataSetProperties
    {
        public FinTitulosCobrancaProps(System.Data.DataSet dataSet)
        {
            // Looks the table up by name, so the DataSet must already contain FCAPTURACOB before
            // this constructor runs.
            DataTable tab = dataSet.Tables["FCAPTURACOB"];
            // Marks IDCAPTURACOB as the identity column; together with CODCOLIGADA it forms the
            // key set below.
            DataProps.SetProps(tab, TabProps.Caption, Resources.SFinCaptionFCAPTURACOB, TabProps.IdentityColumn, "IDCAPTURACOB");
                DataProps.SetProps(tab, "CODCOLIGADA", ColProps.Caption, Resources.SFinCaptionCODCOLIGADA, ColProps.MaxLength, -1, ColProps.AllowNull, false,
                    ColProps.Key, true, ColProps.Hidden, true);
                DataProps.SetProps(tab, "IDCAPTURACOB", ColProps.Caption, Resources.SFinCaptionIDCAPTURACOB, ColProps.MaxLength, -1, ColProps.AllowNull, false,
                    ColProps.Key, true, ColProps.ReadOnly, false);
                DataProps.SetProps(tab, "DATACAPTURA", ColProps.Caption, Resources.SFinCaptionDATACAPTURA, ColProps.Hint, Resources.SFinCaptionDATACAPTURA, ColProps.MaxLength, -1,
                    ColProps.AllowNull, false, ColProps.DataFormat, typeof(DateDataFormat));
                // STATUS is a combo whose shown texts and stored codes both come from the status
                // enum, so the two lists stay aligned item by item; its default is the enum's zero
                // value.
                DataProps.SetProps(tab, "STATUS", ColProps.Caption, Resources.SFinStatus, ColProps.Hint, Resources.SFinStatus, ColProps.AllowNull, false, ColProps.ReadOnly, false,
                    ColProps.ControlType, ControlType.ComboBox,
                    ColProps.ItemsDescription, RMSEnum<FinStatusCapturaCobrancaEnum>.DescriptionList, ColProps.ItemsValues, RMSEnum<FinStatusCapturaCobrancaEnum>.CodeList,
                    ColProps.DefaultValue, default(FinStatusCapturaCobrancaEnum));
                // CODCOLLAN is flagged as a key yet allows null, and it stays hidden like
                // CODCOLIGADA.
                DataProps.SetProps(tab, "CODCOLLAN", ColProps.Caption, Resources.SFinCaptionCODCOLLAN, ColProps.MaxLength, -1, ColProps.AllowNull, true,
                    ColProps.Key, true, ColProps.Hidden, true);
                // IDLANCONCILIADO allows null, so a captured row can exist with no reconciled
                // launch.
                DataProps.SetProps(tab, "IDLANCONCILIADO", ColProps.Caption, Resources.SFinCaptionIDLANCONCILIADO, ColProps.Hint, Resources.SFinCaptionRefLanConciliado,
                    ColProps.AllowNull, true, ColProps.ReadOnly, false);
                DataProps.SetProps(tab, "DATACONCILIACAO", ColProps.Caption, Resources.SFinCaptionDATACONCILIACAO, ColProps.Hint, Resources.SFinCaptionDATACONCILIACAO, ColProps.MaxLength, -1,
                    ColProps.AllowNull, false, ColProps.DataFormat, typeof(DateDataFormat));
                // Inscription type uses the same combo pattern as STATUS, drawing on the
                // company-inscription enum and defaulting to its zero value.
                DataProps.SetProps(tab, "TIPOINSCCEDENTE", ColProps.Caption, Resources.SFinCaptionTIPOINSCCEDENTE, ColProps.MaxLength, -1, ColProps.AllowNull, true,
                    ColProps.ControlType, ControlType.ComboBox, ColProps.ItemsDescription, RMSEnum<FinTipoInscricaoEmpresaEnum>.DescriptionList,
                    ColProps.ItemsValues, RMSEnum<FinTipoInscricaoEmpresaEnum>.CodeList, ColProps.DefaultValue, default(FinTipoInscricaoEmpresaEnum));
                // INSCRICAOCEDENTE is limited to 20 characters; inscriptions taken from a line
                // should fit within that limit when stored.
                DataProps.SetProps(tab, "INSCRICAOCEDENTE", ColProps.Caption, Resources.SFinCaptionINSCRICAOCEDENTE, ColProps.Hint, Resources.SFinCaptionINSCRICAOCEDENTE,
                    ColProps.MaxLength, 20, ColProps.AllowNull, true, ColProps.ReadOnly, false);
                // VALOR defaults to 0 and is shown with the four-decimal float format.
                DataProps.SetProps(tab, "VALOR", ColProps.Caption, Resources.SFinCaptionVALOR, ColProps.MaxLength, -1, ColProps.AllowNull, true,
                    ColProps.DataFormat, typeof(Float4DataFormat), ColProps.DefaultValue, 0);
                // Document number is capped at 40 characters and the barcode, on the next line, at
                // 45.
                DataProps.SetProps(tab, "NUMERODOCUMENTO", ColProps.Caption, Resources.SFinCaptionNUMERODOCUMENTO, ColProps.Hint, Resources.SFinCaptionNumeroDoDocumento,
                    ColProps.MaxLength, 40, ColProps.AllowNull, true, ColProps.ReadOnly, false);
                DataProps.SetProps(tab, "CODIGOBARRA", ColProps.Caption, Resources.SFinCaptionCODIGOBARRA, ColProps.MaxLength, 45, ColProps.AllowNull, true, ColProps.ReadOnly, false);
                DataProps.SetProps(tab, "DATAEMISSAO", ColProps.Caption, Resources.SFinCaptionDATAEMISSAO, ColProps.Hint, Resources.SFinCaptionDATAEMISSAO, ColProps.MaxLength, -1,
                    ColProps.AllowNull, false, ColProps.DataFormat, typeof(DateDataFormat));
                DataProps.SetProps(tab, "DATAVENCIMENTO", ColProps.Caption, Resources.SFinCaptionDATAVENCIMENTO, ColProps.Hint, Resources.SFinCaptionDATAVENCIMENTO, ColProps.MaxLength, -1,
                    ColProps.AllowNull, false, ColProps.DataFormat, typeof(DateDataFormat));
                // Supplier name is capped at 40 characters, while GetNomeFornecedor returns
                // whatever span the layout sets, so longer spans exceed this limit.
                DataProps.SetProps(tab, "NOMEFORNECEDOR", ColProps.Caption, Resources.SFinCaptionFornecedor, ColProps.Hint, Resources.SFinControlCaptionFornecedor, ColProps.MaxLength, 40,
                    ColProps.AllowNull, true, ColProps.ReadOnly, false);
        }
    }

    /// <summary>
    /// Input for the capture process: the company, the file as an id plus a string, the bank number
    /// and the layout used to slice its lines.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.vendor.example/GARMEREL/")]
    public class FinCapturaTitulosCobrancaParamsProc : RMSParamsProc
    {
        [DataMember]
        public int CodColigada;
        [DataMember]
        public Guid FileID;
        [DataMember]
        public string File;
        [DataMember]
        public string NumBanco;
        [DataMember]
        public FinLayoutDDA LayoutDDA;
        /// <summary>
        /// Starts as an empty list rather than null, so callers can Add titles straight away.
        /// </summary>
        [DataMember]
        public List<FinCapturaTituloCobrancaParamsProc> Titulos = new List<FinCapturaTituloCobrancaParamsProc>();
    }

    /// <summary>
    /// One title taken from a file line; DadosDaLinha keeps the whole source line next to the
    /// parsed values.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.vendor.example/GARMEREL/")]
    public class FinCapturaTituloCobrancaParamsProc : RMSParamsProc
    {
        [DataMember]
        public string CodigoBarra;
        [DataMember]
        public string NumeroDocumento;
        [DataMember]
        public DateTime DataEmissao;
        [DataMember]
        public DateTime DataVencimento;
        [DataMember]
        public decimal Valor;
        [DataMember]
        public FinTipoInscricaoEmpresaEnum TipoInscCedente;
        [DataMember]
        public string InscricaoCedente;
        [DataMember]
        public string NomeFornecedor;
        [DataMember]
        public string DadosDaLinha;
    }

    /// <summary>
    /// Fixed-width layout for detail lines; each Ini/Fim pair is a 1-based, inclusive column range,
    /// and the Get methods turn it into Substring(Ini - 1, Fim - Ini + 1).
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.vendor.example/GARMEREL/")]
    public class FinLayoutDDA : ObjectItem
    {
        [Column]
        [DataMember]
        public string NumBanco;
        [Column]
        [DataMember]
        public string DDACodRegistroDetalhe;
        [Column]
        [DataMember]
        public string DDACodSegObrig;
        [Column]
        [DataMember]
        public string DDACodSegOpcional;
        [Column]
        [DataMember]
        public int DDACodRegistroDetalheIni;
        [Column]
        [DataMember]
        public int DDACodRegistroDetalheFim;
        [Column]
        [DataMember]
        public int DDACodSegIni;
        [Column]
        [DataMember]
        public int DDACodSegFim;
        [Column]
        [DataMember]
        public int DDABancoCedenteIni;
        [Column]
        [DataMember]
        public int DDABancoCedenteFim;
        [Column]
        [DataMember]
        public int DDAMoedaIni;
        [Column]
        [DataMember]
        public int DDAMoedaFim;
        [Column]
        [DataMember]
        public int DDADgCodBarrasIni;
        [Column]
        [DataMember]
        public int DDADgCodBarrasFim;
        [Column]
        [DataMember]
        public int DDAFatorVencIni;
        [Column]
        [DataMember]
        public int DDAFatorVencFim;
        [Column]
        [DataMember]
        public int DDAValorcodBarrasIni;
        [Column]
        [DataMember]
        public int DDAValorcodBarrasFim;
        [Column]
        [DataMember]
        public int DDACampoLivreIni;
        [Column]
        [DataMember]
        public int DDACampoLivreFim;
        [Column]
        [DataMember]
        public int DDADtEmissaoIni;
        [Column]
        [DataMember]
        public int DDADtEmissaoFim;
        [Column]
        [DataMember]
        public int DDADtVencimentoIni;
        [Column]
        [DataMember]
        public int DDADtVencimentoFim;
        [Column]
        [DataMember]
        public int DDANumDocIni;
        [Column]
        [DataMember]
        public int DDANumDocFim;
        [Column]
        [DataMember]
        public int DDATipoInscCedenteIni;
        [Column]
        [DataMember]
        public int DDATipoInscCedenteFim;
        [Column]
        [DataMember]
        public int DDAInscCedenteIni;
        [Column]
        [DataMember]
        public int DDAInscCedenteFim;
        [Column]
        [DataMember]
        public int DDAValorIni;
        [Column]
        [DataMember]
        public int DDAValorFim;
        [Column]
        [DataMember]
        public int DDANumRegDetalheIni;
        [Column]
        [DataMember]
        public int DDANumRegDetalheFim;
        [Column]
        [DataMember]
        public int DDAInscCedenteSegOpcionalIni;
        [Column]
        [DataMember]
        public int DDAInscCedenteSegOpcionalFim;
        [Column]
        [DataMember]
        public int DDANomeFornecedorIni;
        [Column]
        [DataMember]
        public int DDANomeFornecedorFim;
        /// <summary>
        /// The two date formats tell how the emission and due-date slices are written; the getters
        /// here return raw text and do not apply them.
        /// </summary>
        [Column]
        [DataMember]
        public FinBancoLayoutDataEnum DDADtEmissaoFormat;
        [Column]
        [DataMember]
        public FinBancoLayoutDataEnum DDADtVencimentoFormat;

        /// <summary>
        /// Example: with Ini 8 and Fim 8 this is Substring(7, 1), one character at position 8. If
        /// the line is shorter than Fim, or Fim is below Ini - 1, Substring throws
        /// ArgumentOutOfRangeException; a null line throws NullReferenceException. The same holds
        /// for every unguarded getter below.
        /// </summary>
        public string GetCodRegistroDetalhe(string linha)
        {
            return linha.Substring(this.DDACodRegistroDetalheIni - 1, this.DDACodRegistroDetalheFim - this.DDACodRegistroDetalheIni + 1);
        }

        public string GetCodSeg(string linha)
        {
            return linha.Substring(this.DDACodSegIni - 1, this.DDACodSegFim - this.DDACodSegIni + 1);
        }

        public string GetBancoCedente(string linha)
        {
            return linha.Substring(this.DDABancoCedenteIni - 1, this.DDABancoCedenteFim - this.DDABancoCedenteIni + 1);
        }

        public string GetMoeda(string linha)
        {
            return linha.Substring(this.DDAMoedaIni - 1, this.DDAMoedaFim - this.DDAMoedaIni + 1);
        }

        public string GetDgCodBarras(string linha)
        {
            return linha.Substring(this.DDADgCodBarrasIni - 1, this.DDADgCodBarrasFim - this.DDADgCodBarrasIni + 1);
        }

        public string GetFatorVenc(string linha)
        {
            return linha.Substring(this.DDAFatorVencIni - 1, this.DDAFatorVencFim - this.DDAFatorVencIni + 1);
        }

        public string GetValorcodBarras(string linha)
        {
            return linha.Substring(this.DDAValorcodBarrasIni - 1, this.DDAValorcodBarrasFim - this.DDAValorcodBarrasIni + 1);
        }

        public string GetCampoLivre(string linha)
        {
            return linha.Substring(this.DDACampoLivreIni - 1, this.DDACampoLivreFim - this.DDACampoLivreIni + 1);
        }

        /// <summary>
        /// Returns the date text exactly as it appears in the line; turning it into a DateTime
        /// according to DDADtEmissaoFormat has to happen elsewhere.
        /// </summary>
        public string GetDtEmissao(string linha)
        {
            return linha.Substring(this.DDADtEmissaoIni - 1, this.DDADtEmissaoFim - this.DDADtEmissaoIni + 1);
        }

        public string GetDtVencimento(string linha)
        {
            return linha.Substring(this.DDADtVencimentoIni - 1, this.DDADtVencimentoFim - this.DDADtVencimentoIni + 1);
        }

        public string GetNumDoc(string linha)
        {
            return linha.Substring(this.DDANumDocIni - 1, this.DDANumDocFim - this.DDANumDocIni + 1);
        }

        public string GetTipoInscCedente(string linha)
        {
            return linha.Substring(this.DDATipoInscCedenteIni - 1, this.DDATipoInscCedenteFim - this.DDATipoInscCedenteIni + 1);
        }

        public string GetInscCedente(string linha)
        {
            return linha.Substring(this.DDAInscCedenteIni - 1, this.DDAInscCedenteFim - this.DDAInscCedenteIni + 1);
        }

        /// <summary>
        /// Returns the amount as raw text, including any leading zeros and with no decimal point
        /// inserted.
        /// </summary>
        public string GetValor(string linha)
        {
            return linha.Substring(this.DDAValorIni - 1, this.DDAValorFim - this.DDAValorIni + 1);
        }

        public string GetNumRegDetalhe(string linha)
        {
            return linha.Substring(this.DDANumRegDetalheIni - 1, this.DDANumRegDetalheFim - this.DDANumRegDetalheIni + 1);
        }

        /// <summary>
        /// Reads the single character just before the optional inscription span. For example, Ini
        /// 50 gives Substring(48, 1), which is position 49. It returns an empty string when Ini is
        /// 0 or 1, because then there is no earlier column to read.
        /// </summary>
        public string GetTipoInscCedenteOpcional(string linha)
        {
            if (this.DDAInscCedenteSegOpcionalIni > 1)
                return linha.Substring(this.DDAInscCedenteSegOpcionalIni - 2, 1);
            return "";
        }

        /// <summary>
        /// Unlike the mandatory getters, this one returns an empty string when either bound is 0 or
        /// negative, so a layout can leave the optional segment unset without an exception. When
        /// both bounds are positive, the ordinary length rules still apply.
        /// </summary>
        public string GetInscCedenteSegOpcional(string linha)
        {
            if ((this.DDAInscCedenteSegOpcionalIni > 0) && (this.DDAInscCedenteSegOpcionalFim > 0))
                return linha.Substring(this.DDAInscCedenteSegOpcionalIni - 1, this.DDAInscCedenteSegOpcionalFim - this.DDAInscCedenteSegOpcionalIni + 1);
            return "";
        }

        /// <summary>
        /// Returns an empty string when either bound is unset, so layouts without a supplier-name
        /// column give "".
        /// </summary>
        public string GetNomeFornecedor(string linha)
        {
            if ((this.DDANomeFornecedorIni > 0) && (this.DDANomeFornecedorFim > 0))
                return linha.Substring(this.DDANomeFornecedorIni - 1, this.DDANomeFornecedorFim - this.DDANomeFornecedorIni + 1);
            return "";
        }
    }

    /// <summary>
    /// Input for reconciliation: each entry names a captured title and the launch, if any, it
    /// should be tied to.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.vendor.example/GARMEREL/")]
    public class FinConciliaTitulosCobrancaParamsProc : RMSParamsProc
    {
        [DataMember]
        public List<FinTituloCobrancaParamsProc> Titulos = new List<FinTituloCobrancaParamsProc>();
    }

    /// <summary>
    /// Keys a captured title by company and capture id. CodColLan and IdLan are nullable, so a
    /// title can be sent with its status and no launch.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.vendor.example/GARMEREL/")]
    public class FinTituloCobrancaParamsProc : RMSParamsProc
    {
        [DataMember]
        public int CodColigada { get; set; }
        [DataMember]
        public short? CodColLan { get; set; }
        [DataMember]
        public int IdCapturaCob { get; set; }
        [DataMember]
        public int? IdLan { get; set; }
        [DataMember]
        public FinStatusCapturaCobrancaEnum StatusCapturaCobranca { get; set; }
    }

    /// <summary>
    /// One captured title as returned after reconciliation; members marked with Column map to
    /// FCAPTURACOB columns, and three of them rename the column explicitly.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.vendor.example/GARMEREL/")]
    public class FinTitulosConciliadosResult : ObjectItem
    {
        /// <summary>
        /// Builds a match on the launch key for use with calls such as List.Find. Comparing the
        /// nullable members with ints uses lifted equality, so an item whose CodColLan or IdLan is
        /// null never matches. Example: Pk(1, 500) matches only items with CodColLan 1 and IdLan
        /// 500.
        /// </summary>
        public static Predicate<FinTitulosConciliadosResult> Pk(int CodColLan, int IdLan)
        {
            return (item) => { return item.CodColLan == CodColLan && item.IdLan == IdLan; };
        }

        [Column]
        [DataMember]
        public int CodColigada;
        private int _IdCapturaCob;
        [Column]
        [DataMember]
        public int IdCapturaCob
        {
            get { return _IdCapturaCob; }
            set { _IdCapturaCob = value; }
        }
        private string _NumeroDocumento;
        [Column]
        [DataMember]
        public string NumeroDocumento
        {
            get { return _NumeroDocumento; }
            set { _NumeroDocumento = value; }
        }
        private DateTime _DataEmissao;
        [Column]
        [DataMember]
        public DateTime DataEmissao
        {
            get { return _DataEmissao; }
            set { _DataEmissao = value; }
        }
        private DateTime _DataVencimento;
        [Column]
        [DataMember]
        public DateTime DataVencimento
        {
            get { return _DataVencimento; }
            set { _DataVencimento = value; }
        }
        private decimal _Valor;
        [Column]
        [DataMember]
        public decimal Valor
        {
            get { return _Valor; }
            set { _Valor = value; }
        }
        private string _CNPJ_CPF;
        /// <summary>
        /// The property name differs from the column, so the Column attribute maps it to
        /// INSCRICAOCEDENTE explicitly.
        /// </summary>
        [Column(Name = "INSCRICAOCEDENTE")]
        [DataMember]
        public string CNPJ_CPF
        {
            get { return _CNPJ_CPF; }
            set { _CNPJ_CPF = value; }
        }
        private FinTipoInscricaoEmpresaEnum _TipoInscCedente;
        [Column(Name = "TIPOINSCCEDENTE")]
        [DataMember]
        public FinTipoInscricaoEmpresaEnum TipoInscCedente
        {
            get { return _TipoInscCedente; }
            set { _TipoInscCedente = value; }
        }
        private string _Fornecedor;
        [Column(Name = "NOMEFORNECEDOR")]
        [DataMember]
        public string Fornecedor
        {
            get { return _Fornecedor; }
            set { _Fornecedor = value; }
        }
        /// <summary>
        /// CodColLan and IdLan carry DataMember but no Column attribute, unlike the other data
        /// members of this class.
        /// </summary>
        private short? _CodColLan;
        [DataMember]
        public short? CodColLan
        {
            get { return _CodColLan; }
            set { _CodColLan = value; }
        }
        private int? _IdLan;
        [DataMember]
        public int? IdLan
        {
            get { return _IdLan; }
            set { _IdLan = value; }
        }
        private FinStatusCapturaCobrancaEnum _StatusCapturaCobranca;
        /// <summary>
        /// Maps to the STATUS column; StatusCapturaCobrancaDescription below is derived from this
        /// value.
        /// </summary>
        [Column(Name = "STATUS")]
        [DataMember]
        public FinStatusCapturaCobrancaEnum StatusCapturaCobranca
        {
            get { return _StatusCapturaCobranca; }
            set { _StatusCapturaCobranca = value; }
        }
        /// <summary>
        /// Always computed from the current status through the enum's description lookup. The
        /// setter discards any assigned value, so deserializing this member leaves the description
        /// tied to the status.
        /// </summary>
        [DataMember]
        public string StatusCapturaCobrancaDescription
        {
            get { return RMSEnum<FinStatusCapturaCobrancaEnum>.Description(_StatusCapturaCobranca); }
            set { }
        }
    }
}
