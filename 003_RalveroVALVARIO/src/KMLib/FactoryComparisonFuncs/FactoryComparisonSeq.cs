/*
 * Holds the state behind a factory comparison screen and turns aggregates into GraphDatas for
 * display. SearchData fetches aggregates for a condition into ResultData. CreateGraphData then
 * groups the selected machines of DbMcs by group key, adding company keys and an overall entry.
 * When the graph group type is an operating-ratio type, it instead fetches its own cached data and
 * builds one entry per date. DbMcs must be assigned before graphs are built, and configuration
 * comes either from a supplied dashboard sequence or from a default one wrapping this object's own
 * condition.
 */
using Ralvero.Common.Data;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.Enums;
using GalleVio.FactoryComparison;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib.FactoryComparisonFuncs
{
    using Plugin;
    using AppDashBoards;

    public class FactoryComparisonSeq
    {
        /// <summary>
        /// Passes no dashboard sequence, so IsDashboardApp is false and a default sequence is
        /// created.
        /// </summary>
        public FactoryComparisonSeq() : this(null)
        {


        }
        public IMachineInfos DbMcs { get; set; }
        /// <summary>
        /// Filled only by SearchData and read by the non-ratio CreateGraphData path.
        /// </summary>
        List<Aggregate> ResultData { get; set; } = new List<Aggregate>();
        /// <summary>
        /// Cache for the operating-ratio path. It is refilled only when empty or when a re-search
        /// is requested, whatever condition is passed.
        /// </summary>
        List<Aggregate> RatioGraphData { get; set; } = new List<Aggregate>();
        private SearchCondition Config { get; } = new SearchCondition();
        public bool IsDashboardApp { get; }
        public AppDashboardSeq DashboardSeq { get; }

        /// <summary>
        /// Outside a dashboard the application-wide values are used; inside one, those of the
        /// loaded condition.
        /// </summary>
        public AppValuesConfig AppValues
        {
            get
            {
                if (IsDashboardApp == false) { return App.AppValues; }
                return Config.AppValues;
            }
        }

        /// <summary>
        /// Config is initialised before this body runs, so the default sequence's getter can
        /// already return it. The configuration is created and loaded through the sequence, then
        /// copied into Config; for the default sequence the copy source is Config itself.
        /// </summary>
        public FactoryComparisonSeq(AppDashboardSeq appDashboardSeq)
        {
            IsDashboardApp = appDashboardSeq != null;
            DashboardSeq = appDashboardSeq ?? CreateDefaultSeq();
            DashboardSeq.CreateConfig(() => new SearchCondition());
            DashboardSeq.LoadConfigAct();
            Config.CopyFrom(DashboardSeq.GetAppConfig());
        }

        AppDashboardSeq CreateDefaultSeq()
        {
            return new AppDashboardSeq()
            {
                GetAppConfig = () => Config,
            };
        }

        /// <summary>
        /// Key for the machine's company group, used to add company-level entries beside the chosen
        /// grouping.
        /// </summary>
        public static GrpValueKey CreateCompanyKey(MachineInfo info)
        {
            var ret = new GrpValueKey();
            ret.CopyFrom(info);
            ret.ValidateToCompanyGrp();
            return ret;
        }












        /// <summary>
        /// reSearchData only affects the operating-ratio path. The other path uses whatever
        /// ResultData the last successful SearchData left.
        /// </summary>
        public GraphDatas CreateGraphData(SearchCondition cond, bool reSearchData)
        {
            if (cond.GraphGroupType.IsOperatingRatioType())
            {
                return CreateRatioGraphData(cond, DbMcs.ToList(), reSearchData);
            }
            return CreateGraphData(cond, DbMcs.ToList(), ResultData);
        }

        GraphDatas CreateRatioGraphData(SearchCondition cond, List<MachineInfo> dbMcs, bool reSearchData)
        {
            var groupType = cond.GraphGroupType;

            // The ratio search keeps the end date and target ids of cond, but derives the start
            // date and aggregate type from the graph group type.
            var searchCond = new SearchCondition()
            {
                SpanEnd = cond.SpanEnd,
                SpanStart = groupType.GetRatioSearchStartDate(cond.SpanEnd),
                TargetIds = cond.TargetIds,
                AggregateType = groupType.GetRatioAggType(),
            };

            // Refetches when the cache is empty or reSearchData is true.
            if ((RatioGraphData.Any() == false) | reSearchData)
            {
                Skin.Progress(ResStr(2),
                     () => { RatioGraphData = App.Service.GetFactoryComparisonData(searchCond); });
            }

            // One entry per distinct calendar date of AggregateFrom. Each averages that date's
            // aggregates over the selected machines, and no overall entry is added on this path.
            var dates = RatioGraphData.Select(x => x.AggregateFrom.Date).Distinct().ToList();
            var searchMachines = GetItemsFromId(dbMcs, cond.TargetIds);

            var graphDatas = new GraphDatas();
            foreach (var date in dates)
            {
                var key = new GrpValueKey()
                {
                    IsDateKey = true,
                    Date = date,
                };
                key.CalcMajorType(searchMachines);

                var graphData = new GraphData();
                graphData.Label = key.DisplayStr(cond.GroupType);
                graphData.CalcAverage(RatioGraphData.Where(x => x.AggregateFrom.Date == date.Date), searchMachines);
                graphDatas.Add(key, graphData);
            }

            // Name sorting uses the key comparison. Any other sort orders by running rate
            // descending, treating a missing rate as 0, with ties broken by key.
            if (cond.SortType.Equals(SortType.Name))
            {
                graphDatas.Sort((x, y) => x.Key.CompareTo(y.Key));
            }
            else
            {
                graphDatas = new GraphDatas(graphDatas
                                            .OrderByDescending(x =>
                                            {
                                                var v = x.Value.GetRunningRate(cond.PowerOnOnly);
                                                return v.IsValue() ? v : 0;
                                            })
                                            .ThenBy(x => x.Key)
                                            .Select(x => x));
            }

            return graphDatas;
        }

        /// <summary>
        /// Keeps the order of list; an id matching no machine adds nothing.
        /// </summary>
        public static List<MachineInfo> GetItemsFromId(List<MachineInfo> list, IList<string> ids)
        {
            return list.Where(x => ids.Contains(x.McId)).ToList();
        }

        /// <summary>
        /// Returns the display parts of the first selected machine's group key, or an empty list
        /// when no target id matches a machine in DbMcs.
        /// </summary>
        public List<string> GetCurrentGrpName(SearchCondition cond)
        {
            var selectedMcInfs = DbMcs.Where(x => cond.TargetIds.Contains(x.McId)).ToList();

            if (selectedMcInfs.Any() == false)
            {
                return new List<string>();
            }

            var grpKey = CreateGrpKey(cond.GroupType, selectedMcInfs.First());
            return grpKey.CreateDispList(cond.GroupType);
        }

        /// <summary>
        /// Each selected machine is listed under its group key and, unless the group type is
        /// General, also under its company key. Machines with equal keys share one list, so A and B
        /// in one group and D in another give two group entries plus company entries. Each key then
        /// averages only its own machines' aggregates.
        /// </summary>
        public static GraphDatas CreateGraphData(SearchCondition cond, List<MachineInfo> dbMcs, List<Aggregate> aggregates)
        {

            var selectedAggs = aggregates.Where(x => cond.TargetIds.Contains(x.McId)).ToList();
            var ret = new GraphDatas();
            var targetMcs = dbMcs.Where(x => cond.TargetIds.Contains(x.McId)).ToList();

            var valueKeyToIds = new Dictionary<GrpValueKey, List<string>>();
            foreach (var mcInf in targetMcs)
            {
                var grpKey = CreateGrpKey(cond.GroupType, mcInf);
                if (valueKeyToIds.ContainsKey(grpKey) == false)
                {
                    valueKeyToIds.Add(grpKey, new List<string>());
                }
                valueKeyToIds[grpKey].Add(mcInf.McId);

                if (cond.GroupType != GroupType.General)
                {
                    var companyKey = CreateCompanyKey(mcInf);
                    if (valueKeyToIds.ContainsKey(companyKey) == false)
                    {
                        valueKeyToIds.Add(companyKey, new List<string>());
                    }
                    valueKeyToIds[companyKey].Add(mcInf.McId);
                }
            }

            foreach (var key in valueKeyToIds.Keys.ToList())
            {
                var targetIds = valueKeyToIds[key];
                var searchMachines = GetItemsFromId(dbMcs, targetIds);
                key.CalcMajorType(searchMachines);
                var graphData = new GraphData();

                graphData.Label = key.DisplayStr(cond.GroupType);
                graphData.CalcAverage(selectedAggs.Where(x => targetIds.Contains(x.McId)), searchMachines);
                ret.Add(key, graphData);
            }


            // Default sorting first drops entries whose key has CompanyAll set, so those entries
            // stay only under name sorting.
            switch(cond.SortType)
            {
                case SortType.Name:
                    ret.Sort((x, y) => x.Key.CompareTo(y.Key)); 
                    break;
                default:
                    ret.Initialize(ret.Where(x => x.Key.CompanyAll.Not()).ToList());
                    ret = new GraphDatas(ret
                                           .OrderByDescending(x =>
                                           {
                                               var v = x.Value.GetRunningRate(cond.PowerOnOnly);
                                               return v.IsValue() ? v : 0;
                                           })
                                           .ThenBy(x => x.Key)
                                           .Select(x => x));
                    break;
            }

            // The overall entry averages all selected aggregates across every target machine. It
            // is inserted at index 0, so it comes first whatever the sort.
            var allGraph = new GraphData();
            allGraph.Label = AllStr;
            allGraph.CalcAverage(selectedAggs, targetMcs);

            var allKey = new GrpValueKey()
            {
                Name = AllStr,
                GeneralAll = true,
            };
            allKey.CalcMajorType(targetMcs);

            ret.Insert(0, new KeyValuePair<GrpValueKey, GraphData>(allKey, allGraph));

            ret.CalculateAll();
            return ret;
        }
        /// <summary>
        /// Returns a new key on each call, with the same name and GeneralAll flag as the overall
        /// entry built in CreateGraphData, but without CalcMajorType applied.
        /// </summary>
        public static GrpValueKey AllKey
        {
            get
            {
                return new GrpValueKey()
                {
                    Name = AllStr,
                    GeneralAll = true,
                };
            }


        }


        public static GrpValueKey CreateGrpKey(GroupType type, MachineInfo info)
        {
            var ret = new GrpValueKey();
            ret.CopyFrom(info);
            ret.ValidateFromGrpType(type);
            return ret;
        }








        /// <summary>
        /// Converts the span bounds on the caller's object in place, then sends a name-based clone
        /// to the service. ResultData is cleared only after the call returns. On an exception the
        /// previous results stay, the error is recorded and false is returned.
        /// </summary>
        public bool SearchData(SearchCondition cond)
        {
            var searchResults = new List<Aggregate>();

            cond.SpanStart = cond.SpanStart.ToUnspecifiedTime();
            cond.SpanEnd = cond.SpanEnd.ToUnspecifiedTime();
            try
            {
                var argCond = NameBasedConverter.Clone<SearchCondition>(cond);
                searchResults = App.Service.GetFactoryComparisonData(argCond);
                ResultData.Clear();
                ResultData.AddRange(searchResults);
                return true;
            }
            catch (Exception e)
            {
                App.SetErr(e);
                return false;
            }
        }

        private static string ResStr(int no)
        {
            return App.ResStr.Get("FactoryComparisonSeq", no);
        }

        /// <summary>
        /// Read once when the type initialises, from resource entry 1 of this class's section.
        /// </summary>
        private static string AllStr { get; } = ResStr(1);
    }
}
