/*
 * This part of the remote config result holds the remote machine id.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public partial class GetRemoteConfigResult
    {
        public string RemoteMcId { get; set; }
    }
}
