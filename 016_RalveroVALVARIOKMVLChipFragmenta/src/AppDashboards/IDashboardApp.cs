namespace Ralvero.VALVARIO.KMVL.AppDashboards
{
    /// <summary>A screen that can be placed on the app dashboard (nothing calls through it yet).</summary>
    public interface IDashboardApp
    {
    }
}
