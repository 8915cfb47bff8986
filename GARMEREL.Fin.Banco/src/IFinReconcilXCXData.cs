/*
 * WCF data-server contract whose one operation takes a field name, a date range, a DataSet and a
 * company code, and returns an object array.
 */
using GARMEREL.Lib;
using System;
using System.Data;
using System.ServiceModel;

namespace GARMEREL.Fin.Banco
{
    [ServiceContract(Namespace = Contract.Namespace)]
    public interface IFinReconcilXCXData : IRMSDataServer
    {
        [OperationContract]
        object[] GetFilterExtrato(string campo, DateTime dataIni, DateTime dataFim, DataSet dataSet, int CodColigada);
    }
}
