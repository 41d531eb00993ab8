/*
 * One production entry: machine id, date and parts name.
 */
namespace GalleVio.AzureDb
{
    public class ProductionVolume
    {
        public string McId { get; set; }
        public System.DateTime Date { get; set; }
        public string WorkPartsName { get; set; }
    }
}
