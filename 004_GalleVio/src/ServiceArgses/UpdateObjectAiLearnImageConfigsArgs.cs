/*
 * Carries the object AI learning image settings to be stored. The list starts empty rather than
 * null.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class UpdateObjectAiLearnImageConfigsArgs
    {
        public List<SqlServerModel.ObjectAiLearnImageConfig> Configs { get; set; } = new List<SqlServerModel.ObjectAiLearnImageConfig>();
    }
}
