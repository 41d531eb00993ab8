/*
 * Record of an alarm on a machine: its start date, alarm number and content.
 */
namespace GalleVio.AzureDb
{
    public class Alarm
    {
        public string McId { get; set; }
        public System.DateTime StartDate { get; set; }
        public string AlarmNo { get; set; }
        public string AlarmContent { get; set; }
    }
}
