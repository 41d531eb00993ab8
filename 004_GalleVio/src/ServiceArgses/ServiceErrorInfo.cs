namespace GalleVio.ServiceArgses
{
    /// <summary> An error the server reports in a result. </summary>
    public class ServiceErrorInfo
    {
        /// <summary> The message with its details, as shown to the user. </summary>
        public string FullMessage { get; set; } = "";
    }
}
