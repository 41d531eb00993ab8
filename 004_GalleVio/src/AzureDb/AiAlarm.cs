/*
 * Record of an AI alarm: machine, start date and learning result name.
 */
namespace GalleVio.AzureDb
{
    public class AiAlarm
    {
        public string McId { get; set; }
        public System.DateTime StartDate { get; set; }
        public string LearningResultName { get; set; }
    }
}
