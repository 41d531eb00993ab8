using Ralvero.VALVARIO.KMV.Configs;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>The members the main menu needs.</summary>
    public static partial class Program
    {
        public static DevMng DevMng { get; } = new DevMng();

        public static AdminFunctionsSeq AdminFunctionsSeq { get; } = new AdminFunctionsSeq();

        /// <summary>The automatic export settings, written with the viewer's other settings.</summary>
        public static HistoryExportConfig HistoryExportConfig => EditedConfig.HistoryExport;

        /// <summary>The bottleneck process search of the menu (its last condition).</summary>
        public static NeckProcessConfig MenuNeckProcessConfig { get; } = new NeckProcessConfig();

        /// <summary>The machine tool attached to this PC, shown on the debug screen; the viewer's start attaches none.</summary>
        public static KMLib.MachineInfo LocalMachine { get; set; }

        /// <summary>The program's own version-up (debug screen).</summary>
        public static KMLib.AutoVersionUp.SelfAutoVersionUpSeq SelfAutoVersionUpSeq { get; } = new KMLib.AutoVersionUp.SelfAutoVersionUpSeq();

        /// <summary>The store of the automatic history export (debug screen).</summary>
        public static HistoryExportDb HistoryExportDb { get; } = new HistoryExportDb();
    }
}
