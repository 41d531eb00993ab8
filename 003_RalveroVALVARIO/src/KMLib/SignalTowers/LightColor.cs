/*
 * Serializable light colors and states; Flashing is fixed at 4, so no state has value 3.
 */
using System;

namespace Ralvero.VALVARIO.KMLib.SignalTowers
{
    [Serializable]
    public enum LightColor
    {
        Red, Yellow, Green, Blue, White, None
    }
    [Serializable]
    public enum LightState
    {
        None, Off, On, Flashing = 4
    }
}
