/*
 * Converts a DataGetFlag to a float by way of its integer value.
 */
namespace Ralvero.VALVARIO.KMLib.Enums {
    using Ralvero.Common.Data;

    public static class DataGetFlagMixIn {
        public static float ToFloat(this DataGetFlag flag) {
            return flag.ToInt().ToFloat();
        }
    }
}
