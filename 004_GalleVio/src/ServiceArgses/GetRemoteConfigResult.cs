using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetRemoteConfigResult
    {
        public string RemoteMcId { get; set; }
    }
}
