/*
 * Interest, discount and fine are decimals, while abatement and expenses are held as strings.
 */
namespace GARMEREL.Fin.FenviTix.Adapter.Send.Base
{
    public class OtherValuesType
    {
        public decimal InterestValue { get; set; }
        public decimal DiscountValue { get; set; }
        public string AbatementValue { get; set; }
        public string ExpensesValue { get; set; }
        public decimal FineValue { get; set; }
    }
}
