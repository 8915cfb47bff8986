/*
 * Shared base for the financial receive adapters. It supplies the assembly they load from, a
 * default company and branch sharing check, and a helper that fills empty identifier columns from
 * the message header. The helper acts only for version 1.000 routes and changes only blank
 * INTERNALID or COMPANYINTERNALID cells.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Lib;
using System.Data;
using System.Reflection;

namespace GARMEREL.Fin.FenviTix.Adapter.Receive
{
    public abstract class FinEAIAdapterReceiveBase : EAIAdapterDataServerBase
    {
        /// <summary>
        /// Assembly.GetExecutingAssembly returns the assembly that holds this code, which is the
        /// adapter assembly itself.
        /// </summary>
        protected override Assembly GetAssembly()
        {
            return Assembly.GetExecutingAssembly();
        }

        /// <summary>
        /// Never rejects a message, since Validated is always true. When company and branch are not
        /// both Shared, it attaches a message from the resources as a warning text.
        /// </summary>
        public override EAIValidatedSharedModeResult ValidateLevelCompanyBranch(EAIValidatedSharedModeParams parms, EAIValidatedSharedModeResult result, SharingModeEnum sharedModeEmpresa, SharingModeEnum sharedModeFilial)
        {
            result.Validated = true;
            if (!(sharedModeEmpresa == SharingModeEnum.Shared && sharedModeFilial == SharingModeEnum.Shared))
            {
                result.ValidationMessage = Resources.SFinValidEAI2Compartilhamento;
            }
            return result;
        }

        /// <summary>
        /// Has no effect unless the current route version is exactly "1.000". For every table and
        /// row, it fills only cells that are empty or whitespace. A blank COMPANYINTERNALID becomes
        /// "CompanyId|BranchId", for example "10|01".
        /// </summary>
        protected void TratarColumnsXslt(ref EAIPrepareDataServerResult parms)
        {
            if (AdapterContext.ContextItem.CurrentRoute.Version.Equals("1.000"))
            {
                foreach (DataTable table in parms.DataSet.Tables)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        if (table.Columns.Contains("COMPANYINTERNALID"))
                        {
                            if (string.IsNullOrWhiteSpace(RMSConvert.ToString(row["COMPANYINTERNALID"])))
                            {
                                row["COMPANYINTERNALID"] = string.Format("{0}|{1}", AdapterContext.ContextItem.FenviTixItem.MessageInformation.CompanyId, AdapterContext.ContextItem.FenviTixItem.MessageInformation.BranchId);
                            }
                        }

                        // A blank INTERNALID is taken first from the message header's InternalId.
                        // Failing that, it comes from the first business identification. When
                        // neither exists, the cell is left blank.
                        if (table.Columns.Contains("INTERNALID"))
                        {
                            if (string.IsNullOrWhiteSpace(RMSConvert.ToString(row["INTERNALID"])))
                            {
                                if (!string.IsNullOrWhiteSpace(AdapterContext.ContextItem.FenviTixItem.MessageInformation.InternalId))
                                {
                                    row["INTERNALID"] = string.Format("{0}", AdapterContext.ContextItem.FenviTixItem.MessageInformation.InternalId);
                                }
                                else
                                {
                                    if (AdapterContext.ContextItem.FenviTixItem.BusinessMessage.BusinessEvent.Identifications.Count > 0)
                                    {
                                        row["INTERNALID"] = string.Format("{0}", AdapterContext.ContextItem.FenviTixItem.BusinessMessage.BusinessEvent.Identifications[0].Value);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
