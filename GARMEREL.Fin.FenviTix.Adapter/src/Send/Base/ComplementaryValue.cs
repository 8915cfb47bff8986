/*
 * One complementary value given by internal id and informed amount.
 */
namespace GARMEREL.Fin.FenviTix.Adapter.Send.Base
{
    public class ComplementaryValue
    {
        public string ComplementaryValueInternalId { get; set; }
        public decimal InformedValue { get; set; }
    }
}
