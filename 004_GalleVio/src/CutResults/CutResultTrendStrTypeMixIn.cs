/*
 * GetAll lists the CutResultTrendStrType values through the library helper EnumMixIn.GetAll.
 */
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace GalleVio.CutResults
{
    public static class CutResultTrendStrTypeMixIn
    {
        public static List<CutResultTrendStrType> GetAll() => EnumMixIn.GetAll<CutResultTrendStrType>();
    }
}
