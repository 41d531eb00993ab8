using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Properties;


namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// The mix in class for the enum type of MenuCategory.
    /// </summary>
    public static class MenuCategoryMixIn
    {

        /// <summary>
        /// Information of the types of categories.
        /// </summary>
        private static EnumInfo<MenuCategory> Info { get; } = new EnumInfo<MenuCategory>(App.ResStr, "MenuItem");

        /// <summary>
        /// Returns all types of category as List.
        /// </summary>
        /// <returns>Returns all types of category as List.</returns>
        public static List<MenuCategory> GetAll() => new List<MenuCategory>(){
            MenuCategory.Favorite, MenuCategory.MachineMaker, MenuCategory.Meas,MenuCategory.Improve, MenuCategory.Tooling,
            MenuCategory.Manage, MenuCategory.History, MenuCategory.MachineryMaintenance, MenuCategory.MachinerySetting, MenuCategory.InHouseApps,
            MenuCategory.AppDashBoard, MenuCategory.Option, MenuCategory.AdminFunction, MenuCategory.ImproveLoad, MenuCategory.ImproveStopTime,
            MenuCategory.LinkToTheExternalSystem, MenuCategory.Ai
        };

        /// <summary>
        /// Returns the string of the category.
        /// </summary>
        /// <param name="item">The category target.</param>
        /// <returns>Returns the string of the category.</returns>
        public static string Name(this MenuCategory item) { return Info[item].GetName(); }

        /// <summary>
        /// Returns the middle color of the target category.
        /// </summary>
        /// <param name="item">The category target.</param>
        /// <returns>Returns the middle color of the target category.</returns>
        public static Color MiddleColor(this MenuCategory item) => DarkColor(item).Blend(LightColor(item), 0.5);

        /// <summary>
        /// Returns the darkest color of the target category.
        /// </summary>
        /// <param name="item">The category target.</param>
        /// <returns>Returns the darkest color of the target category.</returns>
        public static Color DarkColor(this MenuCategory item) =>
            item.Switch()
            .Case<Color>(MenuCategory.Improve, Color.FromArgb(195, 00, 44))
            .Case(MenuCategory.Manage, Color.FromArgb(00, 111, 220))
            .Case(MenuCategory.History, Color.FromArgb(00, 118, 44))
            .Case(MenuCategory.Option, Color.FromArgb(168, 54, 00))
            .Case(MenuCategory.Meas, Color.FromArgb(00, 111, 220))
            .Case(MenuCategory.ImproveLoad, Color.FromArgb(195, 00, 44))
            .Case(MenuCategory.ImproveStopTime, Color.FromArgb(168, 54, 00))
            .Case(MenuCategory.MachinerySetting, Color.FromArgb(186, 00, 141))
            .Case(MenuCategory.AdminFunction, Color.FromArgb(79, 77, 216))
            .Case(MenuCategory.Tooling, Color.FromArgb(121, 89, 00))
            .Case(MenuCategory.Favorite, Color.FromArgb(109, 114, 00))
            .Case(MenuCategory.MachineMaker, Color.FromArgb(00, 111, 220))
            .Case(MenuCategory.LinkToTheExternalSystem, Color.FromArgb(00, 134, 104))
            .Case(MenuCategory.MachineryMaintenance, Color.FromArgb(114, 95, 208))
            .Case(MenuCategory.Ai, Color.FromArgb(73, 104, 08))
            .Case(MenuCategory.InHouseApps, Color.FromArgb(00, 130, 139))
            .Case(MenuCategory.AppDashBoard, Color.FromArgb(00, 180, 150).Blend(Color.Black, 0.2))
            .Exception();

        /// <summary>
        /// Returns the lightest color of the target category.
        /// </summary>
        /// <param name="item">The category target.</param>
        /// <returns>Returns the lightest color of the target category.</returns>
        public static Color LightColor(this MenuCategory item) =>
            item.Switch()
            .Case<Color>(MenuCategory.Improve, Color.FromArgb(255, 101, 115))
            .Case(MenuCategory.Manage, Color.FromArgb(00, 190, 255))
            .Case(MenuCategory.History, Color.FromArgb(00, 202, 117))
            .Case(MenuCategory.Option, Color.FromArgb(255, 134, 48))
            .Case(MenuCategory.Meas, Color.FromArgb(00, 190, 255))
            .Case(MenuCategory.ImproveLoad, Color.FromArgb(255, 101, 115))
            .Case(MenuCategory.ImproveStopTime, Color.FromArgb(255, 134, 048))
            .Case(MenuCategory.MachinerySetting, Color.FromArgb(255, 101, 223))
            .Case(MenuCategory.AdminFunction, Color.FromArgb(169, 153, 255))
            .Case(MenuCategory.Tooling, Color.FromArgb(207, 165, 00))
            .Case(MenuCategory.Favorite, Color.FromArgb(176, 177, 03))
            .Case(MenuCategory.MachineMaker, Color.FromArgb(00, 190, 255))
            .Case(MenuCategory.LinkToTheExternalSystem, Color.FromArgb(00, 204, 168))
            .Case(MenuCategory.MachineryMaintenance, Color.FromArgb(187, 162, 255))
            .Case(MenuCategory.Ai, Color.FromArgb(125, 177, 03))
            .Case(MenuCategory.InHouseApps, Color.FromArgb(00, 202, 214))
            .Case(MenuCategory.AppDashBoard, Color.FromArgb(00, 255, 225).Blend(Color.Black, 0.2))
            .Exception();

        /// <summary>
        /// Returns the image of the category.
        /// </summary>
        /// <param name="item">The category target.</param>
        /// <returns>Returns the image of the category.</returns>
        public static Bitmap Image(this MenuCategory item) =>
            item.Switch()
            .Case<Bitmap>(MenuCategory.Improve, Properties.Resources.ImproveCategory)
            .Case(MenuCategory.Manage, Properties.Resources.ManageCategory)
            .Case(MenuCategory.History, Properties.Resources.HistoryCategory)
            .Case(MenuCategory.Option, Properties.Resources.OptionCategory)
            .Case(MenuCategory.Meas, Properties.Resources.ManageCategory)
            .Case(MenuCategory.ImproveLoad, Properties.Resources.ImproveLoadCategory)
            .Case(MenuCategory.ImproveStopTime, Properties.Resources.ImproveStopTimeCategory)
            .Case(MenuCategory.MachinerySetting, Properties.Resources.MachinerySettingCategory)
            .Case(MenuCategory.AdminFunction, Properties.Resources.AdminFunctionCategory)
            .Case(MenuCategory.Tooling, Properties.Resources.ToolingCategory)
            .Case(MenuCategory.Favorite, Properties.Resources.FavoriteCategory)
            .Case(MenuCategory.MachineMaker, Properties.Resources.MachineMakerCategory)
            .Case(MenuCategory.LinkToTheExternalSystem, Properties.Resources.LinkToTheExternalSystem)
            .Case(MenuCategory.MachineryMaintenance, Properties.Resources.MachineryMaintenanceCategory)
            .Case(MenuCategory.Ai, Properties.Resources.AI)
            .Case(MenuCategory.InHouseApps, Properties.Resources.InHouseAppsCategory)
            .Case(MenuCategory.AppDashBoard, Properties.Resources.AppDashboardCategory)
            .Exception();

    }

}
