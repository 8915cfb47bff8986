/*
 * Attaches display and validation metadata to the FBANCOLAYOUTS table of a given DataSet. The
 * constructor looks the table up by name, gives it a caption and its key, then goes column by
 * column through DataProps.SetProps, giving each a caption from Resources and, where set, a size,
 * required flag, default, control type or code list. The columns fall into groups: short code
 * columns, paired RETRECPOSINI/RETRECPOSFIM position columns, the RETRECCNAB240 check box, two
 * TAMCHAVELANDEBAUT columns, DDA columns and four record audit columns. The class keeps no state
 * of its own; all of its work is these SetProps calls.
 */
using GARMEREL.Fin.Lib;
using GARMEREL.Lib;
using GARMEREL.Fin.Banco.Properties;

namespace GARMEREL.Fin.Banco
{
	/// <summary>
	/// Derives from DataSetProperties and does everything in its constructor, so creating an
	/// instance over a DataSet is what applies the metadata.
	/// </summary>
	public class FinLayoutProps : DataSetProperties
	{
		public FinLayoutProps(System.Data.DataSet dataSet)
		{
			// The DataTableCollection indexer yields null when no table has this name, and the
			// result goes to every SetProps call unchecked, so a DataSet without FBANCOLAYOUTS
			// hands null to SetProps.
			System.Data.DataTable dt = dataSet.Tables["FBANCOLAYOUTS"];
			// Table-level settings use the object-array overload as key/value pairs: the caption,
			// and NUMBANCO as the single key field.
			DataProps.SetProps(dt, new object[]
			{
				TabProps.Caption, Resources.SFinCaptionFBANCOLAYOUTS,
				TabProps.KeyFields, "NUMBANCO"
			});
            // NUMBANCO is required with size 3, and it is the only column here that sets
            // AutoUpper, switching it off.
            DataProps.SetProps(dt, "NUMBANCO",
                ColProps.Caption, Resources.SFinCaptionNUMBANCO,
                ColProps.Size, 3,
                ColProps.Required, true,
                ColProps.AutoUpper, false
                );
            // RETRECPOSCODBANCO and the other RETRECPOS columns take Size -1, unlike the code
            // columns sized 1 or 2; every RETREC column except RETRECCNAB240 is marked required.
            DataProps.SetProps(dt, "RETRECPOSCODBANCO",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSCODBANCO,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            // Header, trailer and record code columns are each size 2.
            DataProps.SetProps(dt, "RETRECCODREGISTROHEADE",
                ColProps.Caption, Resources.SFinCaptionRETRECCODREGISTROHEADE,
                ColProps.Size, 2,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECCODREGISTROTRAILER",
                ColProps.Caption, Resources.SFinCaptionRETRECCODREGISTROTRAILER,
                ColProps.Size, 2,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECCODREGISTRO",
                ColProps.Caption, Resources.SFinCaptionRETRECCODREGISTRO,
                ColProps.Size, 2,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSTIPOREGISTRO",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSTIPOREGISTRO,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSINIAGENCIA",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSINIAGENCIA,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            // Every RETRECPOSFIM column in this constructor gets DefaultValue string.Empty while
            // its RETRECPOSINI partner gets no default, so within a pair only that setting and the
            // caption differ.
            DataProps.SetProps(dt, "RETRECPOSFIMAGENCIA",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSFIMAGENCIA,
                ColProps.DefaultValue, string.Empty,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSINICONTAC",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSINICONTAC,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSFIMCONTAC",
                 ColProps.Caption, Resources.SFinCaptionRETRECPOSFIMCONTAC,
                 ColProps.DefaultValue, string.Empty,
                 ColProps.Size, -1,
                 ColProps.Required, true
                 );
            // The debit and credit balance code columns are size 1.
            DataProps.SetProps(dt, "RETRECCODSALDODEB",
                 ColProps.Caption, Resources.SFinCaptionRETRECCODSALDODEB,
                 ColProps.Size, 1,
                 ColProps.Required, true
                 );
            DataProps.SetProps(dt, "RETRECCODSALDOCRE",
                ColProps.Caption, Resources.SFinCaptionRETRECCODSALDOCRE,
                ColProps.Size, 1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSINIDTSALDOANT",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSINIDTSALDOANT,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSFIMDTSALDOANT",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSFIMDTSALDOANT,
                ColProps.DefaultValue, string.Empty,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            // The STATUS position columns stand alone, with no FIM partner and no default.
            DataProps.SetProps(dt, "RETRECPOSSTATUSSALDOANT",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSSTATUSSALDOANT,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSINISALDOANT",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSINISALDOANT,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSFIMSALDOANT",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSFIMSALDOANT,
                ColProps.DefaultValue, string.Empty,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSINIDTLANC",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSINIDTLANC,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSFIMDTLANC",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSFIMDTLANC,
                ColProps.DefaultValue, string.Empty,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSINIVRLANC",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSINIVRLANC,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSFIMVRLANC",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSFIMVRLANC,
                ColProps.DefaultValue, string.Empty,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSINIHIST",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSINIHIST,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSFIMHIST",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSFIMHIST,
                ColProps.DefaultValue, string.Empty,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            // This pair is set FIM first and INI second, the reverse of the other pairs; each call
            // targets only its own column.
            DataProps.SetProps(dt, "RETRECPOSFIMNUMDOCLANC",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSFIMNUMDOCLANC,
                ColProps.DefaultValue, string.Empty,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSININUMDOCLANC",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSININUMDOCLANC,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSINIDTSALDOATUAL",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSINIDTSALDOATUAL,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSFIMDTSALDOATUAL",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSFIMDTSALDOATUAL,
                ColProps.DefaultValue, string.Empty,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSSTATUSSALDOATUAL",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSSTATUSSALDOATUAL,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSINISALDOATUAL",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSINISALDOATUAL,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "RETRECPOSFIMSALDOATUAL",
                ColProps.Caption, Resources.SFinCaptionRETRECPOSFIMSALDOATUAL,
                ColProps.DefaultValue, string.Empty,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            // RETRECCNAB240 is configured by two calls: this one sets only the check-box control,
            // the next adds caption, size, Precision 0 and the values 1 and 0 for checked and
            // unchecked; unlike the other RETREC columns it gets no Required flag.
            DataProps.SetProps(dt, "RETRECCNAB240",
                ColProps.Control, ControlType.CheckBox
                );
            DataProps.SetProps(dt, "RETRECCNAB240",
                ColProps.Caption, Resources.SFinCaptionCNAB240,
                ColProps.Size, -1,
                ColProps.CheckedValue, 1,
                ColProps.UncheckedValue, 0,
                ColProps.Precision, 0
                );
            // The CNAB150 and CNAB240 key-size columns share one caption resource, so both carry
            // the same caption.
            DataProps.SetProps(dt, "TAMCHAVELANDEBAUTCNAB150",
                ColProps.Caption, Resources.SFinCaptionTAMCHAVELANDEBAUT,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            DataProps.SetProps(dt, "TAMCHAVELANDEBAUTCNAB240",
                ColProps.Caption, Resources.SFinCaptionTAMCHAVELANDEBAUT,
                ColProps.Size, -1,
                ColProps.Required, true
                );
            // No DDA column sets Required; the first three are size 1, and the rest, apart from
            // the two format lists, carry only a caption.
            DataProps.SetProps(dt, "DDACodRegistroDetalhe",
                 ColProps.Caption, Resources.SFinCaptionCodRegistroDetalhe,
                 ColProps.Size, 1
                 );
            DataProps.SetProps(dt, "DDACodSegObrig",
                ColProps.Caption, Resources.SFinCaptionCodSegmentoObrigatorio,
                ColProps.Size, 1
                );

            DataProps.SetProps(dt, "DDACodSegOpcional",
                 ColProps.Caption, Resources.SFinCaptionCodSegmentoOpcional,
                 ColProps.Size, 1
                 );
            DataProps.SetProps(dt, "DDACodRegistroDetalheIni",
                ColProps.Caption, Resources.SFinCaptionDDACodRegistroDetalheIni
                );
            DataProps.SetProps(dt, "DDACodSegIni",
                ColProps.Caption, Resources.SFinCaptionDDACodSegIni
                );

            DataProps.SetProps(dt, "DDABancoCedenteIni",
                ColProps.Caption, Resources.SFinCaptionBancoCedente
                );
            DataProps.SetProps(dt, "DDAMoedaIni",
                ColProps.Caption, Resources.SFinMoeda
                );

            DataProps.SetProps(dt, "DDADgCodBarrasIni",
                ColProps.Caption, Resources.SFinCaptionDigitoVerificador
                );

            DataProps.SetProps(dt, "DDAFatorVencIni",
                ColProps.Caption, Resources.SFinCaptionFatorDeVencimento
                );

            // DDAValorcodBarrasIni and DDAValorIni share the SFinCaptionVALOR caption.
            DataProps.SetProps(dt, "DDAValorcodBarrasIni",
                ColProps.Caption, Resources.SFinCaptionVALOR
                );
            DataProps.SetProps(dt, "DDACampoLivreIni",
                ColProps.Caption, Resources.SFinCaptionCampoLivre
                );

            DataProps.SetProps(dt, "DDADtEmissaoIni",
                ColProps.Caption, Resources.SFinCaptionDATAEMISSAO
                );
            DataProps.SetProps(dt, "DDADtVencimentoIni",
                ColProps.Caption, Resources.SFinCaptionDATAVENCIMENTO
                );
            // Both date-format columns become drop-down lists whose Enum and EnumValues are the
            // same RMSEnum<FinBancoLayoutDataEnum>.CodeList, so the due-date and issue-date
            // formats offer one shared set of codes.
            DataProps.SetProps(dt, "DDADtVencimentoFormat",
                 ColProps.Caption, Resources.SFinCaptionFormatoDataDeVencimento,
                 ColProps.Control, ControlType.DropDownList,
                 ColProps.Enum, RMSEnum<FinBancoLayoutDataEnum>.CodeList,
                 ColProps.EnumValues, RMSEnum<FinBancoLayoutDataEnum>.CodeList
                 );
            DataProps.SetProps(dt, "DDADtEmissaoFormat",
                 ColProps.Caption, Resources.SFinCaptionFormatoDataDeEmissao,
                 ColProps.Control, ControlType.DropDownList,
                 ColProps.Enum, RMSEnum<FinBancoLayoutDataEnum>.CodeList,
                 ColProps.EnumValues, RMSEnum<FinBancoLayoutDataEnum>.CodeList
                 );
            DataProps.SetProps(dt, "DDANumDocIni",
                ColProps.Caption, Resources.SFinCaptionNDocumento
                );
            DataProps.SetProps(dt, "DDATipoInscCedenteIni",
                ColProps.Caption, Resources.InscricaoTipoInscricaoCedente
                );
            DataProps.SetProps(dt, "DDAInscCedenteIni",
                ColProps.Caption, Resources.SFinCaptionINSCRICAOCEDENTE
                );
            DataProps.SetProps(dt, "DDAValorIni",
                ColProps.Caption, Resources.SFinCaptionVALOR
                );
            DataProps.SetProps(dt, "DDANumRegDetalheIni",
                ColProps.Caption, Resources.SFinCaptionNSequencialRegistroDetalhe
                );

            DataProps.SetProps(dt, "DDAInscCedenteSegOpcionalIni",
                ColProps.Caption, Resources.SFinCaptionInscricaoCedenteSegOpcional
                );
            DataProps.SetProps(dt, "DDANomeFornecedorIni",
                ColProps.Caption, Resources.SFinCaptionCliForIni
                );
            // The four audit columns get AllowNull false and no caption or size, unlike every
            // other column set here.
            DataProps.SetProps(dt, "RECMODIFIEDON",
                 ColProps.AllowNull, false
                 );
            DataProps.SetProps(dt, "RECMODIFIEDBY",
                 ColProps.AllowNull, false
                 );
            DataProps.SetProps(dt, "RECCREATEDON",
                 ColProps.AllowNull, false
                 );
            DataProps.SetProps(dt, "RECCREATEDBY",
                 ColProps.AllowNull, false
                 );
		}
	}
}
