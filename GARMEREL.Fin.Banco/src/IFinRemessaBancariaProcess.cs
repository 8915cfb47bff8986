/*
 * Plain interface without WCF attributes, exposing one boolean validation method.
 */
using GARMEREL.Lib;
using System.ServiceModel;

namespace GARMEREL.Fin.Banco
{
    public interface IFinRemessaBancariaProcess
    {
        bool ValidateDataProcess();
    }
}
