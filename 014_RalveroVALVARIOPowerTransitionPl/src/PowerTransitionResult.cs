/*
 * Builds the data behind a power transition view: per-date energy totals for a span of days,
 * grouped either by a location level of the machines or by operation type. The constructor runs a
 * fixed sequence: it copies the config, then loads aggregates from the service, then builds the
 * date axis, then the items, then the per-date sums. Each step reads lists the previous ones
 * filled, so reordering them leaves items or sums empty. Each PowerTransitionResultItem sums the
 * TotalEnergy of one operation type over its own machines' aggregates for each date. Group keys
 * join location fields from country down to the level chosen in the config.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMVL;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.Plugin;
using GalleVio.AzureDb.SearchConditions;
using Program = Ralvero.VALVARIO.ViewerPluginBase.Program;

namespace Ralvero.VALVARIO.PowerTransitionPlugin {

    class PowerTransitionResult {
        public PowerTransitionConfig Config { get; } = new PowerTransitionConfig();
        List<MachineInfo> McInfos { get; } = new List<MachineInfo>();
        /// <summary>
        /// Holds the service aggregates after duplicate machine/day entries have been removed.
        /// </summary>
        List<IAggregate> Aggregates { get; } = new List<IAggregate>();
        public List<DateTime> Dates { get; } = new List<DateTime>();
        public List<PowerTransitionResultItem> Items { get; private set; } = new List<PowerTransitionResultItem>();
        public List<double> SumValues { get; } = new List<double>();
        #region Create

        /// <summary>
        /// A result built this way has no dates, so IsValid is false.
        /// </summary>
        public PowerTransitionResult() { }
        public PowerTransitionResult(PowerTransitionConfig config, List<MachineInfo> mcInfos) : this() {
            // The passed config fills this instance's Config through CopyFrom rather than
            // replacing it.
            this.Config.CopyFrom(config);
            this.McInfos = mcInfos;
            this.GetAggregates();
            this.CreateDates();
            this.CreateItems();
            this.CreateSumValues();
        }
        void GetAggregates() {
            var cond = new AggregateSearchCondition();
            cond.Clear();
            cond.McIdFilterEnabled = true;
            cond.SelectedMcIdList = this.McInfos.ToList(x => x.McId);
            cond.SelectedAggregateType = this.Config.AggregateType;
            cond.FromDate = this.Config.SpanStart;
            cond.ToDate = this.Config.SpanEnd;
            // Requests at most 100000 rows starting at offset 0.
            var aggs = Program.Viewer.Service.SearchDwhAggregate(cond, 100000, 0);
            // The key is the machine id plus the aggregate's start day, so two aggregates for the
            // same machine and day keep a single entry.
            var uniqueList = aggs.ResultList.Distinct(x => x.McId + x.AggregateFrom.ToYYMMDD(false)).ToList();
            this.Aggregates.Initialize(uniqueList);
            // A count that reaches the requested limit empties Aggregates before
            // Program.ThrowException is called with the resource message.
            if (100000 <= aggs.Count) {
                this.Aggregates.Clear();
                Program.ThrowException(ResStr(1));
            }
        }
        void CreateDates() {
            this.Dates.Clear();
            // Steps from the start day using the aggregate type's NextDate and includes dates up
            // to SpanEnd; a daily span from day 1 to day 3 yields 3 dates. An end before the start
            // day yields none.
            for (var date = this.Config.SpanStart.Date; date <= this.Config.SpanEnd; date = this.Config.AggregateType.NextDate(date)) {
                this.Dates.Add(date);
            }
        }
        /// <summary>
        /// OPE_TYPE gives one item per operation type over all machines; the other group types one
        /// item per group key (in the order of the machines), holding the energy of the powered time.
        /// </summary>
        void CreateItems() {
            // Colors come from each operation type's graph color, or from the standard palette
            // indexed by the group's position.
            this.Items = this.Config.GroupType == TransitionGroupType.OPE_TYPE
                ? OperationTypeMixIn.GetAll(isTimeType: true, defaultTrue: true).ToList(opType => new PowerTransitionResultItem(this.Config, this.McInfos, this.Aggregates, this.Dates, opType) { Color = opType.GraphColor() })
                : this.McInfos.GroupBy(this.GetGroupKey).Select((group, i) => new PowerTransitionResultItem(this.Config, group.ToList(), this.Aggregates, this.Dates, OperationType.PowerOn) { Color = TChartMixIn.GetStandardColor(i) }).ToList();
        }
        void CreateSumValues() {
            this.SumValues.Clear();
            // Each sum adds the value at the same date index across all items, with a missing
            // value counting as 0.
            foreach (var i in this.Dates.Indexes()) {
                var val = this.Items.Sum(x => x.Values.ValueOrDefault(i));
                this.SumValues.Add(val);
            }
        }
        #endregion




        #region Calc

        /// <summary>
        /// Both conversions are plain multipliers on the config's coefficient or unit price.
        /// </summary>
        public double CalcCo2EmissionValue(double wattage) => wattage * this.Config.Co2Emission.Coefficient;
        public double CalcElectricityPriceValue(double wattage) => wattage * this.Config.ElectricityPrice.PricePerUnit;

        #endregion




        #region Group

        /// <summary>
        /// Keys are joined with newlines; under FACTORY, machines with equal country, company and
        /// factory fall into one group.
        /// </summary>
        string GetGroupKey(MachineInfo mcInfo) => this.GetGroupKeys(mcInfo).JoinStr("\n");
        List<string> GetGroupKeys(MachineInfo aggregate) {
            var keys = new List<string>();
            // OPE_TYPE yields an empty key, which would put every machine into one group.
            if (this.Config.GroupType == TransitionGroupType.OPE_TYPE) {
                return keys;
            }
            keys.Add(aggregate.Country);
            keys.Add(aggregate.Company);
            keys.Add(aggregate.Factory);
            if (this.Config.GroupType == TransitionGroupType.FACTORY) {
                return keys;
            }
            keys.Add(aggregate.Building);
            if (this.Config.GroupType == TransitionGroupType.BUILDING) {
                return keys;
            }
            keys.Add(aggregate.LineName);
            if (this.Config.GroupType == TransitionGroupType.LINE) {
                return keys;
            }
            // MC, and any group type not matched above, adds the machine name for a key that is
            // unique per machine.
            keys.Add(aggregate.Name);
            return keys;
        }

        #endregion




        #region Property

        public bool IsValid => this.Dates.IsNullOrEmpty().Not();
        public List<string> DateTexts => this.Dates.ToList(x => x.ToString(this.DateFormat));
        /// <summary>
        /// Monthly data shows year and month; every other aggregate type also shows the day. The
        /// Excel cells use the same pattern.
        /// </summary>
        public string DateFormat => this.Config.AggregateType != AggregateType.Monthly ? "yyyy/MM/dd" : "yyyy/MM";

        #endregion




        static string ResStr(int no) => ViewerPlugin.ResStr.Get("PowerTransitionResult", no);
    }

    class PowerTransitionResultItem {
        public List<MachineInfo> McInfos { get; }
        public List<double> Values { get; } = new List<double>();
        public string Name { get; set; } = "";
        public Color Color { get; set; } = Color.Black;
        #region Create

        public PowerTransitionResultItem(PowerTransitionConfig config, List<MachineInfo> mcInfos, List<IAggregate> aggregates, List<DateTime> dates, OperationType opType) {
            this.McInfos = mcInfos;
            this.CreateName(config, mcInfos.FirstOrDefault(), opType);
            var mcIds = mcInfos.ToList(x => x.McId);
            // Narrows the shared aggregate list to this item's machines before the per-date loop.
            aggregates = aggregates.Where(x => mcIds.Contains(x.McId)).ToList();
            foreach (var date in dates) {
                // Only aggregates whose AggregateFrom equals the date exactly are counted; a date
                // with none adds 0, which keeps Values aligned with dates.
                var val = aggregates.Where(x => x.AggregateFrom == date).ToList().Sum(x => x.TotalEnergy.GetValue(opType));
                this.Values.Add(val);
            }
        }
        /// <summary>
        /// The name comes from the first machine in the group, so an empty group gives a null name
        /// for location types. A group type without a case reaches Exception().
        /// </summary>
        void CreateName(PowerTransitionConfig config, MachineInfo mcInfo, OperationType opType) => this.Name = config.GroupType.Switch()
            .Case(TransitionGroupType.FACTORY, () => mcInfo?.Factory)
            .Case(TransitionGroupType.BUILDING, () => mcInfo?.Building)
            .Case(TransitionGroupType.LINE, () => mcInfo?.LineName)
            .Case(TransitionGroupType.MC, () => mcInfo?.Name)
            .Case(TransitionGroupType.OPE_TYPE, () => opType.Name())
            .Exception();

        #endregion
        /// <summary>
        /// Total over all dates of this item.
        /// </summary>
        public double Sum => this.Values.Sum();
    }
}
