/*
 * Persists a start date, a list of IDs, a tool number, a path index, a list of graph display items
 * and one flag in an INI store, after the base settings. A Flow property builds a read/write
 * description on every access, and ReadInner and WriteInner run the base step before it. Graph
 * items are stored as a count key plus one child entry per item, keyed GraphDisplayItems_0,
 * GraphDisplayItems_1 and so on. ForAiAlarm is registered after the custom read and write blocks.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common;
using Ralvero.Common.Data;
using System.Xml.Serialization;

namespace Ralvero.VALVARIO.KMLib.ShareConfigs
{
    public class CutResultFormShareConfig : DataShareConfigBase
    {
        public DateTime BeginDate { get; set; }
        public List<string> McIds { get; set; }
        public int ToolNo { get; set; }
        public int PathIndex { get; set; }
        public List<CutResultGraphDisplayItem> GraphDisplayItems { get; set; }
        public bool ForAiAlarm { get; set; }

        /// <summary>
        /// Both lists are created here so the read block's Clear and the write block's Count work
        /// on a new instance. MenuId is fixed to "ProcessData".
        /// </summary>
        public CutResultFormShareConfig()
        {
            GraphDisplayItems = new List<CutResultGraphDisplayItem>();
            McIds = new List<string>();
			MenuId = "ProcessData";
        }

        /// <summary>
        /// A new IniFlow bound to this instance is built on each access, so Read and Write each
        /// work with their own copy.
        /// </summary>
        IniFlow<CutResultFormShareConfig> Flow
        {
            get
            {
                var ret = new IniFlow<CutResultFormShareConfig>(this);

                ret.AddSection("General");
                ret.AddRead(() =>
                {
                    var ini = ret.Ini;
                    BeginDate = ini.GetValue<DateTime>("BeginDate", default);
                    McIds = ini.GetValue("McIds", new List<string>());
                    // The fallbacks passed are -1 for ToolNo and 0 for PathIndex.
                    ToolNo = ini.GetValue("ToolNo", -1);
                    PathIndex = ini.GetValue("PathIndex", 0);
                    var count = ini.GetValue("GraphDisplayItemsCount", 0);
                    // The list is cleared first so repeated reads replace the items instead of
                    // appending to them.
                    GraphDisplayItems.Clear();
                    // For example, a stored count of 3 loads children GraphDisplayItems_0 to
                    // GraphDisplayItems_2 in that order.
                    for (var i = 0; i < count; i++)
                    {
                        var item = new CutResultGraphDisplayItem();
                        item.ReadChild(ini, $"{nameof(GraphDisplayItems)}_{i}");
                        GraphDisplayItems.Add(item);
                    }
                });
                ret.AddWrite(() =>
                {
                    var ini = ret.Ini;
                    ini.SetValue("BeginDate", BeginDate, true);
                    ini.SetValue("McIds", McIds);
                    ini.SetValue("ToolNo", ToolNo);
                    ini.SetValue("PathIndex", PathIndex);
                    // The count is written before the items because the read block needs it to
                    // know how many child entries to load.
                    ini.SetValue($"GraphDisplayItemsCount", GraphDisplayItems.Count);
                    for (var i = 0; i < GraphDisplayItems.Count; i++)
                    {
                        GraphDisplayItems[i].WriteChild(ini, ret.All ,$"{nameof(GraphDisplayItems)}_{i}");
                    }
                });

                ret.Add(x => x.ForAiAlarm, false);

                return ret;
            }
        }

        protected override bool ReadInner(IniBase ini)
        {
            if (!base.ReadInner(ini)) return false;

            return Flow.Read(ini);
        }

        public override void Validate()
        {
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (!base.WriteInner(ini, all)) return false;

            return Flow.Write(ini, all);
        }
    }
}
