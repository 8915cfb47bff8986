/*
 * Send adapter for ACCOUNTPAYABLEDOCUMENTREPLACE, built on Lancamento_Send_Base with FLAN as its
 * table. It adds one de-para entry keyed ACCOUNTPAYABLEDOCUMENTREPLACE... under the
 * ACCOUNTPAYABLEDOCUMENT name for the FRELLAN table, which links an entry to its origin entry. It
 * renames one internal-id entry in the response before the base completes the de-para. Message
 * preparation and the de-para database update go straight to the base.
 */
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Fin.FenviTix.Adapter.Properties;
using GARMEREL.Fin.FenviTix.Adapter.Send.Base;
using GARMEREL.Lib;
using System;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.Lancamento.LancamentoAPagar
{
    [AdapterAttr("ACCOUNTPAYABLEDOCUMENTREPLACE", "1.000")]
    public class AccountPayableDocumentReplace_Send_1000 : Lancamento_Send_Base
    {
        protected override void DoInitializeAdapter()
        {
            this.AdapterName = "ACCOUNTPAYABLEDOCUMENTREPLACE";
            this.TableName = "FLAN";
            base.DoInitializeAdapter();
        }

        /// <summary>
        /// The payable caption is used as the description of the de-para entry built below.
        /// </summary>
        protected override string GetDescriptioTipoLancto()
        {
            return Resources.sFinCaptionTitulosAPagar;
        }

        protected override Eai.FenviTix.Adapter.AdapterWebServiceBase.XsltParms DoGetXsltParms()
        {
            return Eai.FenviTix.Adapter.AdapterWebServiceBase.XsltParms
                .CreateXsltParms<AccountReceivableDocument_Send_2000>("Transformacao.Send.LancamentoAPagar.AccountPayableDocumentReplace_Send_1000.xslt");
        }

        protected override Eai.FenviTix.Adapter.ListInfoTableDePara DoGetInfoTableDePara()
        {
            Eai.FenviTix.Adapter.ListInfoTableDePara listInfoTableDePara = base.DoGetInfoTableDePara();
            // The entry is created with FLAN and then its TableName is replaced with FRELLAN. So
            // the mapping reads the relation table while keeping the ACCOUNTPAYABLEDOCUMENT
            // adapter name.
            Eai.FenviTix.Adapter.InfoTableDePara accountPayableDocumentReplace = new Eai.FenviTix.Adapter.InfoTableDePara(this.TableName, "ACCOUNTPAYABLEDOCUMENT");
            accountPayableDocumentReplace.TableName = "FRELLAN";
            accountPayableDocumentReplace.DescriptionName = this.GetDescriptioTipoLancto();
            // InternalId comes from CODCOLIGADA|IDLAN of FLAN and is resolved through
            // CODCOLIGADA|IDLANORIGIN. It is neither mandatory nor checked, so a missing origin
            // mapping does not block the send.
            accountPayableDocumentReplace.ColumnsName.Add(new Eai.FenviTix.Adapter.InfoColumnDePara("InternalId", "CODCOLIGADA|IDLAN", "FLAN")
            {
                ColumnCaptionCode = "IdLan",
                FieldsForeignKey = "CODCOLIGADA|IDLANORIGIN",
                ForeignKeyDePara = true,
                ColumnCaption = Resources.sFinColumnCaptionLacamento,
                InternalIdForeignKeyObrigatorio = false,
                ConsistirForeignKeyDePara = false
            });
            listInfoTableDePara.Add(accountPayableDocumentReplace);
            return listInfoTableDePara;
        }

        protected override EAIPrepareMessageResult DoPrepareMessage(EAIPrepareMessageParam parms)
        {
            return base.DoPrepareMessage(parms);
        }

        /// <summary>
        /// Runs over every returned internal id before base processing, so the base sees the
        /// renamed entries.
        /// </summary>
        protected override EAICompleteDeParaResponseSendResult DoCompleteDeParaResponse(EAICompleteDeParaResponseSendParams parms)
        {
            foreach (var item in parms.InternalIdList)
            {
                // string.Equals here is ordinal and case-sensitive, so only the exact name
                // OriginalAccountPayableDocumentInternalId is renamed to
                // ACCOUNTPAYABLEDOCUMENTREPLACEInternalId.
                if (string.Equals(item.Name, "OriginalAccountPayableDocumentInternalId"))
                {
                    item.Name = "ACCOUNTPAYABLEDOCUMENTREPLACEInternalId";
                }
            }
            return base.DoCompleteDeParaResponse(parms);
        }

        protected override void DoUpdateDBDePara(EAIUpdateDBDeParaSendParams parms)
        {
            base.DoUpdateDBDePara(parms);
        }
    }
}
