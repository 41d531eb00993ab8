
/*
 * Supplies graph ordering, string parsing and localized display names for WorkerStateType. Parsing
 * falls back to Unknown for text it cannot read. Display names come from resource numbers 1–3 of
 * the "WorkerStateType" group, and values outside the three handled states throw.
 */
using GalleVio;

using System;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib.WorkerDataLinkages
{
    public static class WorkerStateTypeMixin
    {
        /// <summary>
        /// This fixed order (Exists, NotExist, Unknown) is the order returned for graph use.
        /// </summary>
        public static List<WorkerStateType> GetAllForGraph() =>
            new List<WorkerStateType> { WorkerStateType.Exists, WorkerStateType.NotExist, WorkerStateType.Unknown };

        /// <summary>
        /// Enum.TryParse also accepts numeric strings, so "5" parses even if no member has that
        /// value.
        /// </summary>
        public static WorkerStateType FromStr(string str) =>
            Enum.TryParse<WorkerStateType>(str, out var ret) ? ret : WorkerStateType.Unknown;

        public static string DisplayName(this WorkerStateType type)
        {
            switch (type)
            {
                case WorkerStateType.NotExist: return ResStr(1);
                case WorkerStateType.Exists: return ResStr(2);
                case WorkerStateType.Unknown: return ResStr(3);
                default: throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        private static string ResStr(int no) => App.ResStr.Get("WorkerStateType", no);
    }
}
