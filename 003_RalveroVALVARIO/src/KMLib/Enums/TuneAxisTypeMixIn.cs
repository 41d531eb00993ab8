/*
 * Converts between TuneAxisType and McAxisType in both directions, mapping X, Y and Z to the
 * member of the same name on the other side. Any other value throws ArgumentOutOfRangeException.
 */
namespace Ralvero.VALVARIO.KMLib.Enums {
    using System;

    using GalleVio.ChipFragmentationPrgs;

    public static class TuneAxisTypeMixIn {
        public static McAxisType ToMcAxis(this TuneAxisType type) {
            switch (type) {
                case TuneAxisType.X:
                    return McAxisType.X;

                case TuneAxisType.Y:
                    return McAxisType.Y;

                case TuneAxisType.Z:
                    return McAxisType.Z;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>
        /// This is the inverse of ToMcAxis: ToTuneAxis(ToMcAxis(t)) returns t for each of X, Y and
        /// Z.
        /// </summary>
        public static TuneAxisType ToTuneAxis(this McAxisType type) {
            switch (type) {
                case McAxisType.X:
                    return TuneAxisType.X;

                case McAxisType.Y:
                    return TuneAxisType.Y;

                case McAxisType.Z:
                    return TuneAxisType.Z;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }
    }
}
