/*
 * Describes the columns of the welder productivity table and the colouring of its valued cells. A
 * column either names a property of WelderProductivityResult or an operation type whose time comes
 * from the result's OperationTimes, and GetValue reads whichever is set. WelderProductivitySeq
 * keeps all columns, the chosen ones and thresholds per value type.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GalleVio;
using GalleVio.AzureDb.Plugin;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.WelderProductivityPlugin
{
    /// <summary>Valued columns the thresholds colour.</summary>
    public enum WelderProductivityValueType { ArcTimeRate, CycleTime }

    /// <summary>A column of the productivity table: a property of the result or an operation's time.</summary>
    public class WelderProductivityColumn
    {
        public string Header { get; set; }
        public string DisplayProperty { get; set; }
        public bool IsDetail { get; set; }
        public OperationType? CycleTimeOperationType { get; set; }
        public string Format { get; set; } = "";
        public WelderProductivityValueType? ValueType { get; set; }
    }

    /// <summary>Warning/alarm limits of a value; a rate is bad below them, a time above them.</summary>
    public class WelderProductivityThreshold
    {
        public double Warning { get; set; }
        public double Alarm { get; set; }

        public Color GetColor(double value, WelderProductivityValueType type)
        {
            // Flipping the sign lets one pair of tests serve both directions, Alarm checked first:
            // ArcTimeRate with Alarm 50, Warning 70 and value 60 gives -60 < -50 but -60 >= -70,
            // so Yellow; CycleTime with Alarm 120 and value 130 gives Red. NaN limits never
            // compare true, so they give White.
            var sign = type == WelderProductivityValueType.ArcTimeRate ? -1 : 1;
            if (sign * value >= sign * Alarm) return Color.Red;
            if (sign * value >= sign * Warning) return Color.Yellow;
            return Color.White;
        }
    }

    public class WelderProductivitySeq
    {
        public MachineMajorType MajorType { get; set; } = MachineMajorType.ArcWelder;
        public List<WelderProductivityColumn> AllColumns { get; } = new List<WelderProductivityColumn>();
        /// <summary>The columns the user selected.</summary>
        public List<WelderProductivityColumn> Columns { get; } = new List<WelderProductivityColumn>();
        public Dictionary<WelderProductivityValueType, WelderProductivityThreshold> Thresholds { get; } = new Dictionary<WelderProductivityValueType, WelderProductivityThreshold>();

        /// <summary>
        /// A type without thresholds gets NaN limits, so its cells stay white.
        /// </summary>
        public WelderProductivityThreshold GetThreshold(WelderProductivityValueType type) => Thresholds.ValueOrDefault(type) ?? new WelderProductivityThreshold { Warning = double.NaN, Alarm = double.NaN };
    }

    internal static class WelderProductivityResultMixIn
    {
        public static object GetValue(this WelderProductivityResult result, WelderProductivityColumn column)
        {
            // An operation type takes precedence over DisplayProperty; otherwise the property is
            // found by its exact public name, and an unknown name gives null.
            if (column.CycleTimeOperationType != null) return result.OperationTimes.ValueOrDefault(column.CycleTimeOperationType.Value);
            return typeof(WelderProductivityResult).GetProperty(column.DisplayProperty)?.GetValue(result);
        }
    }
}
