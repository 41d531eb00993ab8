namespace GalleVio.ServiceArgses
{
    /// <summary>An error the service reports with a result.</summary>
    public class ServiceError
    {
        public string FullMessage { get; set; } = "";
    }
}
