/*
 * A stop entry holding only a machine id and a start time.
 */
namespace GalleVio.AzureDb
{
    public class ProcessStop
    {
        public string McId { get; set; }
        public System.DateTime StartDate { get; set; }
    }
}
