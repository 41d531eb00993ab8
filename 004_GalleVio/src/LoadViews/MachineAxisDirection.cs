/*
 * Two axis directions, Horizontal (0) and Vertical (1).
 */
namespace GalleVio.LoadViews
{
    public enum MachineAxisDirection
    {
        Horizontal,
        Vertical,

        /// <summary>
        /// Alias that compares equal to Horizontal.
        /// </summary>
        Horizon = Horizontal,
    }
}
