namespace GalleVio
{
    /// <summary>Who is logged in to the service and from where.</summary>
    public class LoginInfo
    {
        public bool IsMaster { get; set; }
        public bool IsInternalConnection { get; set; }
    }
}
