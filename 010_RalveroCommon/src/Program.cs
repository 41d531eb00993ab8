namespace Ralvero.Common
{
    /// <summary>
    /// Start-up of the library: every entry class calls Init, which runs its set-up once.
    /// </summary>
    internal static class Program
    {
        public static ResString ResStr { get; } = new ResString(Resources.CommonResString.ResourceManager);

        /// <summary>
        /// Called by the library's entry classes before first use; loading this class sets up
        /// ResStr.
        /// </summary>
        public static void Init()
        {
        }
    }
}
