/*
 * Combinable bit flags; SlideAxisMoving together with Downward gives 1 + 4 = 5.
 */
using System;

namespace Ralvero.VALVARIO.KMLib.Welders
{
    [Flags]
    public enum WelderStatusFlags
    {
        None=0, SlideAxisMoving = 1 <<0, PosAxisMoving = 1 << 1, Downward = 1 << 2
    }
}
