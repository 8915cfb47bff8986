/*
 * Sets up how the FBANCOLAYOUTONLINE table of the given DataSet is shown and edited. It sets a
 * table caption and a suggested column order, then captions, hints, length limits and a bank
 * lookup for the layout columns. The record audit columns are hidden. All of the work happens in
 * the constructor, which reads the table by name from the DataSet it receives.
 */
using System.Data;
using GARMEREL.Lib;
using GARMEREL.Fin.Banco;
using GARMEREL.Fin.Banco.Properties;

namespace GARMEREL.Fin.Banco
{
    public class FinLayoutRegistroOnlineProps : DataSetProperties
    {
        public FinLayoutRegistroOnlineProps(DataSet dataSet)
        {
            //
            // FBANCOLAYOUTONLINE
            //
            DataTable dtFBANCOLAYOUTONLINE = dataSet.Tables["FBANCOLAYOUTONLINE"];
            // The suggested column sequence is a semicolon-separated list, so NUMBANCO comes
            // before CAMPO.
            dtFBANCOLAYOUTONLINE.SetProps(TabProps.Caption, Resources.SFinCaptionLayoutRegistroOnline,
                TabProps.SugestiveColSequence, "NUMBANCO;CAMPO");

            // NUMBANCO allows up to 3 characters. Its lookup runs against FinBancoAction keyed by
            // NUMBANCO, shows NOMEREDUZIDO and copies NUMBANCO back into the row. The lookup SQL
            // column list is also semicolon-separated.
            dtFBANCOLAYOUTONLINE.SetProps("NUMBANCO", 
                ColProps.Caption, Resources.SFinCaptionNUMBANCO,  
                ColProps.Hint, Resources.SFinCaptionNUMBANCO,
                ColProps.MaxChars, 3,
                ColProps.HighlightColumn, false,
                ColProps.HighlightKeyColumn, false,
                ColProps.ReadOnly, false,
                ColProps.ControlType, ControlType.Text,
                ColProps.LookupTable, "FinBancoAction",
                ColProps.LookupKeys, "NUMBANCO",
                ColProps.LookupShowCols, "NOMEREDUZIDO",
                ColProps.LookupResultCols, "NUMBANCO",
                ColProps.LookupSqlSentence, "NUMBANCO;NOMEREDUZIDO;MASCCONTA");
            
            // CAMPO and DESCRICAO both accept up to 80 characters.
            dtFBANCOLAYOUTONLINE.SetProps("CAMPO", 
                ColProps.Caption,	Resources.SFinCaptionCAMPO,
                ColProps.Hint, Resources.SFinCaptionCAMPO,
                ColProps.HighlightColumn, false,
                ColProps.HighlightKeyColumn, false,
                ColProps.MaxChars, 80);
            
            dtFBANCOLAYOUTONLINE.SetProps("DESCRICAO", 
                ColProps.Caption,	Resources.SFinCaptionDESCRICAO,
                ColProps.Hint, Resources.SFinCaptionDESCRICAO,
                ColProps.HighlightColumn, false,
                ColProps.MaxChars, 80);

            // The four audit columns stay in the table but are hidden from display.
            dtFBANCOLAYOUTONLINE.SetProps("RECMODIFIEDON",
                ColProps.Visible,false);

            dtFBANCOLAYOUTONLINE.SetProps("RECMODIFIEDBY",
                ColProps.Visible,false);

            dtFBANCOLAYOUTONLINE.SetProps("RECCREATEDON",
                ColProps.Visible,false);

            dtFBANCOLAYOUTONLINE.SetProps("RECCREATEDBY",
                ColProps.Visible,false);
        }
    }
}
