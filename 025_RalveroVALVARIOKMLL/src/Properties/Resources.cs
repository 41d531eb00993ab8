/*
 * Gives the logger's resources through one ResourceManager over the assembly's
 * Properties.Resources data: DebugPrgNames is read as a string via ResString, FanucRobotPg1 as a
 * byte array.
 */
namespace Ralvero.VALVARIO.KMLL.Properties
{
    /// <summary>
    /// ロガーのリソース (Properties/Resources.resx)
    /// </summary>
    internal class Resources
    {
        internal static global::System.Resources.ResourceManager ResourceManager { get; } =
            new global::System.Resources.ResourceManager("Ralvero.VALVARIO.KMLL.Properties.Resources", typeof(Resources).Assembly);

        internal static string DebugPrgNames => Ralvero.Common.ResString.Get(ResourceManager, nameof(DebugPrgNames));

        internal static byte[] FanucRobotPg1 => (byte[])ResourceManager.GetObject(nameof(FanucRobotPg1));
    }
}
