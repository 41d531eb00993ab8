namespace GalleVio
{
    /// <summary>A PC's request for authentication, filed with the server until an admin hands out its token.</summary>
    public class PcAuthenticationRequestInfo : IPersonalInfo
    {
        public string PcKey { get; set; }
        public string MsgToAdmin { get; set; }
        public string Place { get; set; }
        public string Department { get; set; }
        public string Group { get; set; }
        public string PersonalName { get; set; }
        public string UserMailAdress { get; set; }

        string IPersonalInfo.UserMailAddress { get => UserMailAdress; set => UserMailAdress = value; }
    }
}
