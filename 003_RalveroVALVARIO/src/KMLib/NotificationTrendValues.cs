/*
 * Holds one notification's trend data: numeric values keyed by CutResultTrendInfo and text values
 * keyed by CutResultTrendStrType, plus context about the cut such as dates, program, tool and
 * block. The indexers read and write either dictionary directly, so a missing key on read throws.
 * ValueOrDefault first logs a not-found entry through App.AddLog, then falls back to the
 * dictionary's ValueOrDefault lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.KMLib;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Work;

using System.Runtime.Serialization.Json;
using System.ServiceModel;


namespace Ralvero.VALVARIO.KMLib
{
    [Serializable]
    public class NotificationTrendValues
    {
        public Dictionary<Work.CutResultTrendInfo, float> Items { get; }
		public Dictionary<GalleVio.CutResults.CutResultTrendStrType, string> StrItems { get; }= new Dictionary<GalleVio.CutResults.CutResultTrendStrType, string>();

		/// <summary>
		/// Starts with an empty numeric map. StrItems starts empty in both constructors through its
		/// property initializer, so text values are only added later through the indexer.
		/// </summary>
		public NotificationTrendValues() : this(new Dictionary<Work.CutResultTrendInfo, float>()) { }

        public NotificationTrendValues(IDictionary<Work.CutResultTrendInfo, float> items)
        {
            Items = items.ToDictionary();
        }

        public float this[Work.CutResultTrendInfo info] { get => Items[info]; set => Items[info] = value; }

        public bool Contains(Work.CutResultTrendInfo info)
        {
            return Items.ContainsKey(info);
        }

        public float ValueOrDefault(Work.CutResultTrendInfo info)
        {
            // The log is written only on a miss, and the lookup still runs afterwards, so a
            // missing key returns the extension's default instead of throwing.
            if (!Items.ContainsKey(info)) { App.AddLog(MethodInfoLiteMixIn.Method(this), $"Not Found [{info}]", true); }

            return Items.ValueOrDefault(info);
        }

        public string this[GalleVio.CutResults.CutResultTrendStrType type] { get => StrItems[type]; set => StrItems[type] = value; }
        public bool Contains(GalleVio.CutResults.CutResultTrendStrType type)
        {
            return StrItems.ContainsKey(type);
        }

		public string ValueOrDefault(GalleVio.CutResults.CutResultTrendStrType type)
		{
			if (!StrItems.ContainsKey(type)) { App.AddLog(MethodInfoLiteMixIn.Method(this), $"Not Found [{type}]", true); }

			return StrItems.ValueOrDefault(type);
		}

		public DateTime CutBeginDate { get; set; }
        public DateTime MeasDate { get; set; }
        public OperationType OperationType { get; set; }
		public int LogNo{ get; set; }
		public int PathIndex{ get; set; }
		public int IterationCount{ get; set; } = 1;
		public int BlockNo{ get; set; }
		public bool IsDelay{ get; set; }
		public McPrgInfo MainPrgInfo{ get; set; } = new McPrgInfo();
		public string MainPrgName{ get; set; } = "";
		/// <summary>
		/// The tool number stays at ToolHelper.InvalidNo until a caller assigns a real tool.
		/// </summary>
		public int ToolNo{ get; set; } = GalleVio.ToolHelper.InvalidNo;
		public string PrgName{ get; set; } = "";
		public McPrgCode PrgCode{ get; set; }
	}
}
