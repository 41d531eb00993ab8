using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class MeasStartEndSearchCondition : SearchConditionBase
    {
        public MeasStartEndSearchCondition() : this(MessageType.MeasStartEnd) { }

        /// <summary>A search of the records of type (measurement start/end, or the machines' power on/off kept alike).</summary>
        public MeasStartEndSearchCondition(MessageType type)
        {
            MessageType = type;
        }

        public MessageType MessageType { get; set; }
        public bool PcNameFilterEnabled { get; set; }
        public List<string> SelectedPcNameList { get; set; } = new List<string>();
    }
}
