/*
 * Keeps a target URL and a nested InHouseAppInfo for a plugin-targeted config identified by GuId.
 * After the base fields, Flow writes the URL with an empty fallback, then the nested object as a
 * child config named InHouseInfo. The file name header is resource string 1 for this class.
 */
using System.Xml.Serialization;
using Ralvero.Common.Data;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.ShareConfigs
{
    public class InHouseAppShareConfig : DataShareConfigBase
    {
        /// <summary>
        /// Returns the same text on every read; the constructor copies it into PluginGuid.
        /// </summary>
        public static string GuId => "4B9C5252-BD93-40FD-B4EB-55C24D2E813D";
        public override string FileNameHeader => ResStr(1);

        /// ターゲットURL
        public string TargetUrl { get; set; } = "";

        /// <summary>
        /// Created up front so Flow always has a child object to hand to AddChildConfig.
        /// </summary>
        public InHouseAppInfo InHouseInfo { get; set; } = new InHouseAppInfo();

        public InHouseAppShareConfig()
        {
            TargetType = TargetFormType.Plugin;
            PluginGuid = GuId;
        }

        private IniFlow<InHouseAppShareConfig> Flow
        {
            get
            {
                var ret = new IniFlow<InHouseAppShareConfig>(this);
                ret.Add(x => x.TargetUrl, "");
                ret.AddChildConfig(InHouseInfo, nameof(InHouseInfo));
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

        private static string ResStr(int no)
        {
            return App.ResStr.Get(nameof(InHouseAppShareConfig), no);
        }
    }
}
