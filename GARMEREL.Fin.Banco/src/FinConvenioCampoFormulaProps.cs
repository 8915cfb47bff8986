/*
 * Sets display metadata on the FCONVENIOCAMPOFORMULA table of a given DataSet: the table caption
 * and a composite primary key, then each column's caption, visibility, default value and read-only
 * flag, and non-null rules for the audit columns. All the work happens in the constructor, so the
 * table must already be in the DataSet when the object is built.
 */
using GARMEREL.Fin.Banco.Properties;
using GARMEREL.Lib;
using System.Data;

namespace GARMEREL.Fin.Banco
{
	/// <summary>
	/// Define as propriedades da DataTable do Report das configuraçőes das Formulas dos Campos Online das telas de Pagar e Receber
	/// </summary>
	public class FinConvenioCampoFormulaProps : DataSetProperties
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dataSet">DataSet que ira receber as propriedades</param>
		public FinConvenioCampoFormulaProps(DataSet dataSet) : base()
		{
			// The table is looked up by name, and every later SetProps call works on this one
			// reference.
			DataTable _table = dataSet.Tables["FCONVENIOCAMPOFORMULA"];

			// The key is CODIGO and NUMBANCO together, passed as one semicolon-separated string.
			_table.SetProps(DataProps.tpCaption, Resources.SFinCaptionFConvenioCampoFormula, 
						DataProps.tpPrimaryKey, "CODIGO;NUMBANCO");

			#region Campos escondidos

			_table.SetProps("CODCOLIGADA", DataProps.cpVisible, false, DataProps.cpCaption, Resources.SFinCaptionCODCOLIGADA, DataProps.cpReadOnly, false);
			_table.SetProps("IDCONVENIO", DataProps.cpVisible, false, DataProps.cpCaption, Resources.SFinCaptionIDCONVENIO, DataProps.cpReadOnly, false);

			#endregion

			_table.SetProps("CAMPO", DataProps.cpCaption, Resources.SFinCaptionCampoOnline, DataProps.cpDefaultValue, 80, DataProps.cpReadOnly, false);
			_table.SetProps("CODIGO", DataProps.cpCaption, Resources.SFinCaptionCodFormula, DataProps.cpDefaultValue, 50, DataProps.cpReadOnly, true);

			_table.SetProps("NUMBANCO", DataProps.cpCaption, Resources.SFinCaptionGBANCO, DataProps.cpDefaultValue, 3, DataProps.cpReadOnly, false);


			_table.SetProps("APLICACAO", DataProps.cpVisible, false, DataProps.cpDefaultValue, 1, DataProps.cpReadOnly, true);
			_table.SetProps("VALORFIXO", DataProps.cpCaption, Resources.SFinCaptionValorFixo, DataProps.cpDefaultValue, 100, DataProps.cpReadOnly, true);

			#region Campos de Sistema

			// The four creation and modification columns are marked as not accepting null.
			_table.SetProps("RECMODIFIEDON", DataProps.cpAllowNull, false);
			_table.SetProps("RECMODIFIEDBY", DataProps.cpAllowNull, false);

			_table.SetProps("RECCREATEDON", DataProps.cpAllowNull, false);
			_table.SetProps("RECCREATEDBY", DataProps.cpAllowNull, false);

			#endregion
		}
	}
}
