/*
 * Lists the machine ids whose WelderAbnormalPreDet configs are asked for.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetWelderAbnormalPreDetConfigsArgs
    {
        public List<string> McIds { get; set; } = new List<string>();
    }
}
