/*
 * Extends the FConta column metadata from FinContaProps with settings for TIPO, TIPOCONTA,
 * TIPOCOB, CGCCEDENTE, CARTEIRA and TIPOCARTEIRA. After the base constructor has configured the
 * shared columns, this constructor fetches the same table again and makes its own SetProps calls.
 * It fills two drop-down columns from enum description and code lists and repeats the
 * IsColAutomatic setting for the four audit columns. Any exception raised in its body is written
 * to the trace output instead of propagating.
 */
using System.Data;
using GARMEREL.Lib;
using GARMEREL.Fin.Lib;
using GARMEREL.Fin.Banco.Properties;
using System.Diagnostics;
using System;


namespace GARMEREL.Fin.Banco
{
    /// <summary>
    /// Adds no members; it differs from FinContaProps only by the column settings its constructor
    /// applies once base(dataSet) has run.
    /// </summary>
    public class FinContaPropsBR : FinContaProps
    {
        /// <summary>
        /// Exceptions from the base constructor are not covered by the try block below, because
        /// base(dataSet) completes before this body starts, so a failure inside FinContaProps still
        /// reaches the caller.
        /// </summary>
        public FinContaPropsBR(System.Data.DataSet dataSet) :
            base(dataSet)
        {
            // If any call in this block throws, the calls after it are skipped. The object is
            // still constructed with only the settings applied up to that point, so a partly
            // configured table can result.
            try
            {
                // a seguir pegamos o DataTable e setamos suas propriedades

                //--------------------------------------------------------------------------------
                DataTable table = dataSet.Tables[DSFinConta.FConta.Name];

                // a seguir setamos as propriedades que serão

                // colocadas nas colunas correspondentes

                // As propriedades são do tipo KEY=VALUE, onde Key é o tipo da prop e value o valor
                //--------------------------------------------------------------------------------

                DataProps.SetProps(table,
                    DSFinConta.FConta.TIPO,
                     new object[] { ColProps.ControlType, ControlType.DropDown
                     }
                    );

                // TIPO is configured in two calls. The drop-down control type comes from the call
                // above, and this one supplies the caption, the read-only and hidden flags, and
                // the combo lists. ComboItems and CodeItems both come from RMSEnum over the same
                // enum type.
                DataProps.SetProps(table,
                    DSFinConta.FConta.TIPO,
                     new object[] { ColProps.Caption,
                         Resources.SFinCaptionTIPO,
                         ColProps.DataType, -1,
                         ColProps.ReadOnly, true,
                         ColProps.ComboItems,
                         RMSEnum<FinBancoTipoContaEnum>.DescriptionList,
                         ColProps.CodeItems,
                         RMSEnum<FinBancoTipoContaEnum>.CodeList,
                         ColProps.Visible, false
                     }
                    );

                //--------------------------------------------------------------------------------
                DataProps.SetProps(table,
                    DSFinConta.FConta.TIPOCONTA,
                     new object[] { 
                         ColProps.Caption, Resources.SFinCaptionTIPOCONTA,
                         ColProps.DataType, 2,
                         ColProps.ReadOnly, true
                     }
                    );

                //--------------------------------------------------------------------------------
                DataProps.SetProps(table,
                       DSFinConta.FConta.TIPOCOB,
                     new object[] { ColProps.ControlType, ControlType.DropDown
                     }
                    );

                // TIPOCOB follows the same two-call pattern as TIPO, with its drop-down lists
                // built from FinBancoTipoCobrancaEnum instead.
                DataProps.SetProps(table,
                        DSFinConta.FConta.TIPOCOB,
                        new object[] { ColProps.Caption,
                            Resources.SFinCaptionTIPOCOB,
                            ColProps.DataType, -1,
                            ColProps.ReadOnly, true,
                            ColProps.ComboItems,
                            RMSEnum<FinBancoTipoCobrancaEnum>.DescriptionList,
                            ColProps.CodeItems,
                            RMSEnum<FinBancoTipoCobrancaEnum>.CodeList,
                            ColProps.Visible, false
                        }
                       );

                //--------------------------------------------------------------------------------
                DataProps.SetProps(table,
                        DSFinConta.FConta.CGCCEDENTE,
                    new object[] { ColProps.Caption, Resources.SFinCaptionCGCCEDENTE,
                        ColProps.DataType, 20,
                        ColProps.ReadOnly, true
                    }
                   );

                //--------------------------------------------------------------------------------
                DataProps.SetProps(table,
                    DSFinConta.FConta.CARTEIRA,
                         new object[] { ColProps.Caption,
                                  Resources.SFinCaptionCARTEIRA,
                              ColProps.DataType, 3,
                              ColProps.ReadOnly, true
                    }
                   );

                //--------------------------------------------------------------------------------
                DataProps.SetProps(table,
                        DSFinConta.FConta.TIPOCARTEIRA,
                             new object[] { ColProps.Caption,
                                     Resources.SFinCaptionTIPOCARTEIRA,
                                 ColProps.DataType, 5,
                                 ColProps.ReadOnly, true
                    }
                   );

                //--------------------------------------------------------------------------------
                DataProps.SetProps(table,
                    DSFinConta.FConta.RECMODIFIEDON,
                     new object[] { ColProps.IsColAutomatic, false }
                   );

                // These audit-column calls pass the same IsColAutomatic, false pair that
                // FinContaProps already set for the same four columns.
                DataProps.SetProps(table,
                     DSFinConta.FConta.RECMODIFIEDBY,
                      new object[] { ColProps.IsColAutomatic, false }
                    );

                DataProps.SetProps(table,
                    DSFinConta.FConta.RECCREATEDON,
                     new object[] { ColProps.IsColAutomatic, false }
                   );

                DataProps.SetProps(table,
                     DSFinConta.FConta.RECCREATEDBY,
                      new object[] { ColProps.IsColAutomatic, false }
                    );

            }
            catch (Exception ex)
            {
                // The logged text is the resource prefix followed by ex.Message alone; the
                // exception type and stack trace are not written, and the exception goes no
                // further than this handler.
                Trace.WriteLine(Resources.SFinErronoTipado + ex.Message);
            }

        }
    }
}
