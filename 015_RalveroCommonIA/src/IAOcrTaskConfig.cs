/*
 * Holds the OCR step's settings: the source image, Japanese support, zoom and sharpening
 * sub-settings, the search pattern, digit-like handling and a debug-image switch. A single IniFlow
 * built by CreateFlow drives both reading and writing. UsedTaskKeys gathers every result the run
 * depends on.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// Character recognition of an image, run once per zoom rate and sharpening setting, with the
    /// search patterns applied to the lines found.
    /// </summary>
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class IAOcrTaskConfig : IATaskConfigBase
    {
        public string SrcImgKey { get; set; }
        public bool JapaneseSupport { get; set; }
        public IAOcrZoomConfig Zoom { get; set; } = new IAOcrZoomConfig();
        public IAOcrUnsharpConfig Unsharp { get; set; } = new IAOcrUnsharpConfig();
        /// <summary>search pattern(s) for IAOcrPatternMatcher</summary>
        public IAStringTag Pattern { get; set; }
        public IABoolTag DigitLikeAsDigit { get; set; }
        public bool CanCreateDebugImg { get; set; }

        private IniFlow<IAOcrTaskConfig> CreateFlow()
        {
            // A new flow is built on each call, so it binds to whatever Zoom and Unsharp objects
            // are current. Because reading and writing share this one list, their keys and
            // defaults cannot drift apart.
            var flow = new IniFlow<IAOcrTaskConfig>(this);
            flow.Add(x => x.SrcImgKey, "");
            flow.Add(x => x.JapaneseSupport, false);
            // The sub-settings are stored under the names Zoom and Unsharp instead of among this
            // config's own entries.
            flow.AddConfig(Zoom, "Zoom");
            flow.AddConfig(Unsharp, "Unsharp");
            flow.Add(x => x.Pattern, new IAStringTag(""));
            flow.Add(x => x.DigitLikeAsDigit, new IABoolTag(false));
            flow.Add(x => x.CanCreateDebugImg, false);
            return flow;
        }

        /// <summary>
        /// The &amp;&amp; stops early, so when the base read fails the flow is never read.
        /// </summary>
        protected override bool ReadInner(IniBase ini) => base.ReadInner(ini) && CreateFlow().Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => base.WriteInner(ini, all) && CreateFlow().Write(ini, all);

        public override IATaskBase CreateTask() => new IAOcrTask();

        public override List<string> UsedTaskKeys
        {
            get
            {
                var ret = base.UsedTaskKeys;
                ret.AddRange(UsedImageTaskKeys);
                ret.AddRange(Zoom.UsedTaskKeys);
                ret.AddRange(Unsharp.UsedTaskKeys);
                // A tag adds task keys only when its Key names a result. A tag holding a fixed
                // value (an empty Key) adds none.
                if (Pattern.Key.Any()) ret.AddRange(Pattern.TaskKeys);
                if (DigitLikeAsDigit.Key.Any()) ret.AddRange(DigitLikeAsDigit.TaskKeys);
                return ret;
            }
        }

        public override List<string> UsedImageTaskKeys { get { var ret = base.UsedImageTaskKeys; ret.AddRange(IAResult.KeyToTaskKeys(SrcImgKey)); return ret; } }

        [Browsable(false)]
        public override string Name => "OCR";

        public override IATaskCategory Category => IATaskCategory.ImageCalc;
    }
}
