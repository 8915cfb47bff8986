/*
 * Sets display and validation metadata on the GAGENCIA table of a given DataSet: a table caption
 * and key, then for each column a caption, maximum length, required flag and, for some columns, a
 * control type. All the work happens in the constructor, which looks up the table once and hands
 * it to DataProps.SetProps with alternating property and value arguments. NUMBANCO and ESTADO are
 * RTValue columns linked to named actions. TIPOAGENCIA is an RTList filled from
 * FinBancoTipoAgenciaEnum, and the four REC columns are only hidden.
 */
using System.Data;
using GARMEREL.Fin.Lib;
using GARMEREL.Lib;

namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// Define as propriedades do DataSet.
    /// </summary>
    public class FinAgenciaProps : DataSetProperties
    {
        /// <summary>
        /// Método construtor.
        /// </summary>
        /// <param name="dataSet">DataSet.</param>
        public FinAgenciaProps(DataSet dataSet)
        {
            // The table is looked up by name once and reused in every call below, so the DataSet
            // passed in must already contain a table named GAGENCIA.
            DataTable dataTable = dataSet.Tables["GAGENCIA"];
            // Table-level settings: the key is one semicolon-separated string naming three
            // columns, NUMBANCO, NUMAGENCIA and NOME, which are configured individually below.
            DataProps.SetProps(dataTable,
                                TabProps.TabCaption, Properties.Resources.SFinCaptionGAgencia,
                                TabProps.Key, "NUMBANCO;NUMAGENCIA;NOME");

            // NUMBANCO is required, limited to 3 characters and shown as an RTValue control bound
            // to FinBancoAction. NUMBANCO is passed as the action parameter, NOMEREDUZIDO is named
            // as the result field and NUMBANCO as the result column. Three detail fields are
            // listed, including MASCCONTA.
            DataProps.SetProps(dataTable, "NUMBANCO",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionNUMBANCO,
                                ColProps.MaxLength, 3,
                                ColProps.NotNull, true,
                                ColProps.ControlType, ControlType.RTValue,
                                ColProps.RTAction, "FinBancoAction",
                                ColProps.RTActParmsDet, "NUMBANCO",
                                ColProps.RTActResultFld, "NOMEREDUZIDO",
                                ColProps.RTActResultCol, "NUMBANCO",
                                ColProps.RTActResultDet, "NUMBANCO;NOMEREDUZIDO;MASCCONTA");

            // NUMAGENCIA is part of the key NUMBANCO;NUMAGENCIA;NOME and is required; NOME, also
            // in the key, is not required.
            DataProps.SetProps(dataTable, "NUMAGENCIA",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionNUMAGENCIAGAGENCIA,
                                ColProps.MaxLength, 6,
                                ColProps.NotNull, true,
                                ColProps.ReadOnly, false);

            // DIGAG is configured separately from NUMAGENCIA, with its own 2-character limit, and
            // is not part of the table key.
            DataProps.SetProps(dataTable, "DIGAG",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionDIGAG,
                                ColProps.MaxLength, 2,
                                ColProps.NotNull, true);

            DataProps.SetProps(dataTable, "NOME",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionNOME,
                                ColProps.MaxLength, 60,
                                ColProps.NotNull, false);

            // PRACA and CODCOMPENSACAO follow the same pattern of caption, length limit and
            // required flag, with no control type set.
            DataProps.SetProps(dataTable, "PRACA",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionPRACA,
                                ColProps.MaxLength, 32,
                                ColProps.NotNull, true);
            
            DataProps.SetProps(dataTable, "CODCOMPENSACAO",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionCODCOMPENSACAO,
                                ColProps.MaxLength, 3,
                                ColProps.NotNull, true);

            // The address columns from RUA through CIDADE are all marked required, each with its
            // own length limit, for example 100 for RUA and 9 for CEP.
            DataProps.SetProps(dataTable, "RUA",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionRUA,
                                ColProps.MaxLength, 100,
                                ColProps.NotNull, true);

            DataProps.SetProps(dataTable, "NUMERO",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionNUMERO,
                                ColProps.MaxLength, 8,
                                ColProps.NotNull, true);

            DataProps.SetProps(dataTable, "COMPLEMENTO",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionCOMPLEMENTO,
                                ColProps.MaxLength, 60,
                                ColProps.NotNull, true);

            DataProps.SetProps(dataTable, "BAIRRO",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionBAIRRO,
                                ColProps.MaxLength, 30,
                                ColProps.NotNull, true);

            DataProps.SetProps(dataTable, "CEP",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionCEP,
                                ColProps.MaxLength, 9,
                                ColProps.NotNull, true);

            DataProps.SetProps(dataTable, "CIDADE",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionCIDADE,
                                ColProps.MaxLength, 32,
                                ColProps.NotNull, true);

            // ESTADO is the second RTValue column, limited to 2 characters and bound to
            // FisEtdAction. The column value is passed as the parameter, CODETD is named as the
            // result column and NOME as both the result field and the detail.
            DataProps.SetProps(dataTable, "ESTADO",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionESTADO,
                                ColProps.MaxLength, 2,
                                ColProps.NotNull, true,
                                ColProps.ControlType, ControlType.RTValue,
                                ColProps.RTAction, "FisEtdAction",
                                ColProps.RTActParmsDet, "ESTADO",
                                ColProps.RTActResultFld, "NOME",
                                ColProps.RTActResultCol, "CODETD",
                                ColProps.RTActResultDet, "NOME");

            // PAIS and TELEFONE are plain required text columns limited to 16 and 15 characters.
            DataProps.SetProps(dataTable, "PAIS",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionPAIS,
                                ColProps.MaxLength, 16,
                                ColProps.NotNull, true);

            DataProps.SetProps(dataTable, "TELEFONE",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionTELEFONE,
                                ColProps.MaxLength, 15,
                                ColProps.NotNull, true);

            // TIPOAGENCIA is the only RTList column. Its displayed descriptions and its codes both
            // come from RMSEnum over the same enum type, FinBancoTipoAgenciaEnum. It is also the
            // only column given a MaxLength of -1.
            DataProps.SetProps(dataTable, "TIPOAGENCIA",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionTIPOAGENCIA,
                                ColProps.MaxLength, -1,
                                ColProps.NotNull, true,
                                ColProps.ControlType, ControlType.RTList,
                                ColProps.ListValues, RMSEnum<FinBancoTipoAgenciaEnum>.DescriptionList,
                                ColProps.ListCodes, RMSEnum<FinBancoTipoAgenciaEnum>.CodeList);

            // INFORMACOESADICIONAIS has the largest length limit in the table, 255, and is
            // required like the other descriptive columns.
            DataProps.SetProps(dataTable, "INFORMACOESADICIONAIS",
                                ColProps.ColCaption, Properties.Resources.SFinCaptionINFORMACOESADICIONAIS,
                                ColProps.MaxLength, 255,
                                ColProps.NotNull, true);

            // The four REC columns receive only Visible set to false. No caption, length or
            // required flag is set for them here.
            DataProps.SetProps(dataTable, "RECMODIFIEDON",
                                ColProps.Visible, false);

            DataProps.SetProps(dataTable, "RECMODIFIEDBY",
                                ColProps.Visible, false);

            DataProps.SetProps(dataTable, "RECCREATEDON",
                                ColProps.Visible, false);

            DataProps.SetProps(dataTable, "RECCREATEDBY",
                                ColProps.Visible, false);
        }
    }
}
