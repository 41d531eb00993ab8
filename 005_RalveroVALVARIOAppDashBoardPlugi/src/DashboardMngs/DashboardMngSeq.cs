namespace Ralvero.VALVARIO.AppDashBoardPlugin.DashboardMngs
{
    /// <summary>The dashboard being edited.</summary>
    public class DashboardMngSeq
    {
        public DashboardAppConfig EditedConfig { get; set; } = new DashboardAppConfig();

        /// <summary>Turns the app's link to the dashboard's machine choice on or off.</summary>
        public void EditAppLink(string appId)
        {
            if (EditedConfig.Apps.TryGetValue(appId, out var app))
                app.Linked = !app.Linked;
        }
    }
}
