using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMVL
{
    public static class KmvlMixIn
    {
        /// <summary>
        /// The span's first steady value: the first and last samples (the block's start and end)
        /// are cut where there are more than two; 0 for no samples.
        /// </summary>
        public static float CutAndFirst(this List<float> values) =>
            values.Count > 2 ? values[1] : values.FirstOrDefault();
    }
}
