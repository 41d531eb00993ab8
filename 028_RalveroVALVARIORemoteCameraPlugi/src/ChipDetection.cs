/*
 * Manages chip detection configs for the viewer plugin and runs their image analysis.
 * ChipDetectionSeq fetches, updates and deletes configs through the viewer service and creates a
 * ChipDetectionEditSeq for editing. The edit sequence caches a base and a test bitmap, each with
 * the key it was loaded under. Analyze skips work when the photo ids, area and thresholds are
 * unchanged; otherwise it refreshes both images and hands itself to ChipDetectionAnalyze.
 * ChipDetectionAnalyze loads an analysis config from a resources file on first use, runs an IASeq
 * over the images and parameters, and writes result bitmaps, NgCountPer and BaseEdgeCounts back
 * onto the edit sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Ralvero.Common.Data;
using Ralvero.Common.IA;
using Ralvero.VALVARIO.ViewerPluginBase;
using Ralvero.VALVARIO.KMLL.Configs;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.RemoteCameraPlugin.ChipDetections;
using GalleVio.SqlServerModel;
using GalleVio.ServiceArgses;
using static Ralvero.VALVARIO.RemoteCameraPlugin.ViewerPlugin;

namespace Ralvero.VALVARIO.RemoteCameraPlugin
{
    internal class ChipDetectionSeq : ConfigSeqBase
    {
        protected override ConfigEditSeqBase CreateEditSeq()
        {
            return new ChipDetectionEditSeq();
        }
        protected override IEnumerable<IImageJudgeConfig> GetConfigs(List<string> mcIds)
        {
            // The request is filtered by Config.McIds.
            return Program.Viewer.Service.GetChipDetectionConfigs(new GetChipDetectionConfigArgs()
            {
                McIds = Config.McIds
            });
        }
        protected override void UpdateConfigs(IImageJudgeConfig config)
        {
            // The config is wrapped in a one-item list; an `as` cast of another type leaves a null
            // entry.
            Program.Viewer.Service.UpdateChipDetectionConfigs(new UpdateChipDetectionConfigArgs()
            {
                Configs = new List<ChipDetectionConfig>() { config as ChipDetectionConfig }
            });
        }
        protected override void DeleteConfigs(string id)
        {
            Program.Viewer.Service.DeleteChipDetectionConfigs(new DeleteChipDetectionConfigArgs()
            {
                Ids = new List<string>() { id }
            });
        }
        public override ImageJudgeType ImageJudgeType
        {
            get
            {
                return ImageJudgeType.ChipDetection;
            }
        }
    }

    internal class ChipDetectionEditSeq : ConfigEditSeqBase
    {
        public Bitmap BaseImage { get; private set; }
        /// <summary>
        /// Set together with BaseImage in RefreshBaseImage and reset to empty in Clear.
        /// </summary>
        string BaseImageKey { get; set; } = "";
        public Bitmap TestImage { get; private set; }
        string TestImageKey { get; set; } = "";
        /// <summary>
        /// Written by ChipDetectionAnalyze from the "Output.NgCountPer" result.
        /// </summary>
        public int NgCountPer { get; set; }
        /// <summary>
        /// Comma-joined parameters of the last finished Analyze; resetting it to empty in Clear
        /// makes the next Analyze run again.
        /// </summary>
        string AnalyzeKey { get; set; } = "";
        /// <summary>
        /// Result bitmaps belong to this object: ChipDetectionAnalyze swaps in a new list and
        /// disposes the old bitmaps, and Clear disposes them too.
        /// </summary>
        public KeyValueList<string, Bitmap> AnalyzeImages { get; set; } = new KeyValueList<string, Bitmap>();
        public new ChipDetectionConfig Config
        {
            get
            {
                return base.Config as ChipDetectionConfig;
            }
            set
            {
                base.Config = value;
            }
        }
        protected override IImageJudgeConfig CreateConfig()
        {
            return new ChipDetectionConfig();
        }
        public override Tool Tool
        {
            get
            {
                // This edit sequence has no tool, and SelectTool below does nothing.
                return null;
            }
        }
        protected override void UpdateConfigs(IImageJudgeConfig config)
        {
            Program.Viewer.Service.UpdateChipDetectionConfigs(new UpdateChipDetectionConfigArgs()
            {
                Configs = new List<ChipDetectionConfig>() { config as ChipDetectionConfig }
            });
        }
        protected override void Clear()
        {
            base.Clear();
            // Dropping images and keys together means the next refresh reloads from the config's
            // photo ids.
            BaseImage.DisposeAfter(() =>
            {
                return BaseImage = null;
            });
            BaseImageKey = "";
            TestImage.DisposeAfter(() =>
            {
                return TestImage = null;
            });
            TestImageKey = "";
            AnalyzeKey = "";
            AnalyzeImages.ForEach(x =>
            {
                x.Value.Dispose();
            });
            AnalyzeImages.Clear();
        }
        public override void SelectTool(IWin32Window owner)
        {
        }
        public Bitmap RefreshBaseImage()
        {
            // RefreshImage reports whether the photo changed; only then is the cached bitmap
            // replaced and its key updated.
            var r = RefreshImage(Config.BasePhotoId, BaseImage, BaseImageKey);
            if (r.changed)
            {
                BaseImage.DisposeAfter(() =>
                {
                    return BaseImage = r.image;
                });
                BaseImageKey = r.imageKey;
            }
            return r.image;
        }
        public Bitmap RefreshTestImage()
        {
            // Same pattern as RefreshBaseImage, for the test photo.
            var r = RefreshImage(Config.TestPhotoId, TestImage, TestImageKey);
            if (r.changed)
            {
                TestImage.DisposeAfter(() =>
                {
                    return TestImage = r.image;
                });
                TestImageKey = r.imageKey;
            }
            return r.image;
        }
        public override List<(Type pageType, string headerText)> GetPages()
        {
            // Editor pages in display order, with headers from resource numbers 1 to 6.
            return new List<(Type pageType, string headerText)>()
            {
                (typeof(TargetPage), ResStr(1)),
                (typeof(BaseHistoryPage), ResStr(2)),
                (typeof(TestHistoryPage), ResStr(3)),
                (typeof(AreaRectPage), ResStr(4)),
                (typeof(ChipDetectionPage), ResStr(5)),
                (typeof(ParamPage), ResStr(6))
            };
        }
        public void Analyze()
        {
            // Any change in these values alters the key; for example photo ids P1 and P2, area key
            // A, edge thresholds 50 and 150, division 4 and ChipThresholdPer 30 give
            // "P1,P2,A,50,150,4,30".
            var key = List.New(Config.BasePhotoId, Config.TestPhotoId, Config.GetAreaKey(), Config.EdgeThreshold1, Config.EdgeThreshold2, Config.Division, Config.ChipThresholdPer).JoinStr(",");
            if (key == AnalyzeKey)
            {
                return;
            }
            // Both images must be current before the call, because NewSeq reads BaseImage and
            // TestImage.
            RefreshBaseImage();
            RefreshTestImage();
            ChipDetectionAnalyze.Action(this);
            // The key is stored only after Action returns, so an exception leaves it unchanged and
            // the next call runs again.
            AnalyzeKey = key;
        }
        static string ResStr(int no)
        {
            return ViewerPlugin.ResStr.Get(nameof(ChipDetectionEditSeq), no);
        }
    }

    static class ChipDetectionAnalyze
    {
        /// <summary>
        /// Loaded lazily by the first Action, then shared by every later run.
        /// </summary>
        static IAConfig Config { get; set; }
        static void Init()
        {
            var cfg = new Ralvero.Common.IA.IAConfig();
            var file = Program.Viewer.ExePath.ToDir().GetFile("Resources\\ChipDetection.db");
            // A failed read goes to Program.ThrowException with the file's full path.
            if (cfg.Read(file).Not())
            {
                Program.ThrowException(Exceptions.FileRead(file.FullName), "");
            }
            Config = cfg;
        }
        public static void Action(ChipDetectionEditSeq editSeq)
        {
            Skin.Log(Current.Method, "", () =>
            {
                if (Config == null)
                {
                    Init();
                }
                GC.Collect();
                var seq = NewSeq(editSeq);
                if (Program.Viewer.Config.DeveloperDebug)
                {
                    // Under DeveloperDebug the sequence is told not to dispose wasted tasks.
                    seq.CanDisposeWastedTasks = false;
                }
                seq.Action();
                var rslt = seq.Result;
                var imgs = new KeyValueList<string, Bitmap>();
                // Five result images are converted to Bitmap, labelled by resource strings 1 to 5.
                imgs.Add(ResStr(1), rslt.GetImage("Output.ResultImg").ToBitmap());
                imgs.Add(ResStr(2), rslt.GetImage("Output.BaseImg").ToBitmap());
                imgs.Add(ResStr(3), rslt.GetImage("Output.TestImg").ToBitmap());
                imgs.Add(ResStr(4), rslt.GetImage("Output.BaseEdgeImg").ToBitmap());
                imgs.Add(ResStr(5), rslt.GetImage("Output.TestEdgeImg").ToBitmap());
                // The new list is assigned before the old bitmaps are disposed, so AnalyzeImages
                // never holds disposed images.
                var old = editSeq.AnalyzeImages;
                editSeq.AnalyzeImages = imgs;
                old.ForEach(x =>
                {
                    x.Value.Dispose();
                });
                old.Clear();
                editSeq.NgCountPer = rslt.GetObject<int>("Output.NgCountPer");
                // Every "Output.BaseEdgeCount#" object's value goes, in result order, into the
                // config's BaseEdgeCounts.
                editSeq.Config.BaseEdgeCounts = rslt.GetObjects<int>("Output.BaseEdgeCount#").ToList(x => x.Value);
                // The result is disposed once its images have been copied to bitmaps; the second
                // GC.Collect runs after that release.
                seq.Result.Dispose();
                GC.Collect();
            });
        }
        static IASeq NewSeq(ChipDetectionEditSeq editSeq)
        {
            var input = new IATaskResult();
            // Input names such as "BaseImg", "Division" and "X" are the keys that the loaded
            // analysis config reads.
            input.Images.Add("BaseImg", editSeq.BaseImage.ToIplImage());
            input.Objects.AddImageInfo(input.Images["BaseImg"], "BaseImg");
            input.Images.Add("TestImg", editSeq.TestImage.ToIplImage());
            input.Objects.AddImageInfo(input.Images["TestImg"], "TestImg");
            input.Objects.Add("Division", editSeq.Config.Division);
            input.Objects.Add("Threshold", editSeq.Config.ChipThresholdPer);
            input.Objects.Add("EdgeThreshold1", editSeq.Config.EdgeThreshold1);
            input.Objects.Add("EdgeThreshold2", editSeq.Config.EdgeThreshold2);
            input.Objects.Add("X", editSeq.Config.AreaRect.X);
            input.Objects.Add("Y", editSeq.Config.AreaRect.Y);
            input.Objects.Add("W", editSeq.Config.AreaRect.Width);
            input.Objects.Add("H", editSeq.Config.AreaRect.Height);
            // No stored base edge counts are supplied, so the base counts come from the analysis
            // itself.
            input.Objects.Add("HasBaseEdgeCount", false);
            input.Objects.Add("HasPolygon", editSeq.Config.IsPolygon());
            // Points are numbered from zero, so a three-point polygon adds PtX0 to PtX2 and PtY0
            // to PtY2.
            foreach (var ptr in editSeq.Config.GetPolygonPts().AndIndex())
            {
                var (pt, i) = ptr;
                input.Objects.Add("PtX" + i, pt.X);
                input.Objects.Add("PtY" + i, pt.Y);
            }

            var seq = new IASeq();
            seq.Result.Add("Input", input);
            seq.Config.CopyFrom(Config);
            // The "Input" result is already added above, so the config's own Input creation task
            // is switched off.
            seq.Config.GetTask<IAResultCreateTaskConfig>("Input").Enabled = false;
            // A config that fails its check against the prepared input throws with the check's
            // detail text.
            if (seq.Config.Check(out var detail, seq.Result).Not())
            {
                throw new Exception(detail);
            }
            return seq;
        }
        static string ResStr(int no)
        {
            // Looks up strings under ChipDetectionAnalyze's name, separate from the edit
            // sequence's.
            return ViewerPlugin.ResStr.Get(nameof(ChipDetectionAnalyze), no);
        }
    }
}
