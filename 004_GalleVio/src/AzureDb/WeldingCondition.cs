/*
 * A welding condition record: its machine ID and its start date.
 */
namespace GalleVio.AzureDb
{
    public class WeldingCondition
    {
        public string McId { get; set; }
        public System.DateTime StartDate { get; set; }
    }
}
