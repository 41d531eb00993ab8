namespace GalleVio
{
    public static class ToolHelper
    {
        /// <summary>The tool number of no tool.</summary>
        public const int InvalidNo = -1;
    }
}
