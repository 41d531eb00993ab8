/*
 * Holds one image AI alarm setting: the photos learned from and those judged OK, the shrink
 * factor, the judged area, and the camera and its timing. It saves and loads itself through
 * ConfigBase by running the Flow list in both directions, with the area stored by the shared
 * AddArea helper. State is not listed in Flow, so it is neither written to nor read from the ini.
 * ResetState in IImageJudgeConfigMixIn sets it back to its default value.
 */
using System;
using GalleVio.Remotes;
using Ralvero.Common.Data;

namespace GalleVio.SqlServerModel
{
    public class ImageAiAlarmConfig : ConfigBase, IImageJudgeConfig
    {
        public string Id { get; set; } = "";
        public string McId { get; set; } = "";
        public string Name { get; set; } = "";
        public bool JudgeEnabled { get; set; }
        /// <summary>The photos learned from, and those of them judged OK.</summary>
        public System.Collections.Generic.List<string> PhotoIds { get; set; } = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> OkPhotoIds { get; set; } = new System.Collections.Generic.List<string>();
        /// <summary>How much the pictures are shrunk before learning (1, 2, 4 or 8).</summary>
        public int SizeAttenuation { get; set; } = 1;
        public ImageJudgeAreaShape AreaShape { get; set; }
        public System.Drawing.Rectangle AreaRect { get; set; }
        public System.Collections.Generic.List<System.Drawing.Point> AreaPts { get; set; } = new System.Collections.Generic.List<System.Drawing.Point>();
        public string RemoteMcId { get; set; } = "";
        public int CameraIndex { get; set; }
        public RemoteCameraTiming Timing { get; set; }
        public PhotoFilter Filter { get; set; } = new PhotoFilter();
        public DateTimeOffset UpdateDate { get; set; }
        public ImageAiAlarmLeanState State { get; set; }

        /// <summary>
        /// A new flow is built on each access. The same list drives ReadInner and WriteInner, so an
        /// entry added here is both saved and loaded.
        /// </summary>
        IniFlow<ImageAiAlarmConfig> Flow
        {
            get
            {
                var flow = new IniFlow<ImageAiAlarmConfig>(this);
                flow.Add(x => x.Id, "");
                flow.Add(x => x.McId, "");
                flow.Add(x => x.Name, "");
                flow.Add(x => x.JudgeEnabled, false);
                flow.AddArea(this);
                flow.Add(x => x.PhotoIds, new System.Collections.Generic.List<string>());
                flow.Add(x => x.OkPhotoIds, new System.Collections.Generic.List<string>());
                // The listed default of 1 matches SizeAttenuation's initial value, the no-shrink
                // factor.
                flow.Add(x => x.SizeAttenuation, 1);
                flow.Add(x => x.RemoteMcId, "");
                flow.Add(x => x.CameraIndex);
                flow.Add(x => x.Timing);
                flow.Add(x => x.UpdateDate);
                return flow;
            }
        }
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
