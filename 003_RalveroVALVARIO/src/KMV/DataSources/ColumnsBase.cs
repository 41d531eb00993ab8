using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    /// <summary>
    /// Base class for entities linked to views
    /// </summary>
    public abstract class ColumnsBase : IDisposable
    {
        /// <summary>
        /// Before GetGraphValue
        /// <para>the used value when grid view row data to graph value.</para>
        /// </summary>
        /// <param name="graphItemInfo">Target graph item info</param>
        /// <returns>the value</returns>
        public abstract object BeforeGetGraphValue(GraphItemInfo graphItemInfo);

        /// <summary>
        /// Get converted value.
        /// </summary>
        /// <param name="graphItemInfo">Target graph item info</param>
        /// <returns>the value</returns>
        public object GetGraphValue(GraphItemInfo graphItemInfo)
        {
            // A non-null result from BeforeGetGraphValue wins. Otherwise the public property named
            // by ColumnName is read by reflection, and a missing property gives null.
            var val = BeforeGetGraphValue(graphItemInfo) ?? GetType().GetProperty(graphItemInfo.ColumnName)?.GetValue(this, null);

            // Nullable numbers are turned into double, with null becoming 0, so graphs always
            // receive a number.
            if (graphItemInfo.Type == typeof(double?))
            {
                val = ((double?)val) ?? 0.0;
            }
            else if (graphItemInfo.Type == typeof(int?))
            {
                val = (((int?)val) ?? 0).ToDbl();
            }
            else if (graphItemInfo.Type == typeof(int))
            {
                // A plain int column needs a non-null value, because unboxing null throws.
                val = ((int)val).ToDbl();
            }
            else if (graphItemInfo.Type == typeof(string))
            {
                // Null strings become "". Any other type is returned unchanged.
                val = val ?? "";
            }

            return val;
        }

        /// <summary>
        ///	Convert data to string list in the display order.
        /// </summary>
        /// <returns>a list of string converted to the string</returns>
        public List<string> DataToStrings()
        {
            var thisType = GetType();
            // The display order is built once per runtime type and cached in the static
            // PropertyConvertInfo, which all subclasses share.
            if(PropertyConvertInfo.ContainsKey(thisType).Not())
            {
                PropertyConvertInfo.Add(thisType, new KeyValueList<int, System.Reflection.PropertyInfo>());

                // 表示・非表示攻略
                foreach (var propertyInfo in GetType().GetProperties())
                {
                    var attr = (GridDisplayAttributeBase)propertyInfo.GetCustomAttributes(typeof(GridDisplayAttributeBase), false).FirstOrDefault();
                    // Only properties with a grid attribute and IsDisplay set produce output.
                    if (attr == null || attr.IsDisplay.Not()) continue;

                    PropertyConvertInfo[thisType].Add(attr.ColumnOrder, propertyInfo);
                }

                // 表示順攻略
                PropertyConvertInfo[thisType] = new KeyValueList<int, System.Reflection.PropertyInfo>(PropertyConvertInfo[thisType].OrderBy(x => x.Key).ToList());
            }

            var colParam = new List<string>();

            // データを順番に文字列化
            foreach (var pair in PropertyConvertInfo[thisType])
            {
                // A null property value becomes an empty string, so the list always has one entry
                // per displayed column.
                colParam.Add(pair.Value.GetValue(this)?.ToString() ?? "");
            }

            return colParam;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public virtual void Dispose()
        {
        }

        /// <summary>
        /// Display order property.
        /// </summary>
        public static Dictionary<Type, KeyValueList<int, System.Reflection.PropertyInfo>> PropertyConvertInfo { get; set; } = new Dictionary<Type, KeyValueList<int, System.Reflection.PropertyInfo>>();
    }


}
