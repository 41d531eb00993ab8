using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.KMLib;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Work;

namespace Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs.CreateChipFrags
{
    /// <summary>One axis word of the span's block: where it moves to and how it was written.</summary>
    public class TargetAxisInfo
    {
        public McAxisType AxisType { get; set; }
        public float EndPt { get; set; }
        /// <summary>The word's text after the address, as written (a number or #var).</summary>
        public string EndStr { get; set; } = "";
        /// <summary>The block the word stands in.</summary>
        public string TargetRow { get; set; } = "";
        /// <summary>The MC variable the end point is given by, or "".</summary>
        public string ValueMcVar { get; set; } = "";
    }

    /// <summary>
    /// The axes the span's block moves (X, Y, Z in that order) read from the program's variable
    /// values; values without a decimal point are scaled by the machine's minimum unit.
    /// </summary>
    public class TargetAxis
    {
        private static readonly McAxisType[] MoveAxes = { McAxisType.X, McAxisType.Y, McAxisType.Z };

        private readonly Dictionary<McAxisType, TargetAxisInfo> infos = new Dictionary<McAxisType, TargetAxisInfo>();

        public TargetAxis(PrgSpan span, ICutResult cutResult, double minCoeff)
        {
            var code = cutResult.PrgCodes[cutResult.TargetPathNo][span.PrgName];
            var row = code[span.BlockNo];
            var vars = code.VariableValues.ValueOrDefault(span.BlockNo) ?? new List<McPrgBlockVariableInfo>();
            foreach (var axis in MoveAxes)
            {
                var info = vars.FirstOrDefault(x => x.VariableChar == axis.ToString()[0]);
                if (info == null) continue;
                infos[axis] = new TargetAxisInfo
                {
                    AxisType = axis,
                    EndPt = (float)info.GetValue(minCoeff),
                    EndStr = info.ValueStr,
                    TargetRow = row,
                    ValueMcVar = info.ValueIsMcVar ? info.ValueStr : "",
                };
            }
            if (infos.Count == 0) Program.ThrowException("No axis word in block " + span.BlockNo + " of " + span.PrgName);
        }

        public List<McAxisType> AxisList => infos.Keys.OrderBy(x => x).ToList();

        public TargetAxisInfo GetAxisInfo(McAxisType axis) => infos[axis];

        /// <summary>The axis the vibration is written for: Z where the block moves Z, else the first.</summary>
        public TargetAxisInfo One => infos.ValueOrDefault(McAxisType.Z) ?? infos[AxisList.First()];
    }
}
