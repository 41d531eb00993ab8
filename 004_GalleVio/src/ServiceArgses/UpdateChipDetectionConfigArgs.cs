/*
 * Carries the chip detection settings to be stored. The list starts empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class UpdateChipDetectionConfigArgs
    {
        public List<SqlServerModel.ChipDetectionConfig> Configs { get; set; } = new List<SqlServerModel.ChipDetectionConfig>();
    }
}
