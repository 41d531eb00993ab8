using System.Collections.Generic;
using Ralvero.Common.Data;

namespace GalleVio.Enums
{
    /// <summary>The tool change value types shared by the logger and the viewer.</summary>
    public static class ToolChangeValueTypeMixinPipe
    {
        public static List<ToolChangeValueType> GetAll() => new EnumInfo<ToolChangeValueType>().GetAll();
    }
}
