/*
 * Holds one chip detection setting for a machine camera: the base and test photos that are
 * compared, the edge thresholds, the division, the chip threshold and the judged area. It saves
 * itself to an ini and loads itself back through ConfigBase, whose ReadInner and WriteInner both
 * run the same Flow list. The shared AddArea helper stores the area's shape, rectangle and points.
 * ValidateBasePhotoId and ValidateTestPhotoId throw through PipeApp when a photo id is null or
 * empty.
 */
using System;
using GalleVio.Remotes;
using Ralvero.Common.Data;

namespace GalleVio.SqlServerModel
{
    public class ChipDetectionConfig : ConfigBase, IImageJudgeConfig
    {
        public string Id { get; set; } = "";
        public string McId { get; set; } = "";
        public string Name { get; set; } = "";
        public bool JudgeEnabled { get; set; }
        /// <summary>The photo without chips the test photo is compared with.</summary>
        public string BasePhotoId { get; set; } = "";
        public string TestPhotoId { get; set; } = "";
        public int EdgeThreshold1 { get; set; }
        public int EdgeThreshold2 { get; set; }
        public int Division { get; set; }
        public double ChipThresholdPer { get; set; }
        public System.Collections.Generic.List<int> BaseEdgeCounts { get; set; } = new System.Collections.Generic.List<int>();
        public ImageJudgeAreaShape AreaShape { get; set; }
        public System.Drawing.Rectangle AreaRect { get; set; }
        public System.Collections.Generic.List<System.Drawing.Point> AreaPts { get; set; } = new System.Collections.Generic.List<System.Drawing.Point>();
        public string RemoteMcId { get; set; } = "";
        public int CameraIndex { get; set; }
        public RemoteCameraTiming Timing { get; set; }
        public PhotoFilter Filter { get; set; } = new PhotoFilter();
        public DateTimeOffset UpdateDate { get; set; }

        /// <summary>
        /// A new flow is built on each access, listing each stored setting with its default value.
        /// Because reading and writing both use this list, a setting added or removed here changes
        /// both directions at once.
        /// </summary>
        IniFlow<ChipDetectionConfig> Flow
        {
            get
            {
                var flow = new IniFlow<ChipDetectionConfig>(this);
                flow.Add(x => x.Id, "");
                flow.Add(x => x.McId, "");
                flow.Add(x => x.Name, "");
                flow.Add(x => x.JudgeEnabled, false);
                // The area goes in as three ini texts, AreaShape, AreaRect and AreaPts. AddArea
                // reads them back with the type converters, so the stored form is the converters'
                // invariant text.
                flow.AddArea(this);
                flow.Add(x => x.BasePhotoId, "");
                flow.Add(x => x.TestPhotoId, "");
                flow.Add(x => x.EdgeThreshold1, 0);
                flow.Add(x => x.EdgeThreshold2, 0);
                flow.Add(x => x.Division, 0);
                flow.Add(x => x.ChipThresholdPer, 0.0);
                // A fresh empty list is the default, so a missing entry never leaves
                // BaseEdgeCounts null.
                flow.Add(x => x.BaseEdgeCounts, new System.Collections.Generic.List<int>());
                flow.Add(x => x.RemoteMcId, "");
                // CameraIndex, Timing and UpdateDate are listed without a default value, unlike
                // the entries above.
                flow.Add(x => x.CameraIndex);
                flow.Add(x => x.Timing);
                flow.Add(x => x.UpdateDate);
                return flow;
            }
        }
        /// <summary>Throws when no base photo is chosen.</summary>
        public void ValidateBasePhotoId() { if (string.IsNullOrEmpty(BasePhotoId)) PipeApp.ThrowException(PipeApp.ResStr.Get(nameof(ChipDetectionConfig), 1)); }
        /// <summary>Throws when no test photo is chosen.</summary>
        public void ValidateTestPhotoId() { if (string.IsNullOrEmpty(TestPhotoId)) PipeApp.ThrowException(PipeApp.ResStr.Get(nameof(ChipDetectionConfig), 2)); }
        /// <summary>
        /// Explicit interface member: it casts the ConfigBase Clone result to IImageJudgeConfig.
        /// </summary>
        IImageJudgeConfig IImageJudgeConfig.Clone() => (IImageJudgeConfig)Clone();
        /// <summary>
        /// Returns whatever the flow's Read reports, so a false from the flow reaches ConfigBase
        /// unchanged.
        /// </summary>
        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
