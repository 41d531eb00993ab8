namespace GalleVio
{
    /// <summary> What the server tells of the login. </summary>
    public class LoginInfo
    {
        public bool IsMaster { get; set; }
        /// <summary> Whether the login comes from the server's own network. </summary>
        public bool IsInternalConnection { get; set; }
    }
}
