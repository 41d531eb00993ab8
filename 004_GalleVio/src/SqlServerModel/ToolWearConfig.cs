/*
 * An image-judging setting for tool wear: the machine, photo, image area, camera and timing it
 * uses, and the tool number. It is read and written through an IniFlow that lists its values in
 * order. The area is handed to AddArea as the whole object rather than entered as separate values.
 */
using System;
using GalleVio.Remotes;
using Ralvero.Common.Data;

namespace GalleVio.SqlServerModel
{
    public class ToolWearConfig : ConfigBase, IImageJudgeConfig
    {
        public string Id { get; set; } = "";
        public string McId { get; set; } = "";
        public string Name { get; set; } = "";
        public bool JudgeEnabled { get; set; }
        public string PhotoId { get; set; } = "";

        /// <summary>
        /// Throws through PipeApp with a resource message when PhotoId is null or empty; any other
        /// text passes.
        /// </summary>
        public void ValidatePhotoId() { if (string.IsNullOrEmpty(PhotoId)) PipeApp.ThrowException(PipeApp.ResStr.Get(nameof(ToolWearConfig), 1)); }
        public ImageJudgeAreaShape AreaShape { get; set; }
        public System.Drawing.Rectangle AreaRect { get; set; }
        public System.Collections.Generic.List<System.Drawing.Point> AreaPts { get; set; } = new System.Collections.Generic.List<System.Drawing.Point>();
        public string RemoteMcId { get; set; } = "";
        public int CameraIndex { get; set; }
        public RemoteCameraTiming Timing { get; set; }
        public int ToolNo { get; set; }
        public DateTimeOffset UpdateDate { get; set; }

        IniFlow<ToolWearConfig> Flow
        {
            get
            {
                // Each access builds a new flow bound to this object, so ReadInner and WriteInner
                // never share one.
                var flow = new IniFlow<ToolWearConfig>(this);
                flow.Add(x => x.Id, "");
                flow.Add(x => x.McId, "");
                flow.Add(x => x.Name, "");
                flow.Add(x => x.JudgeEnabled, false);
                flow.AddArea(this);
                flow.Add(x => x.PhotoId, "");
                flow.Add(x => x.RemoteMcId, "");
                flow.Add(x => x.CameraIndex);
                flow.Add(x => x.Timing);
                flow.Add(x => x.UpdateDate);
                flow.Add(x => x.ToolNo);
                return flow;
            }
        }
        /// <summary>
        /// Hands back the base Clone result typed as the interface.
        /// </summary>
        IImageJudgeConfig IImageJudgeConfig.Clone() => (IImageJudgeConfig)Clone();
        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
