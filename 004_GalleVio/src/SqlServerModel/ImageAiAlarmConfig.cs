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
        public string RemoteMcId { get; set; } = "";
        public int CameraIndex { get; set; }
        public RemoteCameraTiming Timing { get; set; }
        public PhotoFilter Filter { get; set; } = new PhotoFilter();
        public DateTimeOffset UpdateDate { get; set; }
        public ImageAiAlarmLeanState State { get; set; }

        IniFlow<ImageAiAlarmConfig> Flow
        {
            get
            {
                var flow = new IniFlow<ImageAiAlarmConfig>(this);
                flow.Add(x => x.Id, "");
                flow.Add(x => x.McId, "");
                flow.Add(x => x.Name, "");
                flow.Add(x => x.JudgeEnabled, false);
                flow.Add(x => x.RemoteMcId, "");
                flow.Add(x => x.CameraIndex);
                flow.Add(x => x.Timing);
                flow.Add(x => x.UpdateDate);
                return flow;
            }
        }
        IImageJudgeConfig IImageJudgeConfig.Clone() => (IImageJudgeConfig)Clone();
        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
