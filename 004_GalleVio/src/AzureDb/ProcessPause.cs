/*
 * A pause entry: machine id, start time and pause factor text.
 */
namespace GalleVio.AzureDb
{
    public class ProcessPause
    {
        public string McId { get; set; }
        public System.DateTime StartDate { get; set; }
        public string PauseFactor { get; set; }
    }
}
