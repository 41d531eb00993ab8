/*
 * Holds a load distribution's edits together with the search they belong to, saves and loads them
 * as indented JSON, and compares them with a config. LoadSaveInfo keeps a copy of the edits and
 * search as last saved or loaded. A caller can later ask it whether the current config and edits
 * still match that copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalleVio.AutomaticProductionLoads;
using Newtonsoft.Json;

namespace Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.LoadDistribute
{
    /// <summary>The edits of a load distribution as saved to a file, with the search they belong to.</summary>
    public class ScheduleEditedDataList
    {
        public string ScheduleId { get; set; } = "";
        public string ScheduleName { get; set; } = "";
        public List<string> McIds { get; set; } = new List<string>();
        public DateTime SpanStart { get; set; }
        public DateTime SpanEnd { get; set; }
        public List<ScheduleEditedData> EditList { get; set; } = new List<ScheduleEditedData>();

        public bool Read(string path)
        {
            // Replace makes lists from the file take the place of the current ones instead of
            // being appended to them. File and JSON errors are thrown, so the method either
            // returns true or throws.
            JsonConvert.PopulateObject(File.ReadAllText(path), this, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
            return true;
        }

        public bool Write(string path)
        {
            File.WriteAllText(path, JsonConvert.SerializeObject(this, Formatting.Indented));
            return true;
        }

        /// <summary>Saved for the same schedule, months and machines as config.</summary>
        public bool EqualsLoadConfig(LoadDistributeConfig config) =>
            ScheduleId == config.ScheduleId && SpanStart == config.SpanStart && SpanEnd == config.SpanEnd &&
            McIds.OrderBy(x => x).SequenceEqual(config.McIds.OrderBy(x => x));

        /// <summary>
        /// Takes the schedule id, machines and months; the schedule name is left as it is.
        /// </summary>
        public void CopyFromLoadConfig(LoadDistributeConfig config)
        {
            ScheduleId = config.ScheduleId;
            McIds = new List<string>(config.McIds);
            SpanStart = config.SpanStart;
            SpanEnd = config.SpanEnd;
        }
    }

    /// <summary>The search and edits as last saved or loaded, to tell whether there are unsaved edits.</summary>
    internal class LoadSaveInfo
    {
        readonly ScheduleEditedDataList Saved;

        public LoadSaveInfo() { }

        public LoadSaveInfo(LoadDistributeConfig config, List<ScheduleEditedData> edits)
        {
            // Each edit is copied field by field, so later changes to the caller's edit objects do
            // not alter what counts as saved.
            Saved = new ScheduleEditedDataList { EditList = edits.Select(x => new ScheduleEditedData { McId = x.McId, Date = x.Date, Count = x.Count, ScheduleId = x.ScheduleId, MainProgramName = x.MainProgramName, ProcessName = x.ProcessName, PartsNum = x.PartsNum }).ToList() };
            Saved.CopyFromLoadConfig(config);
        }

        /// <summary>Nothing saved or loaded yet.</summary>
        public bool IsDefault() => Saved == null;

        /// <summary>
        /// Returns true only when something is saved and its search matches config. Both edit lists
        /// must also have the same length, and every current edit needs a saved one that
        /// EqualsEditedInfo accepts with the same Count. The order of the edits does not matter.
        /// </summary>
        public bool EqualsInfo(LoadDistributeConfig config, List<ScheduleEditedData> edits) =>
            Saved != null && Saved.EqualsLoadConfig(config) && Saved.EditList.Count == edits.Count &&
            edits.All(x => Saved.EditList.Any(y => y.EqualsEditedInfo(x) && y.Count == x.Count));
    }
}
