using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;

namespace GalleVio.AzureDb.SearchConditions
{
    public static class HistoryDataSearchHelper
    {
        /// <summary>
        /// A new search condition for each message type that has one: the condition class named after the type
        /// ("{type}SearchCondition" in this namespace).
        /// </summary>
        public static Dictionary<MessageType, ConfigBase> GetAllConditions()
        {
            var assembly = typeof(SearchConditionBase).Assembly;
            var ret = new Dictionary<MessageType, ConfigBase>();
            foreach (var type in Enum.GetValues(typeof(MessageType)).Cast<MessageType>())
            {
                var conditionType = assembly.GetType($"{typeof(SearchConditionBase).Namespace}.{type}SearchCondition");
                if (conditionType != null && !conditionType.IsAbstract && typeof(ConfigBase).IsAssignableFrom(conditionType))
                    ret[type] = (ConfigBase)Activator.CreateInstance(conditionType);
            }
            return ret;
        }
    }
}
