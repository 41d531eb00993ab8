/*
 * Holds one drawable segment of a cut path: a run of samples that share one operation type, tool
 * number and program span. The samples are stored as parallel per-axis lists, and TsIndexs points
 * back to each point's time-series sample. CutPathValues fills all seven lists together, one entry
 * per point, so the same index refers to the same point in each list.
 */
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.ToolRelated;

namespace Ralvero.VALVARIO.KMLib.CutResults.CutPaths
{
    public class CutPathValue
    {
        /// <summary>
        /// Starts as an empty segment with Unknown operation and an invalid tool number;
        /// CutPathValues overwrites these values and the span when it opens a segment.
        /// </summary>
        public CutPathValue()
        {
            PrgSpan       = new PrgSpan();
            OperationType = OperationType.Unknown;
            ToolNo        = Tool.InvalidNo;
            Xs            = new List<float>();
            Ys            = new List<float>();
            Zs            = new List<float>();
            Bs            = new List<float>();
            As            = new List<float>();
            Cs            = new List<float>();
            TsIndexs      = new List<int>();
        }

        /// <summary>
        /// Eje A
        /// </summary>
        public List<float> As { get; }

        /// <summary>
        /// Eje B
        /// </summary>
        public List<float> Bs { get; }

        /// <summary>
        /// Eje C
        /// </summary>
        public List<float> Cs { get; }

        public OperationType OperationType { get; set; }
        public PrgSpan PrgSpan { get; set; }
        public int ToolNo { get; set; }

        /// <summary>
        /// Eje X
        /// </summary>
        public List<float> Xs { get; }

        /// <summary>
        /// Eje Y
        /// </summary>
        public List<float> Ys { get; }

        /// <summary>
        /// Eje Z
        /// </summary>
        public List<float> Zs { get; }

        public List<int> TsIndexs { get; }

        /// <summary>
        /// Returns the segment's own list for X to C; any other axis type gets a new empty list
        /// that is not kept.
        /// </summary>
        public List<float> this[McAxisType type]
        {
            get
            {
                switch (type)
                {
                    case McAxisType.X:
                        return Xs;

                    case McAxisType.Y:
                        return Ys;

                    case McAxisType.Z:
                        return Zs;

                    case McAxisType.B:
                        return Bs;

                    case McAxisType.A:
                        return As;

                    case McAxisType.C:
                        return Cs;

                    default:
                        return new List<float>();
                }
            }
        }

        /// <summary>
        /// Builds one rounded A, B, C angle per point except the first and last, and returns an
        /// empty list for two or fewer points. For example, five points give angles for indexes 1,
        /// 2 and 3.
        /// </summary>
        public List<AngleAxisValue> GetAngles()
        {
            var idxs = Bs.Indexes().ToList();

            if (idxs.Count <= 2)
            {
                return new List<AngleAxisValue>();
            }

            idxs = idxs.Skip(1).Take(idxs.Count - 2).ToList();

            return idxs.ToList(
                               i =>
                               {
                                   var a = As.ValueOrDefault(i, 0).Round(0).ToInt();

                                   var b = Bs.ToList().ValueOrDefault(i, 0).Round(0).ToInt();

                                   var c = Cs.ValueOrDefault(i, 0).Round(0).ToInt();

                                   return new AngleAxisValue(a, b, c);
                               });
        }
    }
}
