using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLL.Configs;
using Ralvero.VALVARIO.NcLib;

namespace Ralvero.VALVARIO.KML.Configs
{
    /// <summary>
    /// 画像判定の設定: for each judgement type (section [ImageJudge.&lt;type&gt;]) the macro variable its result is
    /// written to.
    /// </summary>
    public class ImageJudgeConfig : ConfigBase, IImageJudgeConfig
    {
        private IniFlow<ImageJudgeConfig> Flow { get; }

        public Dictionary<ImageJudgeType, IImageJudgeItemConfig> Items { get; }
            = ImageJudgeTypeMixIn.GetAll().ToDictionary(x => x, x => (IImageJudgeItemConfig)new ImageJudgeItemConfig());

        public IImageJudgeItemConfig this[ImageJudgeType type] => Items[type];

        /// <summary>The macros of the types whose result is written.</summary>
        public List<int> GetWritingMacroNos() => Items.Values.Where(x => x.MacroWriteEnabled).Select(x => x.MacroNo).ToList();

        public ImageJudgeConfig()
        {
            Flow = new IniFlow<ImageJudgeConfig>(this);
            foreach (var item in Items)
            {
                Flow.AddChildConfig((ImageJudgeItemConfig)item.Value, item.Key.ToString());
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }

    /// <summary>
    /// One judgement type: whether its result is written, to which macro, and the values for OK, NG and not configured.
    /// </summary>
    public class ImageJudgeItemConfig : ConfigBase, IImageJudgeItemConfig
    {
        private IniFlow<ImageJudgeItemConfig> Flow { get; }

        public bool MacroWriteEnabled { get; set; }
        public int MacroNo { get; set; }
        public int OkMacroValue { get; set; }
        public int NgMacroValue { get; set; }
        public int NotConfigMacroValue { get; set; }

        public ImageJudgeItemConfig()
        {
            Flow = new IniFlow<ImageJudgeItemConfig>(this);
            Flow.Add(x => x.MacroWriteEnabled, false);
            Flow.Add(x => x.MacroNo, 0);
            Flow.Add(x => x.OkMacroValue, 0);
            Flow.Add(x => x.NgMacroValue, 0);
            Flow.Add(x => x.NotConfigMacroValue, 0);
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
