using System;

namespace Ralvero.Common.Data
{
    public static partial class FloatMixIn
    {
        public static float Sqrt(this float value) => (float)Math.Sqrt(value);

        /// <summary>value / divisor, or 0 when divisor is 0.</summary>
        public static float Div(this float value, float divisor) => divisor == 0 ? 0 : value / divisor;
    }
}
