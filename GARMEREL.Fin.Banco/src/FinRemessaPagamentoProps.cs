using System.Data;
using GARMEREL.Lib;
using GARMEREL.Fin.Lib;
namespace GARMEREL.Fin.Banco{
	/// <summary>
	/// Propriedades da tabela 'FREMPAG'.
	/// </summary>
	public class FinRemessaPagamentoProps : DataSetProperties {
		/// <summary>
		/// Este construtor atribui propriedades nas colunas da tabela FREMPAG.
		/// </summary>
		/// <param name="dataSet">Dataset que contém a tabela a ser atribuida as propriedades.</param>
		public FinRemessaPagamentoProps (DataSet dataSet) {
			// A dataset without a FREMPAG table gives null here, so the first SetProps call would
			// then fail.
			DataTable T=dataSet.Tables["FREMPAG"];
			// The key is the pair CODCOLIGADA and IDREMPAG, so two rows may share an IDREMPAG
			// under different CODCOLIGADA values.
			T.SetProps(TabProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionRemessaPagamento,
				TabProps.PKColsNames, "CODCOLIGADA;IDREMPAG");
			T.SetProps("CODCOLIGADA",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionCODCOLIGADAREMPAG,
				ColProps.MaxLength, -1,
				ColProps.Hint, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionColigada,
				ColProps.Required,true);
			T.SetProps("IDREMPAG",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionIDREMPAG,
				ColProps.MaxLength, -1,
				ColProps.Hint, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionIdentificador,
				ColProps.DefaultValue, 0,
				ColProps.Visible, false);
			T.SetProps("CODFILIAL",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionCODFILIALREMPAG,
				ColProps.MaxLength, -1);
			T.SetProps("NUMBANCO",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionNUMBANCOREMPAG,
				ColProps.MaxLength, 3);
			T.SetProps("NOME",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionNOMEBANCOREMPAG,
				ColProps.MaxLength, 40);
			T.SetProps("ATIVO",
				ColProps.ControlType, ControlType.YesNo);
			// This second call on ATIVO adds to the YesNo control set just above; the checked and
			// unchecked values 1 and 0 are what the control stores.
			T.SetProps("ATIVO",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionATIVO,
				ColProps.MaxLength, -1,
				ColProps.Visible, false,
				ColProps.DefaultValue, 1,
				ColProps.ValueChecked, 1,
				ColProps.ValueUnchecked, 0);
			T.SetProps("CNAB240",
                ColProps.ControlType, ControlType.YesNo);
			// CNAB240 starts as 0, so new rows begin unchecked, unlike ATIVO.
			T.SetProps("CNAB240",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionCNAB240,
				ColProps.MaxLength, -1,
				ColProps.ValueChecked, 1,
				ColProps.ValueUnchecked, 0,
				ColProps.DefaultValue, 0);
			T.SetProps("INFORMACAO1",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionINFORMACAO1,
				ColProps.MaxLength, 30);
			T.SetProps("INFORMACAO2",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionINFORMACAO2,
				ColProps.MaxLength, 30);
			// The combo texts and values both come from the same enum, so each position in
			// DescriptionList matches the same position in CodeList.
			T.SetProps("AVISARFORNECEDOR",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionAVISARFORNECEDOR,
				ColProps.MaxLength, -1,
				ColProps.ControlType, ControlType.ComboBox,
				ColProps.DataComboText,RMSEnum<FinBancoAvisarFornecedorCnab240Enum>.DescriptionList,
				ColProps.DataComboValues,RMSEnum<FinBancoAvisarFornecedorCnab240Enum>.CodeList);
			T.SetProps("CHAVESEGURATUAL",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionCHAVESEGURAATUAL,
				ColProps.MaxLength, 10);
			T.SetProps("CHAVESEGURFUTURA",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionCHAVESEGURAFUTURA,
				ColProps.MaxLength, 10);
			T.SetProps("INSTRPAGCHEQUEOP",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionINSTRPAGCHEQUEOPMSGPARACOMPROMISSO,
				ColProps.MaxLength, 40);
			T.SetProps("CODSERVICO",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionCODSERVICO,
				ColProps.MaxLength, -1);
			T.SetProps("CONTACOMPLEMENTAR",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionCONTACOMPLEMENTAR,
				ColProps.MaxLength, -1);
			T.SetProps("USARARQRASTREAM",
				ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionUSARARQRASTREAM,
				ColProps.MaxLength, -1);

			// CODCOLCXA starts at 0, is not typed in by the user, and stays out of the grid.
			T.SetProps(	"CODCOLCXA", 
						ColProps.Caption, GARMEREL.Fin.Banco.Properties.Resources.SFinCaptionCODCOLCXA, 
						ColProps.MaxLength, -1,
                        ColProps.DefaultValue, 0,
                        ColProps.CodedByUser,false,					
                        ColProps.ShowGrid,false);	

			// The four audit columns are only hidden from the grid; they keep their other
			// settings.
			T.SetProps("RECMODIFIEDON", ColProps.ShowGrid,false);
			T.SetProps("RECMODIFIEDBY", ColProps.ShowGrid,false);
			T.SetProps("RECCREATEDON", ColProps.ShowGrid,false);
			T.SetProps("RECCREATEDBY", ColProps.ShowGrid,false);
		}
	}
}
