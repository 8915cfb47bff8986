/*
 * Empty ReturnContent model for version 2 FINANCINGTRADING responses. Every element it serializes
 * comes from EAIReturnContentWithListModelBase.
 */
using GARMEREL.Eai.FenviTix.Adapter;
using GARMEREL.Eai.FenviTix.IService;
using GARMEREL.Eai.FenviTix.Lib;
using System;
using System.Xml.Serialization;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.Acordo
{
    [MessageContentTypeAttr("FINANCINGTRADING", 2, MessageTypeEnum.eResponse)]
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(ElementName = "ReturnContent", IsNullable = false)]
    [System.ComponentModel.DesignerCategory("code")]
    public class Request_Model_V2_ReturnContent : EAIReturnContentWithListModelBase
    {
    }
}
