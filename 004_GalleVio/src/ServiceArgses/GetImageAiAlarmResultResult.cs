namespace GalleVio.ServiceArgses
{
    public class GetImageAiAlarmResultResult
    {
        /// <summary>Why the AI alarm's learning failed (set when its setup failed).</summary>
        public ServiceErrorInfo Error { get; set; } = new ServiceErrorInfo();
    }
}
