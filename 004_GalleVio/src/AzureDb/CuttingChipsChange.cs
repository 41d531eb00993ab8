/*
 * Pairs a machine id with the date of a cutting chips change.
 */
namespace GalleVio.AzureDb
{
    public class CuttingChipsChange
    {
        public string McId { get; set; }
        public System.DateTime Date { get; set; }
    }
}
