/*
 * Gives each DataSearchType its display name through one EnumInfo built from App.ResStr and the
 * enum's name.
 */
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.DataSearchs
{
    public static class DataSearchTypeMixIn
    {
        private static readonly EnumInfo<DataSearchType> Info = new EnumInfo<DataSearchType>(App.ResStr, nameof(DataSearchType));

        public static string Name(this DataSearchType type) => Info[type].GetName();
    }
}
