using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class ObjectAiLearnResult
    {
        public SqlServerModel.ObjectAiLearnState State { get; set; }
        public string ProjectId { get; set; }
        /// <summary> The run's id (each start of learning gives a new one). </summary>
        public string LearnId { get; set; }
        /// <summary> Epochs done of LearnCond.EpochNum. </summary>
        public int EpochProgress { get; set; }
        public DateTime CompleteDate { get; set; }
        public SqlServerModel.ObjectAiLearnCondition LearnCond { get; set; }
    }
}
