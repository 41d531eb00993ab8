namespace GalleVio.ServiceArgses
{
    /// <summary>An error the server reports with a result.</summary>
    public class ServiceErrorInfo
    {
        /// <summary>The whole text of the error, as it is shown to the user.</summary>
        public string FullMessage { get; set; } = "";
    }
}
