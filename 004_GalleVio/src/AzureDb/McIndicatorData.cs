/*
 * One indicator entry: a machine id, a date and an indicator name.
 */
namespace GalleVio.AzureDb
{
    public class McIndicatorData
    {
        public string McId { get; set; }
        public System.DateTime Date { get; set; }
        public string IndicatorName { get; set; }
    }
}
