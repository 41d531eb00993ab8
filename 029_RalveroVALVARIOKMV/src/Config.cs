using GalleVio.AzureDb;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Configs;
using Ralvero.VALVARIO.KMV.Configs;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>
    /// The viewer's settings (Config.ini in AppDataPath). Program.Config is the copy read at the
    /// start; Program.EditedConfig takes the changes and is written at the end.
    /// </summary>
    public partial class Config : ConfigBase, ViewerPluginBase.IViewerConfig
    {
        private IniFlow<Config> Flow { get; }

        public AppConfig App { get; } = new AppConfig();
        public bool DeveloperDebug { get; set; }
        public string UserMailAddress { get; set; } = "";
        public bool CanShowFirstMessage { get; set; } = true;
        /// <summary>The PC authentication of the last login (PcAuthenticationSeq), kept as it gives it.</summary>
        public string EncryptedPcAuthenticationInfo { get; set; } = "";
        public SearchConfig Search { get; } = new SearchConfig();
        public ColumnVisibilityConfig ColumnVisibilityConfig { get; } = new ColumnVisibilityConfig();

        /// <summary>The last condition of each kind of history search.</summary>
        public Dictionary<MessageType, ConfigBase> Searchs { get; } = MessageTypeMixIn.GetSupported().ToDictionary(x => x, x => x.NewCondition());

        public Config()
        {
            Flow = new IniFlow<Config>(this);
            Flow.Add(x => x.DeveloperDebug, false);
            Flow.Add(x => x.UserMailAddress, "");
            Flow.Add(x => x.CanShowFirstMessage, true);
            Flow.Add(x => x.EncryptedPcAuthenticationInfo, "");
            Flow.AddChildConfig(App, "App");
            Flow.AddChildConfig(Search, "Search");
            Flow.AddChildConfig(ColumnVisibilityConfig, "ColumnVisibility");
            Flow.AddChildConfig(FavoriteApp, "FavoriteApp");
            Flow.AddChildConfig(HistoryExport, "HistoryExport");
            foreach (var item in Searchs)
                Flow.AddChildConfig(item.Value, "Searchs." + item.Key);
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

        /// <summary>The identifiers of the menu items last opened, newest first.</summary>
        public List<string> UsageHistory { get; } = new List<string>();

        /// <summary>The on-screen keyboard opens by itself on input fields.</summary>
        public bool EnableAutoDisplaySoftKey { get; set; }

        /// <summary>The company shown in the version window.</summary>
        public string CompanyName { get; set; } = "";

        /// <summary>Seconds between the automatic refreshes of the history search.</summary>
        public int GraphUpdateSpan { get; set; } = 60;

        public AppConfig()
        {
            Flow = new IniFlow<AppConfig>(this);
            Flow.AddChildConfig(WebApi, "WebApi");
            Flow.AddList(UsageHistory, nameof(UsageHistory));
            Flow.Add(x => x.EnableAutoDisplaySoftKey, false);
            Flow.Add(x => x.CompanyName, "");
            Flow.Add(x => x.GraphUpdateSpan, 60);
        }

        /// <summary>Each identifier stays in the usage history once, at its newest place.</summary>
        public override void Validate()
        {
            var ids = UsageHistory.Distinct().ToList();
            UsageHistory.Clear();
            UsageHistory.AddRange(ids);
        }

        /// <summary>Drops the usage history entries of menu items that are no longer offered.</summary>
        public void ValidateHistory(IList<string> ids) => UsageHistory.RemoveAll(x => !ids.Contains(x));

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
