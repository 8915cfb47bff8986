/*
 * Opens a FinEducacionalFacade, returns its educational DataSet for one company and entry id, and
 * disposes the facade afterwards.
 */
using GARMEREL.Fin.Facade;
using GARMEREL.Lib.Server;
using System.Data;

namespace GARMEREL.Fin.FenviTix.Adapter.Send
{
   internal class FinLanFenviTixUtils : RMSObject
   {
      public DataSet RetornaDadosEducacionalProtheus(int codColigada, int idLan)
      {
         using(FinEducacionalFacade facade = CreateFacade<FinEducacionalFacade>())
         {
            return facade.RetornaDadosEducacionalProtheus(codColigada, idLan);
         }
      }
   }
}
