namespace GalleVio.ServiceArgses
{
    /// <summary> The outcome of an image AI alarm config's learning, which the learning job files. </summary>
    public class GetImageAiAlarmResultResult
    {
        public string ConfigId { get; set; }
        /// <summary> Why the setup failed. </summary>
        public ServiceErrorInfo Error { get; set; } = new ServiceErrorInfo();
    }
}
