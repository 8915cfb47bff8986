/*
 * Extra text fields of a receivable document, all kept as strings.
 */
namespace GARMEREL.Fin.FenviTix.Adapter.Send.Base
{
    public class OtherType
    {
        public string AcademicRecord { get; set; }
        public string AcademicPeriod { get; set; }
        public string AppliedMatrix { get; set; }
        public string ItemInternalId { get; set; }
        public string Class { get; set; }
    }
}
