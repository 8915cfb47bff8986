/*
 * Attaches display and editing metadata to the FCONVENIO table of a supplied data set. The table
 * gets a caption and a composite key, and each column gets a caption from the resource strings
 * plus settings such as Short, NotNull, Required, Filtrable, Audit, ReadOnly, default values,
 * combo-box code lists and one data-set lookup. All the work happens in the constructor. It looks
 * the table up once by name, then makes one DataProps.SetProps call per column, passing the table,
 * the column name and the property/value arguments. Nothing here adds or creates the table, so it
 * must already be in the data set when an instance is built.
 */
using System;
using System.Data;
using GARMEREL.Lib;
using GARMEREL.Fin.Lib;

namespace GARMEREL.Fin.Banco
{
	/// <summary>
	/// Holds no fields of its own, and its only member is the constructor, so creating an instance
	/// is what applies the metadata.
	/// </summary>
	public class FinConvenioProps : DataSetProperties
	{
		/// <summary>
		/// Arguments to each SetProps call come as pairs of a ColProps or TabProps key followed by
		/// its value, so a setting is added by placing the key and its value side by side.
		/// Combo-box columns pass EnumList and Description as semicolon lists matched by position.
		/// For TIPONOSSONUMERO, code "1" pairs with "Sequencial", "2" with "Referência do boleto"
		/// and "5" with "Gerado pelo Banco". Its default, though, is the code of
		/// FinLanModoGeracaoNossoNumeroEnum.BasedOnTheReference, taken from the enum and not from
		/// this literal list, so a change on either side needs the other checked. TIPOCOB,
		/// VALORCODBARRAS and TIPOJUROSDIA take both lists from RMSEnum. NUMBANCO is a
		/// DatasetLookup on FinLayoutRemessaBancariaAction showing NOME, with CODCOLIGADA;ID as
		/// Relations and CODCOLIGADA;ID;NOME as ParentRelations.
		/// </summary>
		public FinConvenioProps(DataSet dataSet)
		{
			// The DataTableCollection string indexer returns null when the set has no table of
			// that name, and that value then goes into every SetProps call below. The table key is
			// CODCOLIGADA;IDCONVENIO, and IDCONVENIO is marked Identity with default 0. NotNull
			// true is set on the three transit account columns, CONVENIO, VALORCODBARRAS,
			// TIPOJUROSDIA, JUROSAODIA, CARENCIAJUROS and MULTADIA; the first two transit columns
			// also set Required false. JUROSAODIA, CARENCIAJUROS and MULTADIA are ReadOnly with
			// default 0, and JUROSAODIA and MULTADIA use Float4DataFormat as Filtrator. The
			// DESTINOREMESSA, NOMEARQUIVO and EXTARQUIVO columns for COB, DEBAUTO and PAG repeat
			// Short 150, 100 and 5. The instruction, CNAB and boleto columns pass Short -1.
			DataTable FCONVENIO_Table = dataSet.Tables["FCONVENIO"];

			// PROPERTIES of FCONVENIO table
			DataProps.SetProps(FCONVENIO_Table, TabProps.Tab, Properties.Resources.SFinCaptionCONVENIO, TabProps.Key, "CODCOLIGADA;IDCONVENIO");

			// PROPERTIES of column CODCOLIGADA 
			DataProps.SetProps(FCONVENIO_Table, "CODCOLIGADA", 
				ColProps.Caption, Properties.Resources.SFinCaptionCODCOLIGADA, ColProps.Short, 3, ColProps.NotNull, false, ColProps.Audit, false, ColProps.ReadOnly, false, 
				ColProps.Required, false, ColProps.Filtrable, false);

			// PROPERTIES of column NUMBANCO 
			DataProps.SetProps(FCONVENIO_Table, "NUMBANCO",
				ColProps.Caption, Properties.Resources.SFinCaptionNUMBANCO, ColProps.Short, 3, ColProps.NotNull, false,
				ColProps.Required, false, ColProps.Filtrable, false,
				ColProps.ControlType, ControlType.DatasetLookup,
				ColProps.DataSet, "FinLayoutRemessaBancariaAction",
				ColProps.Property, "NOME",
				ColProps.Relations, "CODCOLIGADA;ID",
				ColProps.ParentRelations, "CODCOLIGADA;ID;NOME");

			// PROPERTIES of column NUMAGENCIA 
			DataProps.SetProps(FCONVENIO_Table, "NUMAGENCIA",
				ColProps.Caption, Properties.Resources.SFinCaptionNUMAGENCIA, ColProps.Short, 6, ColProps.NotNull, false,
				ColProps.Required, false, ColProps.Filtrable, false);

			// PROPERTIES of column CODCOLCONTA 
			DataProps.SetProps(FCONVENIO_Table, "CODCOLCONTA",
				ColProps.Caption, Properties.Resources.SFinCaptionColigadaConta, ColProps.Short, 3, ColProps.NotNull, false, ColProps.Audit, false, ColProps.ReadOnly, false,
				ColProps.Required, false, ColProps.Filtrable, false);

			// PROPERTIES of column NROCONTA 
			DataProps.SetProps(FCONVENIO_Table, "NROCONTA",
				ColProps.Caption, Properties.Resources.SFinCaptionNROCONTA, ColProps.Short, 15, ColProps.NotNull, false,
				ColProps.Required, false, ColProps.Filtrable, false);


			// PROPERTIES of column NUMAGENCIATRANSITORIA 
			DataProps.SetProps(FCONVENIO_Table, "NUMAGENCIATRANSITORIA", 
				ColProps.Caption, Properties.Resources.SFinCaptionNUMAGENCIATRANSITORIA, ColProps.Header, Properties.Resources.SFinCaptionNUMAGENCIATRANSITORIA, 
				ColProps.Short, 6, ColProps.NotNull, true, 
				ColProps.Required, false, ColProps.Filtrable, true);

			// PROPERTIES of column NROCONTATRANSITORIA 
			DataProps.SetProps(FCONVENIO_Table, "NROCONTATRANSITORIA",
				ColProps.Caption, Properties.Resources.SFinCaptionNROCONTATRANSITORIA, ColProps.Header, Properties.Resources.SFinCaptionNROCONTATRANSITORIA,
				ColProps.Short, 15, ColProps.NotNull, true,
				ColProps.Required, false, ColProps.Filtrable, true);

			// PROPERTIES of column CODCOLCONTATRANSITORIA 
			DataProps.SetProps(FCONVENIO_Table, "CODCOLCONTATRANSITORIA",
				ColProps.Caption, Properties.Resources.SFinCaptionCODCOLCONTATRANSITORIA,
				ColProps.NotNull, true);


			// PROPERTIES of column CONVENIO 
			DataProps.SetProps(FCONVENIO_Table, "CONVENIO",
				ColProps.Caption, Properties.Resources.SFinCaptionCONVENIO, ColProps.Short, 20, ColProps.NotNull, true);

			// PROPERTIES of column IDCONVENIO 
			DataProps.SetProps(FCONVENIO_Table, "IDCONVENIO",
				ColProps.Caption, Properties.Resources.SFinCaptionIDCONVENIO, ColProps.Identity, true, ColProps.DefaultValue, 0, 
				ColProps.Filtrable, false, ColProps.Required, false);

			// PROPERTIES of column DIGCONVENIO 
			DataProps.SetProps(FCONVENIO_Table, "DIGCONVENIO",
				ColProps.Caption, Properties.Resources.SFinCaptionDigitoConvenio, ColProps.Header, "DV", ColProps.Short, 2);

			// PROPERTIES of column NOME 
			DataProps.SetProps(FCONVENIO_Table, "NOME",
				ColProps.Caption, Properties.Resources.SFinCaptionNOME, ColProps.Short, 40, ColProps.NotNull, false);

			// PROPERTIES of column CARTEIRA 
			DataProps.SetProps(FCONVENIO_Table, "CARTEIRA",
				ColProps.Caption, Properties.Resources.SFinCaptionCARTEIRA, ColProps.Short, 3);

			// PROPERTIES of column TIPOCARTEIRA 
			DataProps.SetProps(FCONVENIO_Table, "TIPOCARTEIRA",
				ColProps.Caption, Properties.Resources.SFinCaptionTIPOCARTEIRA);

			// PROPERTIES of column CEDENTE 
			DataProps.SetProps(FCONVENIO_Table, "CEDENTE",
				ColProps.Caption, Properties.Resources.SFinCaptionCEDENTE, ColProps.Short, 50);

			// PROPERTIES of column CODCEDENTE 
			DataProps.SetProps(FCONVENIO_Table, "CODCEDENTE",
				ColProps.Caption, Properties.Resources.SFinCaptionCodigoCedente, ColProps.Short, 20);

			// PROPERTIES of column DIGCEDENTE 
			DataProps.SetProps(FCONVENIO_Table, "DIGCEDENTE",
				ColProps.Caption, Properties.Resources.SFinCaptionDigitoCedente, ColProps.Header, Properties.Resources.SFinControlDigitoVerificador, ColProps.Short, 2);

			// PROPERTIES of column CGCCEDENTE 
			DataProps.SetProps(FCONVENIO_Table, "CGCCEDENTE",
				ColProps.Caption, Properties.Resources.SFinCaptionCNPJ, ColProps.Short, 20);

			// PROPERTIES of column TIPOCOB 
			DataProps.SetProps(FCONVENIO_Table, "TIPOCOB",
				ColProps.Caption, Properties.Resources.SFinCaptionTIPOCOB, ColProps.ControlType, ControlType.Combobox,
				ColProps.EnumList, RMSEnum<FinBancoTipoCobrancaEnum>.CodeList, ColProps.Description, RMSEnum<FinBancoTipoCobrancaEnum>.DescriptionList,
				ColProps.DefaultValue, RMSEnum<FinBancoTipoCobrancaEnum>.Code(FinBancoTipoCobrancaEnum.Registrada));

			// PROPERTIES of column TIPOCONTA 
			DataProps.SetProps(FCONVENIO_Table, "TIPOCONTA",
				ColProps.Caption, Properties.Resources.SFinCaptionTIPOCONTA);

			// PROPERTIES of column ATIVO 
			DataProps.SetProps(FCONVENIO_Table, "ATIVO",
				ColProps.Caption, Properties.Resources.SFinCaptionATIVO, ColProps.DefaultValue, 1);

			// PROPERTIES of column NUMEROCONTRATO 
			DataProps.SetProps(FCONVENIO_Table, "NUMEROCONTRATO",
				ColProps.Caption, Properties.Resources.SFinCaptionNumeroContratoOperacao, ColProps.DefaultValue, 1);

			// PROPERTIES of column CODCOLCXA 
			DataProps.SetProps(FCONVENIO_Table, "CODCOLCXA",
				ColProps.Caption, Properties.Resources.SFinCaptionCODCOLCXA,
				ColProps.NotNull, false);

			// PROPERTIES of column CODCXA 
			DataProps.SetProps(FCONVENIO_Table, "CODCXA",
				ColProps.Caption, Properties.Resources.SFinCaptionCODCXA, ColProps.Header, Properties.Resources.SFinCaptionCODCXA,
				ColProps.NotNull, false);

			// PROPERTIES of column TIPONOSSONUMERO 
			DataProps.SetProps(FCONVENIO_Table, "TIPONOSSONUMERO",
				ColProps.Caption, Properties.Resources.SFinCaptionTipoNossoNumero, ColProps.ControlType, ControlType.Combobox,
				ColProps.EnumList, "1;2;5", ColProps.Description, "Sequencial;Referência do boleto;Gerado pelo Banco",
				ColProps.DefaultValue, RMSEnum<FinLanModoGeracaoNossoNumeroEnum>.Code(FinLanModoGeracaoNossoNumeroEnum.BasedOnTheReference));

			// PROPERTIES of column SEQNOSSONUMERO 
			DataProps.SetProps(FCONVENIO_Table, "SEQNOSSONUMERO",
				ColProps.Caption, Properties.Resources.SFinCaptionProximoSequencial, ColProps.Required, false, ColProps.Filtrable, true, ColProps.DefaultValue, 1);

			// PROPERTIES of column LIMITEINFERIOR 
			DataProps.SetProps(FCONVENIO_Table, "LIMITEINFERIOR", ColProps.Caption, Properties.Resources.SFinCaptionLimiteInferior);

			// PROPERTIES of column LIMITESUPERIOR
			DataProps.SetProps(FCONVENIO_Table, "LIMITESUPERIOR", ColProps.Caption, Properties.Resources.SFinCaptionLimiteSuperior);

			// PROPERTIES of column VALORCODBARRAS
			DataProps.SetProps(FCONVENIO_Table, "VALORCODBARRAS", ColProps.Caption, Properties.Resources.SFinCaptionValorCodigoDeBarras, ColProps.NotNull, true,
				ColProps.ControlType, ControlType.Combobox, ColProps.Description, RMSEnum<FinBancoLayoutEnum>.DescriptionList,
				ColProps.EnumList, RMSEnum<FinBancoLayoutEnum>.CodeList, ColProps.DefaultValue, RMSEnum<FinBancoLayoutEnum>.Code(FinBancoLayoutEnum.CED));

			// PROPERTIES of column CODCOLDEBITOAUTO
			DataProps.SetProps(FCONVENIO_Table, "CODCOLDEBITOAUTO", ColProps.Caption, Properties.Resources.SFinCaptionCodigoColigadaDebitoAutomatico,
				ColProps.ReadOnly, false);

			// PROPERTIES of column CODDEBITOAUTO
			DataProps.SetProps(FCONVENIO_Table, "CODDEBITOAUTO", ColProps.Caption, Properties.Resources.SFinCaptionCodigoLayoutDebitoAutomatico,
				ColProps.Header, Properties.Resources.SFinCaptionCodigoLayout);

			// PROPERTIES of column CODCOLCOBRANCA
			DataProps.SetProps(FCONVENIO_Table, "CODCOLCOBRANCA", ColProps.Caption, Properties.Resources.SFinCaptionCodigoColigadaCobranca,
				ColProps.ReadOnly, false);

			// PROPERTIES of column CODCOBRANCA
			DataProps.SetProps(FCONVENIO_Table, "CODCOBRANCA", ColProps.Caption, Properties.Resources.SFinCaptionCodigoLayoutCobranca,
				ColProps.Header, Properties.Resources.SFinCaptionCodigoLayout);

			// PROPERTIES of column CODCOLPAGAMENTO
			DataProps.SetProps(FCONVENIO_Table, "CODCOLPAGAMENTO", ColProps.Caption, Properties.Resources.SFinCaptionCodigoColigadaPagamento,
				ColProps.ReadOnly, false);

			// PROPERTIES of column CODPAGAMENTO
			DataProps.SetProps(FCONVENIO_Table, "CODPAGAMENTO", ColProps.Caption, Properties.Resources.SFinCaptionCodigoLayoutPagamento,
				ColProps.Header, Properties.Resources.SFinCaptionCodigoLayout);

			// PROPERTIES of column CODCOLCUSTODIA
			DataProps.SetProps(FCONVENIO_Table, "CODCOLCUSTODIA", ColProps.Caption, Properties.Resources.SFinCaptionCodigoColigadaCustodiaCheque,
				ColProps.ReadOnly, false);

			// PROPERTIES of column CODCUSTODIA
			DataProps.SetProps(FCONVENIO_Table, "CODCUSTODIA", ColProps.Caption, Properties.Resources.SFinCaptionCodigoLayoutCustodiaCheque,
				ColProps.Header, Properties.Resources.SFinCaptionCodigoLayout);

			// PROPERTIES of column NUMREMESSADEB
			DataProps.SetProps(FCONVENIO_Table, "NUMREMESSADEB", ColProps.Caption, Properties.Resources.SFinCaptionNumeroRemessaDebito,
				ColProps.Header, Properties.Resources.SFinCaptionNUMERO, ColProps.Required, false, ColProps.Filtrable, false);

			// PROPERTIES of column NUMREMESSACOB
			DataProps.SetProps(FCONVENIO_Table, "NUMREMESSACOB", ColProps.Caption, Properties.Resources.SFinCaptionNumeroRemessaCobranca, 
				ColProps.Header, Properties.Resources.SFinCaptionNUMERO, ColProps.Required, false, ColProps.Filtrable, false);

			// PROPERTIES of column NUMREMESSAPAG
			DataProps.SetProps(FCONVENIO_Table, "NUMREMESSAPAG", ColProps.Caption, Properties.Resources.SFinCaptionNumeroRemessaPagamento,
				ColProps.Header, Properties.Resources.SFinCaptionNUMERO, ColProps.Required, false, ColProps.Filtrable, false);

			// PROPERTIES of column NUMREMESSACCH
			DataProps.SetProps(FCONVENIO_Table, "NUMREMESSACCH", ColProps.Caption, Properties.Resources.SFinCaptionNumeroRemessaCustodiaDeCheque,
				ColProps.Header, Properties.Resources.SFinCaptionNUMERO, ColProps.Required, false, ColProps.Filtrable, false);

			// PROPERTIES of column RECMODIFIEDON 
			DataProps.SetProps(FCONVENIO_Table, "RECMODIFIEDON", ColProps.Audit, false);

			// PROPERTIES of column RECMODIFIEDBY 
			DataProps.SetProps(FCONVENIO_Table, "RECMODIFIEDBY", ColProps.Audit, false);

			// PROPERTIES of column RECCREATEDON 
			DataProps.SetProps(FCONVENIO_Table, "RECCREATEDON", ColProps.Audit, false);

			// PROPERTIES of column RECCREATEDBY 
			DataProps.SetProps(FCONVENIO_Table, "RECCREATEDBY", ColProps.Audit, false);

			//PROPERTIES of column FDEFAULT
			DataProps.SetProps(FCONVENIO_Table, "FDEFAULT", ColProps.Type, 0, ColProps.Caption,
				Properties.Resources.SFinConvenioDefaultContaCaixa, ColProps.ReadOnly, false);

			//PROPERTIES of column DESTINOREMESSACOB
			DataProps.SetProps(FCONVENIO_Table, "DESTINOREMESSACOB", ColProps.Caption, Properties.Resources.SFinCaptionDESTINOREMESSACOB,
				ColProps.Short, 150, ColProps.Audit, false);

			//PROPERTIES of column NOMEARQUIVOCOB
			DataProps.SetProps(FCONVENIO_Table, "NOMEARQUIVOCOB", ColProps.Caption, Properties.Resources.SFinCaptionNOMEARQUIVOCOB,
				ColProps.Short, 100, ColProps.Audit, false);

			//PROPERTIES of column EXTARQUIVOCOB
			DataProps.SetProps(FCONVENIO_Table, "EXTARQUIVOCOB", ColProps.Caption, Properties.Resources.SFinCaptionEXTARQUIVOCOB,
				ColProps.Short, 5, ColProps.Audit, false);

			//PROPERTIES of column IDREMCOB
			DataProps.SetProps(FCONVENIO_Table, "IDREMCOB", ColProps.Caption, Properties.Resources.SFinCaptionREMCOB);

			//PROPERTIES of column IDREMPAG
			DataProps.SetProps(FCONVENIO_Table, "IDREMPAG", ColProps.Caption, Properties.Resources.SFinCaptionREMPAG);

			//PROPERTIES of column IDREMDEBAUT
			DataProps.SetProps(FCONVENIO_Table, "IDREMDEBAUT", ColProps.Caption, Properties.Resources.SFinCaptionREMDEBAUT);

			//PROPERTIES of column DESTINOREMESSADEBAUTO
			DataProps.SetProps(FCONVENIO_Table, "DESTINOREMESSADEBAUTO", ColProps.Caption, Properties.Resources.SFinCaptionDESTINOREMESSADEBAUTO,
				ColProps.Short, 150, ColProps.Audit, false);

			//PROPERTIES of column NOMEARQUIVODEBAUTO
			DataProps.SetProps(FCONVENIO_Table, "NOMEARQUIVODEBAUTO", ColProps.Caption, Properties.Resources.SFinCaptionNOMEARQUIVODEBAUTO,
				ColProps.Short, 100, ColProps.Audit, false);

			//PROPERTIES of column EXTARQUIVODEBAUTO
			DataProps.SetProps(FCONVENIO_Table, "EXTARQUIVODEBAUTO", ColProps.Caption, Properties.Resources.SFinCaptionEXTARQUIVODEBAUTO, 
				ColProps.Short, 5, ColProps.Audit, false);

			//PROPERTIES of column DESTINOREMESSAPAG
			DataProps.SetProps(FCONVENIO_Table, "DESTINOREMESSAPAG", ColProps.Caption, Properties.Resources.SFinCaptionDESTINOREMESSAPAG,
				ColProps.Short, 150, ColProps.Audit, false);

			//PROPERTIES of column NOMEARQUIVOPAG
			DataProps.SetProps(FCONVENIO_Table, "NOMEARQUIVOPAG", ColProps.Caption, Properties.Resources.SFinCaptionNOMEARQUIVOPAG,
				ColProps.Short, 100, ColProps.Audit, false);

			//PROPERTIES of column EXTARQUIVOPAG
			DataProps.SetProps(FCONVENIO_Table, "EXTARQUIVOPAG", ColProps.Caption, Properties.Resources.SFinCaptionEXTARQUIVOPAG,
				ColProps.Short, 5, ColProps.Audit, false);

			//PROPERTIES of column CNABINSTRUCAO1
			DataProps.SetProps(FCONVENIO_Table, "CNABINSTRUCAO1", ColProps.Caption, Properties.Resources.SFinCaptionCNABINSTRUCAO1, 
				ColProps.Short, -1, ColProps.ReadOnly, false, ColProps.Audit, false);

			//PROPERTIES of column QTDEDIASINSTRUCAO1
			DataProps.SetProps(FCONVENIO_Table, "QTDEDIASINSTRUCAO1", ColProps.Caption, Properties.Resources.SFinCaptionQTDEDIASINSTRUCAO1,
				ColProps.Short, -1, ColProps.ReadOnly, false, ColProps.Audit, false);

			//PROPERTIES of column DATAINSTRUCAO1
			DataProps.SetProps(FCONVENIO_Table, "DATAINSTRUCAO1", ColProps.Caption, Properties.Resources.SFinCaptionDATAINSTRUCAO1,
				ColProps.Short, -1, ColProps.ReadOnly, false, ColProps.Audit, false);

			//PROPERTIES of column CNABINSTRUCAO2
			DataProps.SetProps(FCONVENIO_Table, "CNABINSTRUCAO2", ColProps.Caption, Properties.Resources.SFinCaptionCNABINSTRUCAO2,
				ColProps.Short, -1, ColProps.ReadOnly, false, ColProps.Audit, false);

			//PROPERTIES of column QTDEDIASINSTRUCAO2
			DataProps.SetProps(FCONVENIO_Table, "QTDEDIASINSTRUCAO2", ColProps.Caption, Properties.Resources.SFinCaptionQTDEDIASINSTRUCAO2,
				ColProps.Short, -1, ColProps.ReadOnly, false, ColProps.Audit, false);

			//PROPERTIES of column DATAINSTRUCAO2
			DataProps.SetProps(FCONVENIO_Table, "DATAINSTRUCAO2", ColProps.Caption, Properties.Resources.SFinCaptionDATAINSTRUCAO2,
				ColProps.Short, -1, ColProps.ReadOnly, false, ColProps.Audit, false);

			//PROPERTIES of column CNABINSTRUCAO3
			DataProps.SetProps(FCONVENIO_Table, "CNABINSTRUCAO3", ColProps.Caption, Properties.Resources.SFinCaptionCNABINSTRUCAO3,
				ColProps.Short, -1, ColProps.ReadOnly, false, ColProps.Audit, false);

			//PROPERTIES of column QTDEDIASINSTRUCAO3
			DataProps.SetProps(FCONVENIO_Table, "QTDEDIASINSTRUCAO3", ColProps.Caption, Properties.Resources.SFinCaptionQTDEDIASINSTRUCAO3,
				ColProps.Short, -1, ColProps.ReadOnly, false, ColProps.Audit, false);

			//PROPERTIES of column DATAINSTRUCAO3
			DataProps.SetProps(FCONVENIO_Table, "DATAINSTRUCAO3", ColProps.Caption, Properties.Resources.SFinCaptionDATAINSTRUCAO3,
				ColProps.Short, -1, ColProps.ReadOnly, false, ColProps.Audit, false);

			//PROPERTIES of column ESPECIECNAB
			DataProps.SetProps(FCONVENIO_Table, "ESPECIECNAB", ColProps.Caption, Properties.Resources.SFinCaptionESPECIECNAB,
				ColProps.Short, 4, ColProps.Audit, false);

			//PROPERTIES of column CNABCOMANDO
			DataProps.SetProps(FCONVENIO_Table, "CNABCOMANDO", ColProps.Caption, Properties.Resources.SFinCaptionCNABCOMANDO, 
				ColProps.Short, -1, ColProps.Audit, false);

			//PROPERTIES of column CNABACEITE
			DataProps.SetProps(FCONVENIO_Table, "CNABACEITE", ColProps.Caption, Properties.Resources.SFinCaptionCNABACEITE, 
				ColProps.Short, -1, ColProps.Audit, false);
			
			//PROPERTIES of column PERMITEREGONLINEBOLETO
			DataProps.SetProps(FCONVENIO_Table, "PERMITEREGONLINEBOLETO", ColProps.Caption, Properties.Resources.SFinCaptionPERMITEREGONLINEBOLETO,
				ColProps.Short, -1, ColProps.Audit, false);

			//PROPERTIES of column IDRELATORIOBOLETO
			DataProps.SetProps(FCONVENIO_Table, "IDRELATORIOBOLETO", ColProps.Caption, Properties.Resources.SFinCaptionIDRELATORIOBOLETO,
				ColProps.Short, -1, ColProps.Audit, false);

			//PROPERTIES of column CODCOLRELATBOLETO
			DataProps.SetProps(FCONVENIO_Table, "CODCOLRELATBOLETO", ColProps.Short, -1, ColProps.Audit, false);

			//PROPERTIES of column TIPOJUROSDIA
			DataProps.SetProps(FCONVENIO_Table, "TIPOJUROSDIA", ColProps.Caption, Properties.Resources.SFinCaptionTipoJurosaoDia,
				ColProps.NotNull, true, ColProps.ControlType, ControlType.Combobox, ColProps.Description, RMSEnum<FinLanTipoJurosDiaEnum>.DescriptionList,
				ColProps.EnumList, RMSEnum<FinLanTipoJurosDiaEnum>.CodeList);

			//PROPERTIES of column JUROSAODIA
			DataProps.SetProps(FCONVENIO_Table, "JUROSAODIA", ColProps.Caption, Properties.Resources.SFinCaptionJurosaoDia, ColProps.Short, -1,
				ColProps.NotNull, true, ColProps.Filtrator, typeof(Float4DataFormat), ColProps.DefaultValue, 0, ColProps.ReadOnly, true, ColProps.Audit, false);

			//PROPERTIES of column CARENCIAJUROS
			DataProps.SetProps(FCONVENIO_Table, "CARENCIAJUROS", ColProps.Caption, Properties.Resources.SFinCaptionCarenciaJuros,
				ColProps.Short, -1, ColProps.NotNull, true, ColProps.DefaultValue, 0, ColProps.ReadOnly, true, ColProps.Audit, false);

			//PROPERTIES of column MULTADIA
			DataProps.SetProps(FCONVENIO_Table, "MULTADIA", ColProps.Caption, Properties.Resources.SFinCaptionMultaaoDia,
				ColProps.Short, -1, ColProps.NotNull, true, ColProps.Filtrator, typeof(Float4DataFormat), ColProps.DefaultValue, 0, ColProps.ReadOnly, true, ColProps.Audit, false);
		}
	}
}
