/*
 * Attaches display metadata to the FRETORNOBANCARIO table of a given DataSet: a caption and key
 * field for the table, then for each column a caption, a size, and grid or visibility flags. All
 * the work happens in the constructor. The table must already be in the DataSet under that exact
 * name before an instance is built.
 */
using System.Data;
using GARMEREL.Fin.Banco.Properties;
using GARMEREL.Lib;

namespace GARMEREL.Fin.Banco
{
    public class FinRetornoBancarioProps : DataSetProperties
    {
        public FinRetornoBancarioProps(DataSet dataSet)
        {
            DataTable table = dataSet.Tables["FRETORNOBANCARIO"];

            // IDRETORNO is declared as the table's only key field, and it is also the first column
            // configured below.
            DataProps.SetProps(table,
                TabProps.Caption, Resources.SFinCaptionRetornoBancario,
                TabProps.KeyFields, "IDRETORNO");

            // The identifier gets a caption and a drag-and-drop parameter and reference, but it is
            // set not visible.
            DataProps.SetProps(table, "IDRETORNO",
                ColProps.Caption, Resources.SFinCaptionIDRETORNO,
                ColProps.Size, -1,
                ColProps.DnDParam, Resources.SFinCaptionIdentificador,
                ColProps.DnDRefrence, 0,
                ColProps.Visible, false);

            DataProps.SetProps(table, "TIPO",
                ColProps.Caption, Resources.SFinCaptionTIPO,
                ColProps.Size, -1);

            // NOMEARQUIVO uses the Coligada caption as its drag-and-drop parameter with
            // HelpPriority false, while CODCOLIGADA below uses the same parameter with
            // HelpPriority true.
            DataProps.SetProps(table, "NOMEARQUIVO",
                ColProps.Caption, Resources.SFinCaptionNOMEARQUIVO,
                ColProps.Size, 255,
                ColProps.DnDParam, Resources.SFinCaptionColigada,
                ColProps.HelpPriority, false);

            DataProps.SetProps(table, "DATA",
                ColProps.Caption, Resources.SFinCaptionDATA,
                ColProps.Size, -1);

            DataProps.SetProps(table, "CODCOLIGADA", 
                ColProps.Caption, Resources.SFinCaptionCODCOLIGADARET, 
                ColProps.Size, -1, 
                ColProps.DnDParam, Resources.SFinCaptionColigada,
                ColProps.HelpPriority, true);

            // Only some columns get a fixed size: CODFILIAL 3, CODCXA 10, NUMBANCO 3, NOMEARQUIVO
            // and HISTORICO 255, and the CAMPO columns 40. The rest use -1.
            DataProps.SetProps(table, "CODFILIAL",
                ColProps.Caption, Resources.SFinCaptionCODFILIAL,
                ColProps.Size, 3);

            DataProps.SetProps(table, "CODEVENTO",
                ColProps.Caption, Resources.SFinCaptionCODEVENTO,
                ColProps.Size, -1);

            DataProps.SetProps(table, "CODCOLCXA",
                ColProps.Caption, Resources.SFinCaptionCODCOLCXA,
                ColProps.Size, -1);

            DataProps.SetProps(table, "CODCXA",
                ColProps.Caption, Resources.SFinCaptionCODCXA,
                ColProps.Size, 10);

            DataProps.SetProps(table, "NUMBANCO",
                ColProps.Caption, Resources.SFinCaptionNUMBANCO,
                ColProps.Size, 3);

            // CODUSUARIO gets no caption, only ShowInGrid false, so it is left out of the grid.
            DataProps.SetProps(table, "CODUSUARIO",
                ColProps.ShowInGrid, false);

            DataProps.SetProps(table, "HISTORICO",
                ColProps.Caption, Resources.SFinCaptionHISTORICO,
                ColProps.Size, 255);

            DataProps.SetProps(table, "CODBAIXA",
                ColProps.Caption, Resources.SFinCaptionCODBAIXA,
                ColProps.Size, -1);

            // These flag columns set only a size and no caption.
            DataProps.SetProps(table, "GERAUMEXTRATO",
                ColProps.Size, -1);

            DataProps.SetProps(table, "CONTABILIZARPOSBX",
                ColProps.Size, -1);

            DataProps.SetProps(table, "EXIBIRCONT",
                ColProps.Size, -1);

            DataProps.SetProps(table, "CAMPOCOMPLEMENTAR",
                ColProps.Size, 40);

            DataProps.SetProps(table, "CAMPODIFMAIOR",
                ColProps.Caption, Resources.SFinCaptionCAMPODIFMAIOR,
                ColProps.Size, 40);

            DataProps.SetProps(table, "CAMPODIFMENOR",
                ColProps.Caption, Resources.SFinCaptionCAMPODIFMENOR,
                ColProps.Size, 40);

            // UTILIZACXALANCAMENTO uses Visible false, as IDRETORNO does, rather than the
            // ShowInGrid false used for CODUSUARIO and the audit columns.
            DataProps.SetProps(table, "UTILIZACXALANCAMENTO",
                ColProps.Visible, false);

            // Each of the four record audit columns, for created and modified date and user, is
            // kept out of the grid.
            DataProps.SetProps(table, "RECMODIFIEDON",
                ColProps.ShowInGrid, false);

            DataProps.SetProps(table, "RECMODIFIEDBY",
                ColProps.ShowInGrid, false);

            DataProps.SetProps(table, "RECCREATEDON",
                ColProps.ShowInGrid, false);

            DataProps.SetProps(table, "RECCREATEDBY",
                ColProps.ShowInGrid, false);
        }
    }
}
