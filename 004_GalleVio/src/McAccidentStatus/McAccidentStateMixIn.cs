/*
 * Gives each McAccidentState its display name through an EnumInfo built once over PipeApp.ResStr
 * and the name "McAccidentState".
 */
using Ralvero.Common.Data;

namespace GalleVio.McAccidentStatus
{
    public static class McAccidentStateMixIn
    {
        static readonly EnumInfo<McAccidentState> Info = new EnumInfo<McAccidentState>(PipeApp.ResStr, nameof(McAccidentState));

        public static string Name(this McAccidentState state) => Info[state].GetName();
    }
}
