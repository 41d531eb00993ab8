using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Configs;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>
    /// The viewer's settings (Config.ini in AppDataPath). Program.Config is the copy read at the
    /// start; Program.EditedConfig takes the changes and is written at the end.
    /// </summary>
    public class Config : ConfigBase, ViewerPluginBase.IViewerConfig
    {
        private IniFlow<Config> Flow { get; }

        public AppConfig App { get; } = new AppConfig();
        public bool DeveloperDebug { get; set; }
        public string UserMailAddress { get; set; } = "";
        public bool CanShowFirstMessage { get; set; } = true;
        /// <summary>The PC authentication of the last login (PcAuthenticationSeq), kept as it gives it.</summary>
        public string EncryptedPcAuthenticationInfo { get; set; } = "";

        public Config()
        {
            Flow = new IniFlow<Config>(this);
            Flow.Add(x => x.DeveloperDebug, false);
            Flow.Add(x => x.UserMailAddress, "");
            Flow.Add(x => x.CanShowFirstMessage, true);
            Flow.Add(x => x.EncryptedPcAuthenticationInfo, "");
            Flow.AddChildConfig(App, "App");
        }

        protected override string DefaultFilePath => Program.AppDataPath + @"\Config.ini";
        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }

    /// <summary>The application part of the viewer's settings: the web API connection.</summary>
    public class AppConfig : ConfigBase
    {
        private IniFlow<AppConfig> Flow { get; }

        public WebApiConfig WebApi { get; } = new WebApiConfig();

        public AppConfig()
        {
            Flow = new IniFlow<AppConfig>(this);
            Flow.AddChildConfig(WebApi, "WebApi");
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
