/*
 * Name looks up a type's name in an EnumInfo that is built once from PipeApp.ResStr.
 */
using Ralvero.Common.Data;

namespace GalleVio.Ai
{
    public static class AiSimulatedNgTypeMixIn
    {
        public static string Name(this AiSimulatedNgType type) => Info[type].GetName();

        static readonly EnumInfo<AiSimulatedNgType> Info = new EnumInfo<AiSimulatedNgType>(PipeApp.ResStr, nameof(AiSimulatedNgType));
    }
}
