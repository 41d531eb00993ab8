/*
 * GetAll returns every AiAlarmResultType value through the shared EnumMixIn helper.
 */
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace GalleVio.Ai
{
    public static class AiAlarmResultTypeMixIn
    {
        public static List<AiAlarmResultType> GetAll() => EnumMixIn.GetAll<AiAlarmResultType>();
    }
}
