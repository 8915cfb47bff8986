/*
 * Attaches presentation and editing metadata to the FConta table of a DataSet so that a form can
 * be generated from it. The constructor looks the table up by its name constant. It then calls
 * DataProps.SetProps once for the table and once per column, each time with an object array of
 * property keys, each followed by its value. Two columns are wired to lookups of banks and
 * agencies, several are marked read-only and hidden, and the four record audit columns only get
 * IsColAutomatic set to false. FinContaPropsBR runs this constructor first and then adds its own
 * column settings.
 */
using System.Data;
using GARMEREL.Lib;
using GARMEREL.Fin.Lib;
using GARMEREL.Fin.Banco.Properties;

namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// Holds no state of its own; all of its work is the side effect its constructor has on the
    /// DataTable found in the DataSet passed in. The base class is built with its parameterless
    /// constructor, so the DataSet itself is never handed to DataSetProperties. NUMBANCO,
    /// NUMAGENCIA, NROCONTA and CODCOLIGADA are set editable. DIGCONTA is the only column here
    /// flagged as a key field.
    /// </summary>
    public class FinContaProps : DataSetProperties
    {
        /// <summary>
        /// Expects dataSet to hold a table named by DSFinConta.FConta.Name; the DataTableCollection
        /// indexer returns null when no such table exists, and that null is passed on to every
        /// SetProps call. The table-level array requests form auto-generation, supplies the window
        /// title, and marks the table hierarchical together with the NROCONTA column name. NUMBANCO
        /// and NUMAGENCIA use AutoComplete lookups. The bank lookup keys on the single NUMBANCO
        /// column, and its filter list joins three bank column names with semicolons. The agency
        /// lookup uses a composite key written as NUMBANCO;NUMAGENCIA.
        /// </summary>
        public FinContaProps(DataSet dataSet) :
            base()
        {
            // a seguir pegamos o DataTable e setamos suas propriedades

            //--------------------------------------------------------------------------------
            DataTable table = dataSet.Tables[DSFinConta.FConta.Name];

            // propriedades de DataTable

            DataProps.SetProps(table, // este segundo parametro é o caption que será
                // utilizado quando o form for gerado
                new object[] { TabProps.ActFormAutoGenerate,
                    // Título da Janela
                    Resources.SFinCaptionFConta,
                    TabProps.Hierarchical,
                    DSFinConta.FConta.NROCONTA
                });

            // coluna de FConta

            //--------------------------------------------------------------------------------
            DataProps.SetProps(table,
                DSFinConta.FConta.CODCOLIGADA,
                 new object[] { ColProps.Caption,
                     Resources.SFinCaptionCODCOLIGADA,
                     ColProps.DataType, -1,
                     ColProps.ReadOnly, false,
                     ColProps.KeyField, false,
                     ColProps.ControlText, Properties.Resources.SFinCaptionControlCODCOLIGADA,
                     ColProps.Visible, false
                 }
                );

            // coluna de FConta

            //--------------------------------------------------------------------------------
            DataProps.SetProps(table,
                DSFinConta.FConta.NUMBANCO,
                 new object[] { ColProps.Caption,
                     Resources.SFinCaptionNUMBANCO,
                     ColProps.DataType, 3,
                     ColProps.ReadOnly, false,
                     ColProps.KeyField, false,
                     ColProps.ControlType, ControlType.AutoComplete,
                     ColProps.ReferenceRelationName, "FinBancoAction",
                     ColProps.ReferenceKeyFields, DSFinConta.FBanco.NUMBANCO,
                     ColProps.ReferenceDescFields, DSFinConta.FBanco.NOMEREDUZIDO,
                     ColProps.ReferenceRefFields, DSFinConta.FBanco.NUMBANCO,
                     ColProps.ReferenceFilters, DSFinConta.FBanco.NUMBANCO + ";" + DSFinConta.FBanco.NOMEREDUZIDO + ";" + DSFinConta.FBanco.MASCCONTA
                 }
                );

            //--------------------------------------------------------------------------------
            DataProps.SetProps(table,
                DSFinConta.FConta.NUMAGENCIA,
                 new object[] { ColProps.Caption,
                     Resources.SFinCaptionNUMAGENCIA,
                     ColProps.DataType, 6,
                     ColProps.ReadOnly, false,
                     ColProps.KeyField, false,
                     ColProps.ControlType, ControlType.AutoComplete,
                     ColProps.ReferenceRelationName, "FinAgenciaAction",
                     ColProps.ReferenceKeyFields, DSFinConta.FAgencia.NUMBANCO + ";" + DSFinConta.FAgencia.NUMAGENCIA,
                     ColProps.ReferenceDescFields, DSFinConta.FAgencia.NOME,
                     ColProps.ReferenceRefFields, DSFinConta.FAgencia.NUMBANCO + ";" + DSFinConta.FAgencia.NUMAGENCIA,
                     ColProps.ReferenceFilters, DSFinConta.FAgencia.NOME
                 }
                );

            //--------------------------------------------------------------------------------
            DataProps.SetProps(table,
                DSFinConta.FConta.NROCONTA,
                 new object[] { 
                     ColProps.Caption,
                     Resources.SFinCaptionNROCONTA,
                     ColProps.DataType, 15,
                     ColProps.ReadOnly, false,
                     ColProps.KeyField, false
                 }
                );


            //--------------------------------------------------------------------------------
            DataProps.SetProps(table,
                DSFinConta.FConta.CONVENIO,
                 new object[] { ColProps.Caption,
                     Resources.SFinCaptionCONVENIO,
                     ColProps.DataType, 20,
                     ColProps.ReadOnly, true,
                     ColProps.Visible, false
                 }
                );

            //--------------------------------------------------------------------------------
            DataProps.SetProps(table,
                DSFinConta.FConta.CEDENTE,
                 new object[] { ColProps.Caption,
                     Resources.SFinCaptionCEDENTE,
                     ColProps.DataType, 50,
                     ColProps.ReadOnly, true,
                     ColProps.Visible, false
                 }
                );

            //--------------------------------------------------------------------------------
            DataProps.SetProps(table,
                DSFinConta.FConta.CODCOLCFO,
                 new object[] { ColProps.Caption,
                     Resources.SFinCaptionCODCOLCFO,
                     ColProps.DataType, -1,
                     ColProps.ReadOnly, true,
                     ColProps.Visible, false,
                     ColProps.KeyField, false,
                     ColProps.Connection, false,
                     ColProps.IsColAutomatic, false,
                     ColProps.Visible, false
                 }
                );

            //--------------------------------------------------------------------------------
            DataProps.SetProps(table,
                DSFinConta.FConta.CODCFO,
                 new object[] { ColProps.Caption,
                     Resources.SFinCaptionCODCFO,
                     ColProps.DataType, 25,
                     ColProps.ReadOnly, true,
                     ColProps.Visible, false,
                     ColProps.KeyField, false,
                     ColProps.Connection, false,
                     ColProps.IsColAutomatic, false,
                     ColProps.Visible, false
                 }
                );

            //--------------------------------------------------------------------------------
            DataProps.SetProps(table,
                DSFinConta.FConta.DIGCONTA,
                 new object[] { ColProps.Caption,
                     Resources.SFinCaptionDIGCONTA,
                     ColProps.DataType, 2,
                     ColProps.ReadOnly, true,
                     ColProps.KeyField, true,
                     ColProps.ControlText, Properties.Resources.SFinControlDigitoVerificador,
                     ColProps.Visible, false
                 }
                );

            //--------------------------------------------------------------------------------
            DataProps.SetProps(table,
                DSFinConta.FConta.DIGAGENCIACONTA,
                 new object[] { ColProps.ControlText, Resources.SFinCaptionDigitoAgenciaConta,
                     ColProps.Caption, Resources.SFinCaptionDigitoAgenciaConta,
                     ColProps.DataType, 2,
                     ColProps.IsColAutomatic, false
                 }
                );

            //--------------------------------------------------------------------------------
            DataProps.SetProps(table,
                DSFinConta.FConta.DIGCONVENIO,
                 new object[] { ColProps.Caption,
                     Resources.SFinCaptionDigitoConvenio,
                     ColProps.DataType, 2,
                     ColProps.ReadOnly, true,
                     ColProps.ControlText, Properties.Resources.SFinControlDigitoVerificador,
                     ColProps.Visible, false
                 }
                );

            //--------------------------------------------------------------------------------
            DataProps.SetProps(table,
                DSFinConta.FConta.NROOFICIALCONTA,
                 new object[] { ColProps.Caption,
                     Resources.SFinCaptionNROOFICIALCONTA,
                     ColProps.DataType, 15,
                     ColProps.ReadOnly, true,
                     ColProps.Visible, false,
                     ColProps.KeyField, false,
                     ColProps.Connection, false,
                     ColProps.IsColAutomatic, false,
                     ColProps.Visible, false
                 }
                );

            //--------------------------------------------------------------------------------
            DataProps.SetProps(table,
                DSFinConta.FConta.CODCEDENTE,
                 new object[] { ColProps.Caption,
                     Resources.SFinCaptionCODCEDENTE,
                     ColProps.DataType, 20,
                     ColProps.ReadOnly, true,
                     ColProps.Visible, false
                 }
                );

            //--------------------------------------------------------------------------------
            DataProps.SetProps(table,
                DSFinConta.FConta.DIGCEDENTE,
                 new object[] { ColProps.Caption,
                     Resources.SFinCaptionDIGCEDENTE,
                     ColProps.DataType, 2,
                     ColProps.ReadOnly, true,
                     ColProps.ControlText, Properties.Resources.SFinControlDigitoVerificador,
                     ColProps.Visible, false
                 }
                );
            //--------------------------------------------------------------------------------
            DataProps.SetProps(table,
                DSFinConta.FConta.RECMODIFIEDON,
                 new object[] { ColProps.IsColAutomatic, false }
               );

            // RECMODIFIEDBY, like RECMODIFIEDON above and the two creation columns below, receives
            // only the single pair IsColAutomatic, false, with no caption, data type or
            // visibility. FinContaPropsBR passes the same pair again for all four columns after
            // this constructor returns. A change to these settings should therefore be made in
            // both places.
            DataProps.SetProps(table,
                 DSFinConta.FConta.RECMODIFIEDBY,
                  new object[] { ColProps.IsColAutomatic, false }
                );

            // RECCREATEDON gets the same treatment; the four audit columns are the only ones in
            // this constructor whose arrays carry IsColAutomatic and nothing else.
            DataProps.SetProps(table,
                DSFinConta.FConta.RECCREATEDON,
                 new object[] { ColProps.IsColAutomatic, false }
               );

            // RECCREATEDBY is the last setting applied. Each SetProps call names its own column,
            // so a new column needs its own call and its own key-value array rather than an edit
            // to an existing one.
            DataProps.SetProps(table,
                 DSFinConta.FConta.RECCREATEDBY,
                  new object[] { ColProps.IsColAutomatic, false }
                );
        }
    }
}
