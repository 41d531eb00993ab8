/*
 * Menu categories whose members take implicit values from 0 in declaration order, so Favorite is
 * default(MenuCategory), the value MenuInfo uses when Category is absent.
 */
namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// メニュー分類
    /// </summary>
    public enum MenuCategory
    {
        Favorite,
        ProductionStatus,
        History,
        HistoryView,
        Improve,
        ImproveLoad,
        ImproveStopTime,
        Meas,
        Tooling,
        Ai,
        AppDashBoard,
        InHouseApps,
        McInfo,
        McInfoMachineMaker,
        MachineMaker,
        MachineryMaintenance,
        MachinerySetting,
        ChangeSetting,
        EditSetting,
        Manage,
        AdminFunction,
        SystemAdminFunction,
        System,
        Option,
        OcService,
        LinkToTheExternalSystem,
    }
}
