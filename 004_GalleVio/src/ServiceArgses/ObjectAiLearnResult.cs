using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class ObjectAiLearnResult
    {
        public SqlServerModel.ObjectAiLearnState State { get; set; }
        public string ProjectId { get; set; }
        public string LearnId { get; set; }
        /// <summary>Epochs learnt so far (of LearnCond.EpochNum).</summary>
        public int EpochProgress { get; set; }
        public DateTime CompleteDate { get; set; }
        public SqlServerModel.ObjectAiLearnCondition LearnCond { get; set; }
    }
}
