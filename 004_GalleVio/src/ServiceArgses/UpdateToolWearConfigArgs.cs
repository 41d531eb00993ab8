/*
 * Carries the tool wear settings to be stored. The list starts empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class UpdateToolWearConfigArgs
    {
        public List<SqlServerModel.ToolWearConfig> Configs { get; set; } = new List<SqlServerModel.ToolWearConfig>();
    }
}
