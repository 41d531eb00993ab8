/*
 * Holds the tool records of one machining path and saves them to, and loads them from, an
 * SQLite-backed ini store. The records sit in three collections: Items, keyed by row index;
 * OnumTools, groups keyed by ToolsKey; and UsedProcessTools, a second set of ToolsKey groups kept
 * for processes that have been used. Section names get a suffix from PathNo, so several paths can
 * share one store. Lookups by tool number go through ToolNoKeyItems, a cache built on first use
 * and dropped after each read. Validate trims every collection to its limit, and
 * ReflectByAddOrUpdate merges another PathTools into this one and then calls Validate.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Mc;
using GalleVio;
using GalleVio.Enums;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    public class PathTools : ConfigBase
    {
        /// <summary>
        /// Caps how many UsedProcessTools groups ReadInner loads and how many ResizeUsedTools
        /// keeps.
        /// </summary>
        private readonly int UsedToolsLimit       = 20;
        /// <summary>
        /// Caps how many OnumTools groups ReadInner loads and how many ResizeOnumTools keeps.
        /// </summary>
        private readonly int OnumToolsLimit       = 100;

        /// <summary>
        /// Validate cuts Items and each OnumTools group down to this many entries.
        /// </summary>
        public static int ToolMaxIndex => 10000;

        /// <summary>
        /// Keyed by row index, not by tool number, so two rows can hold the same No;
        /// CheckUnDuplication reports such repeats.
        /// </summary>
        public SortedList<int, Tool> Items { get; set; }

        /// <summary>
        /// Tool lists per program/process group; inside each group the key is the tool number.
        /// </summary>
        public Dictionary<ToolsKey, SortedList<int, Tool>> OnumTools { get; set; }

        /// <summary>
        /// Zero gives plain section names; any other value adds a suffix, so 2 turns "Tools" into
        /// "Tools_2".
        /// </summary>
        public int PathNo { get; set; }

        /// <summary>
        /// A null value means the cache must be rebuilt from Items on the next read.
        /// </summary>
        private SortedList<int, Tool> _ToolNoKeyItems { get; set; }

        public List<string> ToolTypes { get; set; }
        
        public Dictionary<ToolsKey, SortedList<int, Tool>> UsedProcessTools { get; set; }

        public LifeMacroValueType LifeMacroValueType { get; set; }

        public PathTools()
        {
            Items = new SortedList<int, Tool>();
            // Starts null so the first read of ToolNoKeyItems builds the cache.
            ToolNoKeyItems = null;

            ToolTypes = new List<string>();
            OnumTools = new Dictionary<ToolsKey, SortedList<int, Tool>>();
            UsedProcessTools = new Dictionary<ToolsKey, SortedList<int, Tool>>();
            PathNo = 0;
        }

        #region Property
        /// <summary>
        /// A new list of the tools in row-index order, taken at the time of the call.
        /// </summary>
        public List<Tool> Values => Items.Values.ToList();

        public SortedList<int, Tool> ToolNoKeyItems
        {
            get
            {
                // The cache is rebuilt only while it is null, so code that changes Items must call
                // ClearToolNoKeyItems before number lookups can see the change.
                if(_ToolNoKeyItems == null)
                {
                    RefreshToolNoKeyItems();
                }
                return _ToolNoKeyItems;
            }
            private set
            {
                _ToolNoKeyItems = value;
            }
        }

        /// <summary>
        /// Adds the base rows to the tools of every onum group; UsedProcessTools is not counted.
        /// With 5 rows and groups of 3 and 4 tools this returns 12.
        /// </summary>
        public int AllToolCount
        {
            get
            {
                var items = this.Count;
                var onums = OnumTools.Sum(x => x.Value.Count);
                return items + onums;
            }
        }

        public int Count => Items.Count;

        protected override string DefaultFilePath => App.AppDataPath + $"\\{FileName}";

        public static string FileName => $"Tools.db";

        public bool IsWearErr => Items.Values.Any(x => x.IsWearErr);
        #endregion

        #region Index
        /// <summary>
        /// An index that is not present gives a new empty Tool instead of an exception; that Tool
        /// is not added to Items.
        /// </summary>
        public Tool this[int rowIndex]
        {
            get
            {
                if (!Items.ContainsKey(rowIndex)) { return new Tool(); }
                return Items[rowIndex];
            }
        }
        #endregion

        #region Method
        public List<int> SortedNos
        {
            get
            {
                // Tool numbers in ascending order, repeats included, so the list has one entry per
                // row.
                var retList = new List<int>(Items.Select(x => x.Value.No).ToList());
                retList.Sort();
                return retList;
            }
        }

        public List<string> Types => ToolTypes;

        /// <summary>
        /// Returns true when no tool number appears on more than one row. For Nos 3,5,3,3 the loop
        /// adds 3 to the list twice, and RemoveOverlap and Sort then shape the list that is handed
        /// back; the result is true only when that final list is empty.
        /// </summary>
        public bool CheckUnDuplication(out List<int> list)
        {
            list = new List<int>();
            var usedList = new List<int>();
            var keys = Items.Keys.ToList();

            foreach (int index in keys)
            {
                int no = this.Items[index].No;
                if (usedList.Contains(no))
                {
                    list.Add(no);
                }
                else
                {
                    usedList.Add(no);
                }
            }
            list = list.RemoveOverlap();
            list.Sort();

            return (list.Count == 0) ? true : false;
        }

        /// <summary>
        /// Looks up a tool number through the cache, not a row index.
        /// </summary>
        public bool Contains(int no)
        {
            return ToolNoKeyItems.ContainsKey(no);
        }

        /// <summary>
        /// The common key always counts as present because GetProcessTools maps it to Items.
        /// </summary>
        public bool ContainsToolsKey(ToolsKey key)
        {
            if (key.KeyIsCommon())
            {
                return true;
            }

            if (OnumTools.ContainsKey(key))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A common key, or a group that is not found, falls back to the base list, which then
        /// answers whether the number exists.
        /// </summary>
        public bool Contains(ToolsKey key, int no)
        {
            if (!key.KeyIsCommon() && OnumTools.ContainsKey(key))
            {
                return OnumTools[key].ContainsKey(no);
            }

            return Contains(no);
        }

        protected override IniBase CreateIni(string path)
        {
            return new IniOnSQLite(path);
        }

        public ToolExcel Excel(ToolInfos infos)
        {
            return new ToolExcel(this, infos);
        }

        /// <summary>
        /// An unknown number gives a new Tool that has only No set; it is not stored.
        /// </summary>
        public Tool Find(int no)
        {
            if (ToolNoKeyItems.ContainsKey(no))
            {
                return ToolNoKeyItems[no];
            }
            else
            {
                return new Tool { No = no };
            }
        }

        /// <summary>
        /// Falls back to the base list both when the group is missing and when the group lacks
        /// tNum.
        /// </summary>
        public Tool Find(ToolsKey key, int tNum)
        {
            if (OnumTools.ContainsKey(key) && OnumTools[key].ContainsKey(tNum))
            {
                return OnumTools[key][tNum];
            }

            return Find(tNum);
        }

        public System.Collections.Generic.IEnumerator<KeyValuePair<int, Tool>> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        /// <summary>
        /// Returns the stored list itself for the common key and for known groups, so edits to it
        /// change this object; an unknown key gets a detached empty list.
        /// </summary>
        public SortedList<int, Tool> GetProcessTools(ToolsKey process)
        {
            if (process.KeyIsCommon()) 
            {
                return Items; 
            }

            if (OnumTools.ContainsKey(process))
            {
                return OnumTools[process];
            }

            return new SortedList<int, Tool>();
        }

        /// <summary>
        /// For example, "Tool3" with PathNo 1 becomes "Tool3_1".
        /// </summary>
        private string GetSection(string baseSection)
        {
            if (PathNo != 0)
            {
                return baseSection + $"_{PathNo.ToString()}";
            }
            else
            {
                return baseSection;
            }
        }

        public bool IsToolChange(ToolChangeValueType type)
        {
            return Items.Values.Any(x => x.IsToolChange(type));
        }
        #endregion

        #region Read & Write Base

        public static string BaseSectionName => "Tools";

        public static string TypesBaseSectionName => "Types";

        public static string ProcessBaseSectionName => "ProcessTools";

        /// <summary>
        /// Reads in a fixed order: the base section (macro type and row count), one section per
        /// row, the Types section, the onum groups, and last the process groups. It returns false
        /// as soon as any tool fails to read, and the collections are left partly filled.
        /// </summary>
        protected override bool ReadInner(IniBase ini)
        {
            // Base

            ini.Section = GetSection(BaseSectionName);

            LifeMacroValueType = ini.GetValue("LifeMacroValueType", default(LifeMacroValueType));
            
            int count = ini.GetValue("Count", 0);
            Items.Clear();
            for (int i = 0; i < count; i++)
            {
                var tool = new Tool();
                ini.Section = GetSection("Tool" + i.ToString());

                int index = ini.GetValue("Index", 0);

                // When an index repeats, the first row read keeps it and the later row is skipped
                // without being read.
                if (Items.ContainsKey(index))
                {
                    continue;
                }

                if (!tool.Read(ini))
                {
                    return false;
                }

                Items.Add(index, tool);
            }

            ini.Section = GetSection(TypesBaseSectionName);

            count = ini.GetValue("Count", 0);
            Types.Clear();
            for (int i = 0; i < count; i++)
            {
                string type = ini.GetValue($"Type{i.ToString()}", "");
                Types.Add(type);
            }

            // Items has just been rebuilt, so the number cache is dropped and rebuilt on its next
            // use.
            ClearToolNoKeyItems();


            // onum Tools

            OnumTools.Clear();

            // Read while the section is still the Types section, which is where WriteInner writes
            // this count.
            int onumsCount = ini.GetValue("OnumToolsCount", 0);
            onumsCount     = Math.Min(onumsCount, OnumToolsLimit);
            for (int i = 0; i < onumsCount; i++)
            {
                ini.Section = GetSection($"OnumTools{i}");

                // The stored program number is turned into a name; when PrgNameEnabled is set, the
                // stored ProgramName replaces it.
                string gOnum = McPrgFuncs.PrgNoToStr(ini.GetValue("Onum", 0));
                string gProcessName = ini.GetValue("ProcessName", "");
                string gPartsNo = ini.GetValue("PartsNo", "");
                DateTime gSaveDate = ini.GetValue("KeyTime", DateTime.MinValue);

                if (ini.GetValue("PrgNameEnabled",false))
                {
                    gOnum = ini.GetValue("ProgramName", "");
                }

                var info = new ToolsKey(gOnum, gProcessName, gPartsNo, gSaveDate);

                // A group whose key EqualsKey one already loaded is skipped in full, so the first
                // record of it wins.
                bool keyJudge = OnumTools.Keys.Any(x => x.EqualsKey(info));

                if (keyJudge == false)
                {
                    var pt = new SortedList<int, Tool>();
                    int count1 = ini.GetValue("ToolCount", 0);
                    for (int j = 0; j < count1; j++)
                    {
                        var tool = new Tool();
                        int no = ini.GetValue($"TNum{j}", 0);
                        // A repeated tool number inside a group keeps the first tool read.
                        if (pt.ContainsKey(no))
                        {
                            continue;
                        }
                        if (!tool.ReadChild(ini, $"Tool{j}"))
                        {
                            return false;
                        }
                        pt.Add(no, tool);

                    }

                    // A key that matches by name only (EqualsName) has its tool list replaced, and
                    // the key object already in the dictionary, with its save date, stays.
                    bool nameJudge = OnumTools.Keys.Any(x => x.EqualsName(info));
                    if (nameJudge == true)
                    {
                        var eq = OnumTools.Keys.FirstOrDefault(x => x.EqualsName(info));
                        OnumTools[eq] = pt;
                    }
                    else
                    {
                        OnumTools.Add(info, pt);
                    }
                }

            }

            // ProcessTools

            ini.Section = GetSection(ProcessBaseSectionName);

            UsedProcessTools.Clear();

            int processCount = ini.GetValue("ProcessToolsCount", 0);
            processCount = Math.Min(processCount, UsedToolsLimit);
            for (int i = 0; i < processCount; i++)
            {
                // Every process group lives in the one ProcessTools section and is told apart only
                // by this SubKey.
                ini.SubKey = $"ProcessTool{i}";

                string gPgName = McPrgFuncs.PrgNoToStr(ini.GetValue("Onum", 0));
                string gProcessName = ini.GetValue("ProcessName", "");
                string gPartsNo = ini.GetValue("PartsNo", "");
                DateTime gSaveDate = ini.GetValue("KeyTime", DateTime.MinValue);

                if (ini.GetValue("PrgNameEnabled",false))
                {
                    gPgName = ini.GetValue("ProgramName", "");
                }

                var info = new ToolsKey(gPgName, gProcessName, gPartsNo, gSaveDate);

                var pt = new SortedList<int, Tool>();
                int count2 = ini.GetValue("ToolCount", 0);
                for (int j = 0; j < count2; j++)
                {
                    var temp = new Tool();
                    int no = ini.GetValue($"TNum{j}", 0);
                    if (pt.ContainsKey(no))
                    {
                        continue;
                    }
                    if (!temp.ReadChild(ini, $"{ini.SubKey}.Tool{j}")) 
                    {
                        return false;
                    }
                    pt.Add(no, temp);
                }
                
                // When a group with the same name is already loaded, the later save date wins, and
                // on a tie the record read later wins. With a stored 10:00 key, an incoming 11:00
                // key replaces it, while an incoming 09:00 key is skipped.
                bool nameJudge = UsedProcessTools.Keys.Any(x => x.EqualsName(info));
                if (nameJudge == true)
                {
                    var eq = UsedProcessTools.Keys.FirstOrDefault(x => x.EqualsName(info));
                    if (eq.SaveDate <= info.SaveDate)
                    {
                        UsedProcessTools.Remove(eq);
                    }
                    else
                    {
                        continue;
                    }
                }
                UsedProcessTools.Add(info, pt);
            }

            // SubKey is cleared so later use of the same ini does not keep the process prefix.
            ini.SubKey = "";

            return true;
        }

        /// <summary>
        /// Itemsから、KeyをToolの番号としたSortedListを作成します。
        /// </summary>
        private void RefreshToolNoKeyItems()
        {
            // The lock on Items keeps this rebuild from running twice at once.
            lock (Items)
            {
                SortedList<int, Tool> list = new SortedList<int, Tool>();

                foreach (var item in Items.Values)
                {
                    // When numbers repeat, the tool at the lowest row index wins: with No 7 at
                    // indexes 1 and 4, the cache holds the tool from index 1.
                    if (!list.ContainsKey(item.No))
                    {
                        list.Add(item.No, item);
                    }
                }

                ToolNoKeyItems = list;
            }
        }

        public void ClearToolNoKeyItems()
        {
            ToolNoKeyItems = null;
        }

        /// <summary>
        /// Removes the group with the oldest SaveDate, one at a time, until the count is within the
        /// limit; with 102 groups the two oldest go.
        /// </summary>
        public void ResizeOnumTools()
        {
            Skin.TryLock(Tools.LockObject, ()=>
            {
                while (OnumTools.Count > OnumToolsLimit)
                {
                    var keys = OnumTools.Keys.ToList();
                    keys.Sort((x, y) => x.SaveDate.CompareTo(y.SaveDate));
                    OnumTools.Remove(keys.First());
                }
            });            
        }

        /// <summary>
        /// Same oldest-first trimming as ResizeOnumTools, applied to UsedProcessTools with
        /// UsedToolsLimit.
        /// </summary>
        public void ResizeUsedTools()
        {
            Skin.TryLock(Tools.LockObject, () =>
            {
                while (UsedProcessTools.Count > UsedToolsLimit)
                {
                    var keys = UsedProcessTools.Keys.ToList();
                    keys.Sort((x, y) => x.SaveDate.CompareTo(y.SaveDate));
                    UsedProcessTools.Remove(keys.First());
                }
            });            
        }

        /// <summary>
        /// Removes every entry whose key EqualsKey the given key; the default-key check ends the
        /// loop if no key is found.
        /// </summary>
        private void DeleteUsedDuplicateKey(ToolsKey key)
        {
            while (UsedProcessTools.Keys.Any(x => x.EqualsKey(key)))
            {
                ToolsKey rem = UsedProcessTools.Keys.FirstOrDefault(x => x.EqualsKey(key));

                if (rem.Equals(default(ToolsKey)))
                {
                    break;
                }

                UsedProcessTools.Remove(rem);
            }
        }

        /// <summary>
        /// Replaces the stored set for this key. Each value is copied into a new Tool through
        /// CopyFrom, so the caller's Tool objects are not kept. The limit is not applied here;
        /// ResizeUsedTools, called from Validate, trims the entries.
        /// </summary>
        public void SetUsedTools(ToolsKey key, SortedList<int, Tool> values)
        {
            // deleteUsedDuplicate

            DeleteUsedDuplicateKey(key);

            // Set

            if (!UsedProcessTools.Keys.Any(x => x.EqualsKey(key)))
            {
                UsedProcessTools.Add(key, new SortedList<int, Tool>());
            }

            var toolKey = UsedProcessTools.Keys.FirstOrDefault(x => x.EqualsKey(key));
            var sortedList = UsedProcessTools[toolKey];
            sortedList.Clear();

            foreach (var k in values.Keys.ToList())
            {
                var tool = new Tool();
                tool.CopyFrom(values[k]);
                sortedList.Add(k, tool);
            }
        }

        /// <summary>
        /// Works by row index. When an existing row is updated and the macro link is off, its life
        /// macro number and reset macro number survive the copy; a new row takes every field from
        /// the given tool.
        /// </summary>
        public void AddOrUpdateTool(int key, Tool tool, bool lifeMacroLinkEnable)
        {
            if (Items.ContainsKey(key))
            {
                #region 既存のツールを更新

                // The -1 values are placeholders and are only replaced when the link is off.
                ToolLifeMacroNo beforeLifeMacroNo = new ToolLifeMacroNo(-1);
                ToolLifeMacroNo beforeResetMacroNo = new ToolLifeMacroNo(-1);

                if (!lifeMacroLinkEnable)
                {
                    beforeLifeMacroNo = Items[key].ToolLifeMacroNo;
                    beforeResetMacroNo = Items[key].ToolLifeResetMacroNo;
                }

                Items[key].CopyFrom(tool);

                if (!lifeMacroLinkEnable)
                {
                    Items[key].ToolLifeMacroNo = beforeLifeMacroNo;
                    Items[key].ToolLifeResetMacroNo = beforeResetMacroNo;
                }
                #endregion
            }
            else
            {
                Tool newTool = new Tool();
                newTool.CopyFrom(tool);

                Items.Add(key, newTool);
            }
        }

        /// <summary>
        /// Uses the indexer of SortedList, so a tool number missing from the cache throws
        /// KeyNotFoundException.
        /// </summary>
        public bool IsLifeLinkMacroTool(int toolNo)
        {
            return ToolNoKeyItems[toolNo].ToolLifeMacroNo.IsValid();
        }

        /// <summary>
        /// Does nothing when the group is missing; the group is found by dictionary equality, so
        /// InitOnumToolsValue has to create it first.
        /// </summary>
        public void AddOrUpdateOnumTool(ToolsKey key, int tNo, Tool tool)
        {
            if (!OnumTools.ContainsKey(key))
            {
                return;
            }

            if (OnumTools[key].ContainsKey(tNo))
            {
                #region 既存のツールを更新

                OnumTools[key][tNo].CopyFrom(tool);
                
                #endregion
            }
            else
            {
                Tool newTool = new Tool();
                newTool.CopyFrom(tool);

                OnumTools[key].Add(tNo, newTool);
            }
        }

        /// <summary>
        /// Adds an empty group only when no existing key EqualsKey the given one.
        /// </summary>
        public void InitOnumToolsValue(ToolsKey key)
        {
            if (!OnumTools.Keys.Any(x => x.EqualsKey(key)))
            {
                OnumTools.Add(key, new SortedList<int, Tool>());
            }
        }

        /// <summary>
        /// Merges by row index and by group, leaving rows and groups that exist only here as they
        /// are, then calls Validate to trim to the limits.
        /// </summary>
        public void ReflectByAddOrUpdate(PathTools tools, MachineInfoKey machineInfoKey)
        {
            // Tools

            foreach (var tp in tools.Items)
            {
                int key;
                Tool tool;
                ( key, tool ) = tp;

                AddOrUpdateTool(key, tool, machineInfoKey.ToolLifeMacroLinkEnable);
            }

            // OnumTools

            ToolsKey kk;
            SortedList<int, Tool> vl;

            foreach (var sl in tools.OnumTools)
            {
                (kk, vl) = sl;
                var keys = kk;
                SortedList<int, Tool> values = vl;

                InitOnumToolsValue(keys);

                foreach (var item in values)
                {
                    int key;
                    Tool tool;
                    ( key, tool ) = item;

                    AddOrUpdateOnumTool(keys, key, tool);
                }
            }

            Validate();
        }

        /// <summary>
        /// Renumbers rows from 1 in tool-number order: {5: No 9, 8: No 2} becomes {1: No 2, 2: No
        /// 9}.
        /// </summary>
        public void Sort()
        {
            var list = new List<Tool>(Items.Values);
            list.Sort((x, y) => x.No.CompareTo(y.No));

            Items.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                Items.Add(i + 1, list[i]);
            }
        }

        /// <summary>
        /// Inside the lock it drops the highest row indexes above ToolMaxIndex, does the same in
        /// each onum group, validates each base tool, and then trims both group collections by age.
        /// </summary>
        public override void Validate()
        {
            Skin.TryLock(Tools.LockObject, 1000, () => 
            {
                while (Items.Count > ToolMaxIndex)
                {
                    Items.Remove(Items.Keys.Last());
                }

                foreach (var key in OnumTools.Keys.ToList())
                {
                    while (OnumTools[key].Count > ToolMaxIndex)
                    {
                        OnumTools[key].Remove(OnumTools[key].Keys.Last());
                    }
                }

                foreach (var tool in Items.Values)
                {
                    tool.Validate();
                }

                ResizeOnumTools();
                ResizeUsedTools();
            });
        }

        /// <summary>
        /// Mirrors ReadInner. Rows are written to sections Tool0 to Tool(n-1) with the real key
        /// kept under Index, so gaps in the indexes survive a round trip.
        /// </summary>
        protected override bool WriteInner(IniBase ini, bool all)
        {
            // Base Tools

            ini.Section = GetSection(BaseSectionName);

            ini.SetValue("LifeMacroValueType", LifeMacroValueType);
            ini.SetValue("Count", Items.Count);

            var keys = Items.Keys.ToList();
            for (int i = 0; i < keys.Count; i++)
            {
                ini.Section = GetSection("Tool" + i.ToString());

                ini.SetValue("Index", keys[i]);

                if (!Items[keys[i]].Write(ini, all))
                {
                    return false;
                }
            }

            ini.Section = GetSection(TypesBaseSectionName);

            ini.SetValue("Count", Types.Count);

            foreach (int i in Types.Indexes())
            {
                ini.SetValue("Type" + i.ToString(), Types[i]);
            }


            // O番Tools

            ini.SetValue("OnumToolsCount", OnumTools.Count);
            // Groups take file slots in dictionary enumeration order; the slot number carries no
            // meaning of its own.
            for (int i = 0; i < OnumTools.Count; i++)
            {
                ini.Section = GetSection($"OnumTools{i}");

                var keys2 = OnumTools.Keys.ToList()[i];

                // Writes the numeric form of the program, but also writes PrgNameEnabled as true
                // with the full name, so ReadInner gets the name back even if the number cannot
                // hold it.
                int onum = McPrgFuncs.PrgNameToNo(keys2.PgName);

                ini.SetValue("Onum", onum);
                ini.SetValue("ProcessName", keys2.ProcessName);
                ini.SetValue("PartsNo", keys2.PartsNo);
                ini.SetValue("KeyTime", keys2.SaveDate, true);

                ini.SetValue("PrgNameEnabled", true);
                ini.SetValue("ProgramName", keys2.PgName);

                ini.SetValue("ToolCount", OnumTools[keys2].Count);
                for (int l = 0; l < OnumTools[keys2].Count; l++)
                {
                    // TNum records the real tool number, because the ToolN slot index is only a
                    // position.
                    int toolNo = OnumTools[keys2].Keys.ToList()[l];

                    ini.SetValue($"TNum{l}", toolNo);
                    if (!OnumTools[keys2][toolNo].WriteChild(ini, all, $"Tool{l}"))
                    {
                        return false;
                    }
                }
            }

            // ProcessTool

            ini.Section = GetSection(ProcessBaseSectionName);
            // Process groups are written under the single ProcessTools section and told apart by
            // SubKey, as ReadInner expects.
            ini.SetValue("ProcessToolsCount", UsedProcessTools.Count);
            for (int m = 0; m < UsedProcessTools.Count; m++)
            {
                ini.SubKey = $"ProcessTool{m}";

                var keys3 = UsedProcessTools.Keys.ToList()[m];
                int pgNo = McPrgFuncs.PrgNameToNo(keys3.PgName);
                ini.SetValue("Onum", pgNo);
                ini.SetValue("ProcessName", keys3.ProcessName); 
                ini.SetValue("PartsNo", keys3.PartsNo);
                ini.SetValue("KeyTime", keys3.SaveDate, true);

                ini.SetValue("PrgNameEnabled", true);
                ini.SetValue("ProgramName", keys3.PgName);

                var sortedList = UsedProcessTools[keys3];

                ini.SetValue("ToolCount", sortedList.Count);
                for (int n = 0; n < sortedList.Count; n++)
                {
                    var tNo = sortedList.Keys.ToList()[n];
                    var tool = sortedList[tNo];
                    ini.SetValue($"TNum{n}", tNo);
                    // The child prefix takes the same "ProcessToolN.ToolM" form that ReadInner
                    // passes to ReadChild.
                    if (!tool.WriteChild(ini, all, $"{ini.SubKey}.Tool{n}"))
                    {
                        return false;
                    }
                }
            }

            // SubKey is cleared so that later writes through this ini are not prefixed.
            ini.SubKey = "";

            return true;
        }
        #endregion
    }
}
