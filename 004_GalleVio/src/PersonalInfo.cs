using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class PersonalInfo
    {
        public string UserMailAddress { get; set; }
    }
}
