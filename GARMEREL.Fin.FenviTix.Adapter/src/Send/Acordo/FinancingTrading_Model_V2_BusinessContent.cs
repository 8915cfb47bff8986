/*
 * Holds the XML BusinessContent of version 2 complete FINANCINGTRADING messages, tied to that
 * transaction through MessageContentTypeAttr. It carries the trading's company, branch, date, id
 * and history text. It also holds the list of discharges and the list of new receivable documents,
 * both built from the shared Send.Base types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using GARMEREL.Fin.FenviTix.Adapter.Send.Base;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.Acordo
{
    [MessageContentTypeAttr("FINANCINGTRADING", 2, MessageTypeEnum.eComplete)]
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(ElementName = "BusinessContent", IsNullable = false)]
    [DesignerCategory("code")]
    public class FinancingTrading_Model_V2_BusinessContent : EAIBusinessContentModelBase
    {
        /// <summary>
        /// Both lists start empty rather than null, so callers and serialization can add to them
        /// right after construction.
        /// </summary>
        public FinancingTrading_Model_V2_BusinessContent()
        {
            this.ListOfDischarge = new List<Discharge>();
            this.ListOfNewDocuments = new List<ReceivableDocument>();
        }

        public int CompanyId { get; set; }
        public string InternalId { get; set; }
        public string CompanyInternalId { get; set; }
        public int BranchId { get; set; }
        public DateTime TradingDate { get; set; }
        public int TradingId { get; set; }
        public string HistoryText { get; set; }
        public List<Discharge> ListOfDischarge { get; set; }
        public List<ReceivableDocument> ListOfNewDocuments { get; set; }
    }
}
