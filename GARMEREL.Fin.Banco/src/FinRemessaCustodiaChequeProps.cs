/*
 * Applies display and editing metadata to the FREMCUSTCH table of a supplied DataSet: the table
 * caption, a composite primary key, localized column captions, read-only and mandatory flags, a
 * check-box control and default values. All of this happens in the constructor through
 * DataProps.SetProps calls, so the table must already be in the DataSet when the object is
 * created.
 */
using System.Data;
using GARMEREL.Lib;
using GARMEREL.Fin.Banco.Properties;

namespace GARMEREL.Fin.Banco
{
    public class FinRemessaCustodiaChequeProps : DataSetProperties
    {
        #region Construtor

        public FinRemessaCustodiaChequeProps(DataSet dataSet)
            : base()
        {
            DataTable tab;

            tab = dataSet.Tables["FREMCUSTCH"]; 
            // The key columns are passed as one semicolon-separated string, so each row is keyed
            // by the pair of company code and remittance identifier.
            DataProps.SetProps(tab, TabProps.Caption, Resources.SFinCaptionRemessaCustodiaDeCheque, TabProps.PrimaryKeyCols, "CODCOLIGADA;IDREMCUSTCH");

            DataProps.SetProps(tab, "CODCOLIGADA", ColProps.Caption, Resources.SFinCaptionCODCOLIGADA, ColProps.Width, -1, ColProps.CaptionDescLook, Resources.SFinCaptionColigada, ColProps.ReadOnly, false, ColProps.Mandatory, true);
            DataProps.SetProps(tab, "IDREMCUSTCH", ColProps.Caption, Resources.SFinCaptionIdentificador, ColProps.Width, -1, ColProps.CaptionDescLook, Resources.SFinCaptionIdentificador, ColProps.ReadOnly, false, ColProps.DefaultValue, 0);
            DataProps.SetProps(tab, "NUMBANCO", ColProps.Caption, Resources.SFinCaptionNUMBANCO, ColProps.Width, -1, ColProps.ReadOnly, false);
            DataProps.SetProps(tab, "CODAGENCIA", ColProps.Caption, Resources.SFinCaptionCODAGENCIA, ColProps.Width, -1, ColProps.ReadOnly, false);
            DataProps.SetProps(tab, "CODCOLCONTA", ColProps.Caption, Resources.SFinCaptionCODCOLCONTA, ColProps.Width, -1);
            DataProps.SetProps(tab, "NROCONTA", ColProps.Caption, Resources.SFinCaptionNROCONTA, ColProps.Width, -1, ColProps.ReadOnly, false);
            DataProps.SetProps(tab, "IDCONVENIO", ColProps.Caption, Resources.SFinCaptionCONVENIO, ColProps.Width, -1, ColProps.ReadOnly, false);
            // IDCONVENIO uses the same caption but stays editable, while this code column is
            // read-only.
            DataProps.SetProps(tab, "CODCONVENIO", ColProps.Caption, Resources.SFinCaptionCONVENIO, ColProps.Width, -1, ColProps.ReadOnly, true);
            // The check box stores 1 when ticked and 0 when cleared, and new rows default to 1, so
            // they start ticked.
            DataProps.SetProps(tab, "ATIVO", ColProps.Caption, Resources.SFinCaptionATIVO, ColProps.Width, -1, ColProps.ControlType, ControlType.CheckBox, ColProps.ControlTrue, 1, ColProps.ControlFalse, 0, ColProps.DefaultValue, 1);
            // These audit columns stay in the table but are hidden from the user interface.
            DataProps.SetProps(tab, "RECMODIFIEDON", ColProps.UseInUI, false);
            DataProps.SetProps(tab, "RECMODIFIEDBY", ColProps.UseInUI, false);
            DataProps.SetProps(tab, "RECCREATEDON", ColProps.UseInUI, false);
			DataProps.SetProps(tab, "RECCREATEDBY", ColProps.UseInUI, false);
        }

        #endregion
    }

}
