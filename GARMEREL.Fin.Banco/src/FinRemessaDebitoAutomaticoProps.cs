/*
 * Sets display and editing metadata on the FREMDEBAUT table of a given DataSet as the object is
 * built. It sets the table-level options first, then makes one SetProps call per column, each with
 * an object array of alternating property keys and values.
 */
using GARMEREL.Lib;

namespace GARMEREL.Fin.Banco
{
	public class FinRemessaDebitoAutomaticoProps : DataSetProperties
	{
		public FinRemessaDebitoAutomaticoProps(System.Data.DataSet dataSet)
		{
			// The dataset must already contain a table with this exact name, because a lookup by
			// name returns null when no table matches.
			System.Data.DataTable tab = dataSet.Tables["FREMDEBAUT"];
			// IdentityGroupBy gets CODCOLIGADA and IDREMDEBAUT as a single semicolon-separated
			// string.
			DataProps.SetProps(tab, new object[] { TabProps.AllowAddNew, Properties.Resources.SFinCaptionRemessaDebitoAutomatico, TabProps.IdentityGroupBy, "CODCOLIGADA;IDREMDEBAUT"});

			DataProps.SetProps(tab, "CODCOLIGADA", new object[] { ColProps.AllowEdit, Properties.Resources.SFinCaptionCODCOLIGADA, ColProps.Required, 3, ColProps.Readonly, false, ColProps.Visible, false, ColProps.Identity, false});
			// Order 0 here and Order 1 on ATIVO put the ID column ahead of ATIVO.
			DataProps.SetProps(tab, "IDREMDEBAUT", new object[] { ColProps.AllowEdit, "ID", ColProps.Readonly, false, ColProps.Order, 0});
			DataProps.SetProps(tab, "NUMBANCO", new object[] { ColProps.AllowEdit, Properties.Resources.SFinCaptionNUMBANCO, ColProps.Readonly, false, ColProps.Required, 3, ColProps.NewRow, false});
			DataProps.SetProps(tab, "NOME", new object[] { ColProps.AllowEdit, Properties.Resources.SFinCaptionNOMEBANCOREMPAG, ColProps.Required, 40});
			DataProps.SetProps(tab, "CODFILIAL", new object[] { ColProps.AllowEdit, Properties.Resources.SFinCaptionCODFILIAL, ColProps.Readonly, false});
			DataProps.SetProps(tab, "ATIVO", new object[] { ColProps.AllowEdit, Properties.Resources.SFinCaptionATIVO, ColProps.ControlType, ControlType.CheckBox, ColProps.DefaultValue, 1, ColProps.DisplayMember, 0, ColProps.Order, 1});
			// The four REC columns stay in the table but are marked not visible.
			DataProps.SetProps(tab, "RECMODIFIEDON",new object[]{ColProps.Visible,false});
			DataProps.SetProps(tab, "RECMODIFIEDBY",new object[]{ColProps.Visible,false});
			DataProps.SetProps(tab, "RECCREATEDON",new object[]{ColProps.Visible,false});
			DataProps.SetProps(tab, "RECCREATEDBY",new object[]{ColProps.Visible,false});
		}
	}
}
