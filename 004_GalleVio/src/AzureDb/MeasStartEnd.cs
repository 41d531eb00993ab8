/*
 * Pairs a machine id with a start date and carries nothing else.
 */
namespace GalleVio.AzureDb
{
    public class MeasStartEnd
    {
        public string McId { get; set; }
        public System.DateTime StartDate { get; set; }
    }
}
