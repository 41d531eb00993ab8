using System.Collections.Generic;

namespace GalleVio.Enums
{
    public static class ToolChangeValueTypeMixinPipe
    {
        /// <summary>
        /// The kinds of value a tool change is judged by without tool management, in enum order:
        /// the named kinds except ToolMng (the kinds past Electricity_CO2 are the logger's
        /// measured values, not settings).
        /// </summary>
        public static List<ToolChangeValueType> GetAll() => new List<ToolChangeValueType>
        {
            ToolChangeValueType.Count,
            ToolChangeValueType.Time,
            ToolChangeValueType.Distance,
            ToolChangeValueType.Power,
            ToolChangeValueType.Electricity,
            ToolChangeValueType.Electricity_CO2,
        };
    }
}
