/*
 * Saves one thread ID string after the base fields, with an empty-string fallback. MenuId is fixed
 * to "MakerChatPlugin" at construction.
 */
using Ralvero.Common.Data;
using System.Xml.Serialization;

namespace Ralvero.VALVARIO.KMLib.ShareConfigs
{
    /// <summary>
    /// MakerChatの会話ID共有設定
    /// </summary>
    public class MakerChatShareConfig : DataShareConfigBase
    {
        /// <summary>
        /// Starts empty, matching the fallback registered in Flow.
        /// </summary>
        public string ThreadId { get; set; } = "";
        
        public MakerChatShareConfig()
        {
            MenuId = "MakerChatPlugin";
        }

        IniFlow<MakerChatShareConfig> Flow
        {
            get
            {
                var ret = new IniFlow<MakerChatShareConfig>(this);
                ret.Add(x => x.ThreadId, "");
                return ret;
            }
        }

        protected override bool ReadInner(IniBase ini)
        {
            if (!base.ReadInner(ini)) return false;

            return Flow.Read(ini);
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (!base.WriteInner(ini, all)) return false;

            return Flow.Write(ini, all);
        }
    }
}
