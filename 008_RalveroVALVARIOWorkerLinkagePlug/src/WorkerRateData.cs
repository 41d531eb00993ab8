/*
 * Holds one day's hours with and without worker linkage, filled by
 * WorkerLinkDataSeq.CreateDailyWorkerRateData.
 */
namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
    class WorkerRateData
    {
        public double ExistHour
        {
            get;
            set;
        }

        public double NonExistHour
        {
            get;
            set;
        }
    }
}
