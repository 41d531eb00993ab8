/*
 * Settings holder for IACenterDetectTask, kept in the ini through one IniFlow. The flow lists
 * every property with its default, so reading and writing share the same keys. It has a gate tag,
 * a base centre and search size, binarisation settings shaped like IABinaryTask's, morphology
 * sizes, retry settings, radius limits, a roundness minimum and an image switch. UsedTaskKeys
 * gathers the source image's keys and those of every tag that names a key, so IAConfig.Check can
 * verify that they exist.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// Settings of the search for a round mark around each base centre (see IACenterDetectTask).
    /// </summary>
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class IACenterDetectTaskConfig : IATaskConfigBase
    {
        public string SrcImgKey { get; set; }
        public IABoolTag CanDetect { get; set; }
        public IAIntTag BaseCenterX { get; set; }
        public IAIntTag BaseCenterY { get; set; }
        /// <summary>side of the square searched around the base centre</summary>
        public IAIntTag Size { get; set; }
        public int RetryCount { get; set; }
        public IAIntTag BinaryThreshold { get; set; }
        public IAIntTag BinaryThreshold2 { get; set; }
        public IAThresholdType BinaryThresholdType { get; set; }
        public int OpenSize { get; set; }
        public int DilateSize { get; set; }
        public int RetryIncrementDilateSize { get; set; }
        public IAIntTag MinRadius { get; set; }
        public IAIntTag MaxRadius { get; set; }
        public double RoundnessThresholdMin { get; set; }
        public bool CanCreateImg { get; set; }

        /// <summary>
        /// A new flow is built for each read or write and bound to this instance. Its Add calls
        /// define which keys are read and written and the default for each missing key; a missing
        /// Size, for example, gives 100.
        /// </summary>
        private IniFlow<IACenterDetectTaskConfig> CreateFlow()
        {
            var flow = new IniFlow<IACenterDetectTaskConfig>(this);
            flow.Add(x => x.SrcImgKey, "");
            flow.Add(x => x.CanDetect, new IABoolTag(true));
            flow.Add(x => x.BaseCenterX, new IAIntTag(0));
            flow.Add(x => x.BaseCenterY, new IAIntTag(0));
            flow.Add(x => x.Size, new IAIntTag(100));
            flow.Add(x => x.RetryCount, 0);
            flow.Add(x => x.BinaryThreshold, new IAIntTag(128));
            flow.Add(x => x.BinaryThreshold2, new IAIntTag(255));
            flow.Add(x => x.BinaryThresholdType, IAThresholdType.Binary);
            flow.Add(x => x.OpenSize, 3);
            flow.Add(x => x.DilateSize, 3);
            flow.Add(x => x.RetryIncrementDilateSize, 2);
            flow.Add(x => x.MinRadius, new IAIntTag(1));
            flow.Add(x => x.MaxRadius, new IAIntTag(50));
            flow.Add(x => x.RoundnessThresholdMin, 0.5);
            flow.Add(x => x.CanCreateImg, false);
            return flow;
        }

        /// <summary>
        /// &amp;&amp; short-circuits: if the base read fails, the flow is never read and false is
        /// returned.
        /// </summary>
        protected override bool ReadInner(IniBase ini) => base.ReadInner(ini) && CreateFlow().Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => base.WriteInner(ini, all) && CreateFlow().Write(ini, all);

        public override IATaskBase CreateTask() => new IACenterDetectTask();

        public override List<string> UsedTaskKeys
        {
            get
            {
                var ret = base.UsedTaskKeys;
                ret.AddRange(UsedImageTaskKeys);
                // Only the IAIntTag properties can share this array. Plain ints such as
                // RetryCount, OpenSize and DilateSize cannot name other tasks, so they add
                // nothing.
                foreach (var tag in new[] { BaseCenterX, BaseCenterY, Size, BinaryThreshold, BinaryThreshold2, MinRadius, MaxRadius })
                    if (tag.Key.Any()) ret.AddRange(tag.TaskKeys);
                // CanDetect is an IABoolTag, which cannot go into the int-tag array, so it is
                // checked on its own.
                if (CanDetect.Key.Any()) ret.AddRange(CanDetect.TaskKeys);
                return ret;
            }
        }

        public override List<string> UsedImageTaskKeys { get { var ret = base.UsedImageTaskKeys; ret.AddRange(IAResult.KeyToTaskKeys(SrcImgKey)); return ret; } }

        [Browsable(false)]
        public override string Name => "CenterDetect";

        public override IATaskCategory Category => IATaskCategory.ImageCalc;
    }
}
