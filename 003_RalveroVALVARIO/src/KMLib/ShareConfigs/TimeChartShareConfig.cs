/*
 * Shares a load time chart: the base General entries plus a LoadResultConfig stored as the child
 * LoadConfig, with MenuId fixed to the time chart's menu.
 */
namespace Ralvero.VALVARIO.KMLib.ShareConfigs {
    using Ralvero.Common.Data;
    using Ralvero.VALVARIO.KMLib.Work;
    using GalleVio.LoadViews;

    public class TimeChartShareConfig : DataShareConfigBase {
        public LoadResultConfig LoadConfig { get; set; }

        public TimeChartShareConfig() {
            LoadConfig = new LoadResultConfig();
            Clear();

            // MenuId is assigned after Clear, so it ends up as the time chart menu ID.
            MenuId = LoadGraphType.TimeChart.MenuId();
        }

        protected override bool ReadInner(IniBase ini) {
            if (!base.ReadInner(ini)) {
                return false;
            }
            // Sets the section explicitly so the child read does not depend on where the base flow
            // left the INI; a failed base read returns false before the child is read.
            ini.Section = "General";

            //ロードタイムチャート設定
            if (!LoadConfig.ReadChild(ini, "LoadConfig")) {
                return false;
            }
            return true;
        }

        public override void Validate() {
        }

        protected override bool WriteInner(IniBase ini, bool all) {
            if (!base.WriteInner(ini, all)) {
                return false;
            }
            // Same order as reading: base entries first, then the child under General, so a file
            // written here reads back through ReadInner.
            ini.Section = "General";

            //ロードタイムチャート設定
            if (!LoadConfig.WriteChild(ini, all, "LoadConfig")) {
                return false;
            }

            return true;
        }
    }
}
