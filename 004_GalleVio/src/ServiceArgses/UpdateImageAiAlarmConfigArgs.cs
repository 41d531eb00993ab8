/*
 * Carries the image AI alarm settings to be stored. The list starts empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class UpdateImageAiAlarmConfigArgs
    {
        public List<SqlServerModel.ImageAiAlarmConfig> Configs { get; set; } = new List<SqlServerModel.ImageAiAlarmConfig>();
    }
}
