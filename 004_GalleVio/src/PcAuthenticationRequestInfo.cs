using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class PcAuthenticationRequestInfo
    {
        public string PcKey { get; set; }
        public string UserMailAdress { get; set; }
        public string MsgToAdmin { get; set; }
        public string Place { get; set; }
        public string Department { get; set; }
        public string Group { get; set; }
        public string PersonalName { get; set; }
    }
}
