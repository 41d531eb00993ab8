/*
 * Pairs a machine id with its work id schedule.
 */
namespace GalleVio.ServiceArgses
{
    public class GetWorkIdScheduleResult
    {
        public string McId { get; set; }
        public WorkIdSchedule Schedule { get; set; }
    }
}
