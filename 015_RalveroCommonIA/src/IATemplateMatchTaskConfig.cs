/*
 * Holds the settings of one template-match task and maps them to and from the INI store.
 * CreateFlow lists each property once with its default, and that one list drives both ReadInner
 * and WriteInner. The base class runs first in each direction. UsedTaskKeys and UsedImageTaskKeys
 * collect the keys of the other tasks this one reads from: the image keys, and any numeric setting
 * bound to a key rather than set as a literal value.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using OpenCvSharp;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// The order in which matches are reported; the default set in CreateFlow is ValueOrder.
    /// </summary>
    public enum TemplateMatchDetectionOrder
    {
        /// <summary>in scan order, each hit climbed to its local best</summary>
        ScanOrder,
        /// <summary>best rate first</summary>
        ValueOrder,
    }

    /// <summary>
    /// Template matching over angles (degrees) and zooms (percent); Threshold and VarianceRateMin
    /// are percent.
    /// </summary>
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class IATemplateMatchTaskConfig : IATaskConfigBase
    {
        public string SrcImgKey { get; set; }
        public string PatternImgKey { get; set; }
        public string SrcMaskImgKey { get; set; }
        public string PatternMaskImgKey { get; set; }
        public MatchTemplateMethod Method { get; set; }
        /// <summary>
        /// Its default is 80.
        /// </summary>
        public IAIntTag Threshold { get; set; }
        public IAIntTag VarianceRateMin { get; set; }
        /// <summary>
        /// AngleMin, AngleMax and AngleStep are double tags; the zoom settings are int tags.
        /// </summary>
        public IADoubleTag AngleMin { get; set; }
        public IADoubleTag AngleMax { get; set; }
        public IADoubleTag AngleStep { get; set; }
        public IAIntTag ZoomMin { get; set; }
        public IAIntTag ZoomMax { get; set; }
        public IAIntTag ZoomStep { get; set; }
        public TemplateMatchDetectionOrder DetectionOrder { get; set; }
        public bool TwoPhaseSearch { get; set; }
        public int PhaseOneDivisionValue { get; set; }
        public int PhaseTwoParallelCount { get; set; }
        public int MaxDegreeOfParallelism { get; set; }
        public bool CanCreateImg { get; set; }
        public bool CanCreateDebugImg { get; set; }

        /// <summary>
        /// Builds a fresh flow around this instance on each call, so Read and Write always use the
        /// same keys and defaults. By default AngleMin equals AngleMax (0) and ZoomMin equals
        /// ZoomMax (100), so each range holds one value.
        /// </summary>
        private IniFlow<IATemplateMatchTaskConfig> CreateFlow()
        {
            var flow = new IniFlow<IATemplateMatchTaskConfig>(this);
            flow.Add(x => x.SrcImgKey, "");
            flow.Add(x => x.PatternImgKey, "");
            flow.Add(x => x.SrcMaskImgKey, "");
            flow.Add(x => x.PatternMaskImgKey, "");
            flow.Add(x => x.Method, MatchTemplateMethod.CCoeffNormed);
            flow.Add(x => x.Threshold, new IAIntTag(80));
            flow.Add(x => x.VarianceRateMin, new IAIntTag(0));
            flow.Add(x => x.AngleMin, new IADoubleTag(0));
            flow.Add(x => x.AngleMax, new IADoubleTag(0));
            flow.Add(x => x.AngleStep, new IADoubleTag(1));
            flow.Add(x => x.ZoomMin, new IAIntTag(100));
            flow.Add(x => x.ZoomMax, new IAIntTag(100));
            flow.Add(x => x.ZoomStep, new IAIntTag(1));
            flow.Add(x => x.DetectionOrder, TemplateMatchDetectionOrder.ValueOrder);
            flow.Add(x => x.TwoPhaseSearch, false);
            flow.Add(x => x.PhaseOneDivisionValue, 4);
            flow.Add(x => x.PhaseTwoParallelCount, 4);
            flow.Add(x => x.MaxDegreeOfParallelism, 4);
            flow.Add(x => x.CanCreateImg, false);
            flow.Add(x => x.CanCreateDebugImg, false);
            return flow;
        }

        /// <summary>
        /// Short-circuits: if the base read fails, none of this class's settings are read and false
        /// is returned.
        /// </summary>
        protected override bool ReadInner(IniBase ini) => base.ReadInner(ini) && CreateFlow().Read(ini);

        /// <summary>
        /// The same short-circuit applies to writing: the base must succeed before this class's
        /// settings are written.
        /// </summary>
        protected override bool WriteInner(IniBase ini, bool all) => base.WriteInner(ini, all) && CreateFlow().Write(ini, all);

        public override IATaskBase CreateTask() => new IATemplateMatchTask();

        public override List<string> UsedTaskKeys
        {
            get
            {
                // Starts from the base list and adds the image keys to it.
                var ret = base.UsedTaskKeys;
                ret.AddRange(UsedImageTaskKeys);
                // Only tags whose Key has a character add their TaskKeys; a tag holding a literal
                // number depends on no task.
                foreach (var tag in new[] { Threshold, VarianceRateMin, ZoomMin, ZoomMax, ZoomStep })
                    if (tag.Key.Any()) ret.AddRange(tag.TaskKeys);
                // The angle tags are double tags, so they are walked in a separate array from the
                // int tags.
                foreach (var tag in new[] { AngleMin, AngleMax, AngleStep })
                    if (tag.Key.Any()) ret.AddRange(tag.TaskKeys);
                return ret;
            }
        }

        public override List<string> UsedImageTaskKeys
        {
            get
            {
                var ret = base.UsedImageTaskKeys;
                // All four image keys are passed through KeyToTaskKeys, the mask keys included,
                // even when they are blank.
                foreach (var key in new[] { SrcImgKey, PatternImgKey, SrcMaskImgKey, PatternMaskImgKey })
                    ret.AddRange(IAResult.KeyToTaskKeys(key));
                return ret;
            }
        }

        /// <summary>
        /// Hidden from property grids.
        /// </summary>
        [Browsable(false)]
        public override string Name => "TemplateMatch";

        public override IATaskCategory Category => IATaskCategory.ImageCalc;
    }
}
