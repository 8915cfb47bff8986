/*
 * Apportionment list of a document, where each entry gives a cost center by internal id and code
 * with its value.
 */
using System.Collections.Generic;

namespace GARMEREL.Fin.FenviTix.Adapter.Send.Base
{
    public class ApportionmentDistribution : List<Apportionment> { }

    public class Apportionment
    {
        public string CostCenterInternalId { get; set; }
        public string CostCenterCode { get; set; }
        public decimal Value { get; set; }
    }
}
