namespace GalleVio.ServiceArgses
{
    public class GetImageAiAlarmResultResult
    {
        /// <summary>Why the learning set-up failed.</summary>
        public ServiceError Error { get; set; } = new ServiceError();
    }
}
