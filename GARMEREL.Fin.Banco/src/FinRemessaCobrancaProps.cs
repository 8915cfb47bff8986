/*
 * Sets up the metadata of the FREMCOB table inside a DataSet that the caller has already built. It
 * sets the table's display label and key fields, then each column's caption, size, null and
 * required rules, defaults and editing control. All of the work runs in the constructor, so
 * creating an instance is what applies the settings to the DataSet passed in. Captions come from
 * the project's resource strings. Combo-box columns take their display and code lists from RMSEnum
 * over one enum type per column. The record audit columns are marked with CommitUpdate false.
 */
using System.Data;
using GARMEREL.Lib;
using GARMEREL.Fin.Lib;

namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// Define as características do DataSet da TFINREMESSACOBRANCA
    /// </summary>
    public class FinRemessaCobrancaProps : DataSetProperties
    {
        /// <summary>
        /// Metodo que atribui as caracteristicas ao DataSet
        /// </summary>
        /// <param name="dataSet">Nova instancia do DataSet</param>
        public FinRemessaCobrancaProps(DataSet dataSet)
        {
            // The table is looked up by name, so the DataSet must already contain a table called
            // FREMCOB. DataTableCollection's string indexer returns null when no table has that
            // name.
            DataTable table = dataSet.Tables["FREMCOB"];
            // The key is composite and is passed as one semicolon-separated string, here
            // CODCOLIGADA and IDREMCOB. Both key columns get rules below that keep them from being
            // left empty: CODCOLIGADA is Required and IDREMCOB disallows null.
            table.SetProps(TabProps.DisplayLabel, Properties.Resources.SFinCaptionRemessaCobranca,
            TabProps.KeyFields, "CODCOLIGADA;IDREMCOB");
            table.SetProps("CODCOLIGADA", ColProps.Caption, Properties.Resources.SFinCaptionCODCOLIGADAREM, ColProps.Size, -1,
               ColProps.DisplayLabel, Properties.Resources.SFinCaptionColigada, ColProps.Required, true);
            // IDREMCOB starts at 0 in new rows and rejects null. A row therefore always has some
            // identifier value before whatever assigns the real one.
            table.SetProps("IDREMCOB", ColProps.Caption, Properties.Resources.SFinCaptionIDREMCOB, ColProps.Size, -1,
               ColProps.DisplayLabel, Properties.Resources.SFinCaptionIdentificador, ColProps.DefaultValue, 0,
               ColProps.AllowNull, false);
            // Columns from here on mix two size forms: fixed lengths such as 3, 5, 6 or 40, and -1
            // as used by the key columns. Keep any change in step with the width the column
            // actually holds.
            table.SetProps("CODFILIAL", ColProps.Caption, Properties.Resources.SFinCaptionCODFILIAL, ColProps.Size, -1);
            table.SetProps("CODBANCO", ColProps.Caption, Properties.Resources.SFinCaptionNUMBANCO, ColProps.Size, 3);
            table.SetProps("NOME", ColProps.Caption, Properties.Resources.SFinCaptionNOMEBANCOREMPAG, ColProps.Size, 40);
            table.SetProps("VARIACAO", ColProps.Caption, Properties.Resources.SFinCaptionVARIACAO, ColProps.Size, 5);
            table.SetProps("CODRESPONSAB", ColProps.Caption, Properties.Resources.SFinCaptionCODRESPONSAB, ColProps.Size, 6);
            table.SetProps("AGENCIACOBR", ColProps.Caption, Properties.Resources.SFinCaptionAGENCIACOBR, ColProps.Size, 6);
            table.SetProps("DATALIMDESCONTO", ColProps.Caption, Properties.Resources.SFinCaptionDATALIMDESCONTO, ColProps.Size, -1);
            table.SetProps("HISTORICOOP1", ColProps.Caption, Properties.Resources.SFinCaptionHISTORICOOP1, ColProps.Size, 40);
            table.SetProps("HISTORICOOP2", ColProps.Caption, Properties.Resources.SFinCaptionHISTORICOOP2, ColProps.Size, 40);
            // ATIVO is configured in two calls, the control type first and then the remaining
            // properties. It defaults to 1, rejects null, is not ReadOnly, and has DisplayWidth 1
            // and Alignment 0.
            table.SetProps("ATIVO", ColProps.ControlType, ControlType.YesOrNoCheckBox);
            table.SetProps("ATIVO", ColProps.Caption, Properties.Resources.SFinCaptionATIVO, ColProps.Size, -1,
               ColProps.AllowNull, false, ColProps.DefaultValue, 1, ColProps.DisplayWidth, 1, ColProps.Alignment, 0, ColProps.ReadOnly, false);
            // CNAB240 follows the same two-call checkbox pattern as ATIVO but defaults to 0.
            // Unlike ATIVO, it sets no AllowNull rule.
            table.SetProps("CNAB240", ColProps.ControlType, ControlType.YesOrNoCheckBox);
            table.SetProps("CNAB240", ColProps.Caption, Properties.Resources.SFinCaptionCNAB240, ColProps.Size, -1,
               ColProps.DisplayWidth, 1, ColProps.Alignment, 0, ColProps.DefaultValue, 0);
            // Every combo-box column passes DescriptionList to CombineList and CodeList to
            // CodeList from the same RMSEnum type. This keeps the shown text and the stored code
            // aligned entry by entry, so switching a column's enum means changing both arguments
            // together.
            table.SetProps("FORMACADASTRAM", ColProps.Caption, Properties.Resources.SFinCaptionFORMACADASTRAM, ColProps.Size, -1,
               ColProps.ControlType, ControlType.ComboBox, ColProps.CombineList, RMSEnum<FinBancoFormaCadastramentoEnum>.DescriptionList,
               ColProps.CodeList, RMSEnum<FinBancoFormaCadastramentoEnum>.CodeList);
            table.SetProps("EMISSAOBOLETO", ColProps.Caption, Properties.Resources.SFinCaptionEMISSAOBOLETO, ColProps.Size, -1,
               ColProps.ControlType, ControlType.ComboBox, ColProps.CombineList, RMSEnum<FinBancoEmissaoBoletoEnum>.DescriptionList,
               ColProps.CodeList, RMSEnum<FinBancoEmissaoBoletoEnum>.CodeList);
            table.SetProps("DISTRIBBOLETO", ColProps.Caption, Properties.Resources.SFinCaptionDISTRIBBOLETO, ColProps.Size, -1,
               ColProps.ControlType, ControlType.ComboBox, ColProps.CombineList, RMSEnum<FinBancoDistribuicaoBoletoEnum>.DescriptionList,
               ColProps.CodeList, RMSEnum<FinBancoDistribuicaoBoletoEnum>.CodeList);
            table.SetProps("TIPOIMPRESSAO", ColProps.Caption, Properties.Resources.SFinCaptionTIPOIMPRESSAO, ColProps.Size, -1,
               ColProps.ControlType, ControlType.ComboBox, ColProps.CombineList, RMSEnum<FinBancoTipoImpressaoEnum>.DescriptionList,
               ColProps.CodeList, RMSEnum<FinBancoTipoImpressaoEnum>.CodeList);
            table.SetProps("CODPROTESTO", ColProps.Caption, Properties.Resources.SFinCaptionCODPROTESTO, ColProps.Size, -1,
               ColProps.ControlType, ControlType.ComboBox, ColProps.CombineList, RMSEnum<FinBancoCodigoProtestoEnum>.DescriptionList,
               ColProps.CodeList, RMSEnum<FinBancoCodigoProtestoEnum>.CodeList);
            // NUMDIASPROTESTO only gets a caption and size, with no control type or list. The same
            // holds for NUMDIASBXADEVOL below.
            table.SetProps("NUMDIASPROTESTO", ColProps.Caption, Properties.Resources.SFinCaptionNUMDIASPROTESTO, ColProps.Size, -1);
            table.SetProps("CODBXADEVOL", ColProps.Caption, Properties.Resources.SFinCaptionCODBXADEVOL, ColProps.Size, -1,
               ColProps.ControlType, ControlType.ComboBox, ColProps.CombineList, RMSEnum<FinBancoCodigoBaixaDevolucaoEnum>.DescriptionList,
               ColProps.CodeList, RMSEnum<FinBancoCodigoBaixaDevolucaoEnum>.CodeList);
            table.SetProps("NUMDIASBXADEVOL", ColProps.Caption, Properties.Resources.SFinCaptionNUMDIASBXADEVOL, ColProps.Size, -1);
            table.SetProps("NUMERODALINHA", ColProps.Caption, Properties.Resources.SFinCaptionNUMERODALINHA, ColProps.Size, -1,
               ColProps.ControlType, ControlType.ComboBox, ColProps.CombineList, RMSEnum<FinBancoNumeroLinhaEnum>.DescriptionList,
               ColProps.CodeList, RMSEnum<FinBancoNumeroLinhaEnum>.CodeList);
            table.SetProps("TIPODEFONTE", ColProps.Caption, Properties.Resources.SFinCaptionTIPODEFONTE, ColProps.Size, -1,
               ColProps.ControlType, ControlType.ComboBox, ColProps.CombineList, RMSEnum<FinBancoTipoFonteEnum>.DescriptionList,
               ColProps.CodeList, RMSEnum<FinBancoTipoFonteEnum>.CodeList);
            // MENSAGEM140 is given size 140. MENSAGEM3 through MENSAGEM9 each get 40, the same as
            // the two HISTORICOOP fields.
            table.SetProps("MENSAGEM140", ColProps.Caption, Properties.Resources.SFinCaptionMENSAGEM140, ColProps.Size, 140);
            table.SetProps("MENSAGEM3", ColProps.Caption, Properties.Resources.SFinCaptionMENSAGEM3, ColProps.Size, 40);
            table.SetProps("MENSAGEM4", ColProps.Caption, Properties.Resources.SFinCaptionMENSAGEM4, ColProps.Size, 40);
            table.SetProps("MENSAGEM5", ColProps.Caption, Properties.Resources.SFinCaptionMENSAGEM5, ColProps.Size, 40);
            table.SetProps("MENSAGEM6", ColProps.Caption, Properties.Resources.SFinCaptionMENSAGEM6, ColProps.Size, 40);
            table.SetProps("MENSAGEM7", ColProps.Caption, Properties.Resources.SFinCaptionMENSAGEM7, ColProps.Size, 40);
            table.SetProps("MENSAGEM8", ColProps.Caption, Properties.Resources.SFinCaptionMENSAGEM8, ColProps.Size, 40);
            table.SetProps("MENSAGEM9", ColProps.Caption, Properties.Resources.SFinCaptionMENSAGEM9, ColProps.Size, 40);
            // The four RECCREATED and RECMODIFIED columns get only CommitUpdate false, with no
            // caption or size. This keeps them out of the update commit as far as this property
            // controls it.
            table.SetProps("RECMODIFIEDON", ColProps.CommitUpdate, false);
            table.SetProps("RECMODIFIEDBY", ColProps.CommitUpdate, false);
            table.SetProps("RECCREATEDON", ColProps.CommitUpdate, false);
            table.SetProps("RECCREATEDBY", ColProps.CommitUpdate, false);
        }
    }
}
