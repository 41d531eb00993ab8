using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs;

namespace Ralvero.VALVARIO.ChatterSuppressionPrgPlugin.Results
{
    /// <summary>One speed step of the variation: from Time (s) on, the spindle runs at Speed.</summary>
    public class StepData
    {
        public double Time { get; set; }
        public double Speed { get; set; }
    }

    /// <summary>A block rewritten with a stepwise varying spindle speed, and its graphs.</summary>
    public interface ICalcPrgFunc
    {
        List<StepData> IStepDataList { get; }
        XyList<double> CalcBefoGraphData();
        List<string> ToNcProgram(string prgNo);
    }

    /// <summary>
    /// The block's move from Starts to Ends keeps its feed while the spindle speed follows
    /// S(t) = S·(1 + B/100·sin 2πt/A), held for A/C seconds a step (A Period, B FluctuationRate,
    /// C Points). Each step becomes one G01 to the point the tool has reached by the step's end.
    /// </summary>
    public abstract class CalcPrgFuncBase : ICalcPrgFunc
    {
        protected CalcPrgConfig Config { get; }
        public List<StepData> IStepDataList { get; } = new List<StepData>();
        /// <summary>Seconds the block takes.</summary>
        protected double TotalSec { get; }

        protected CalcPrgFuncBase(CalcPrgConfig config)
        {
            Config = config;
            var length = Math.Sqrt(config.Starts.Keys.Sum(a => Math.Pow(config.Ends[a] - config.Starts[a], 2)));
            var feedPerMin = config.FeedUnit == FeedUnitType.PerRev ? config.FeedRate * Rpm : config.FeedRate;
            if (!(feedPerMin > 0 && config.Period > 0 && config.Points >= 1 && !double.IsInfinity(feedPerMin)))
            {
                ViewerPluginBase.Program.ThrowException("No spindle speed or feed for block " + config.BlockNo + " of " + config.PrgName);
            }
            TotalSec = length / feedPerMin * 60;
            var dt = config.Period / config.Points;
            for (var i = 0; i == 0 || i * dt < TotalSec; i++)
            {
                var t = i * dt;
                IStepDataList.Add(new StepData { Time = t, Speed = config.SpindleSpeed * (1 + config.FluctuationRate / 100 * Math.Sin(2 * Math.PI * t / config.Period)) });
            }
        }

        /// <summary>Spindle speed in rpm at the commanded S.</summary>
        protected virtual double Rpm => Config.SpindleSpeed;

        public XyList<double> CalcBefoGraphData() =>
            new XyList<double>(new[] { 0, TotalSec }, new double[] { Config.SpindleSpeed, Config.SpindleSpeed });

        /// <summary>O-number, one G01 with its S a step, M99.</summary>
        public List<string> ToNcProgram(string prgNo)
        {
            var lines = new List<string> { "O" + prgNo };
            for (var i = 0; i < IStepDataList.Count; i++)
            {
                var step = IStepDataList[i];
                var rate = i == IStepDataList.LastIndex() ? 1 : IStepDataList[i + 1].Time / TotalSec;
                var words = Config.TargetAxis.AxisList.Select(a => a.Name() + AxisValue(a, Config.Starts[a] + (Config.Ends[a] - Config.Starts[a]) * rate).ToString("0.000")).JoinStr("");
                var s = Config.OmRpmIs10 ? step.Speed / 10 : step.Speed;
                lines.Add("G01" + words + "F" + Config.GetFStr() + "S" + s.ToString("0"));
            }
            lines.Add("S" + Config.GetSStr());
            lines.Add("M99");
            return lines;
        }

        protected virtual double AxisValue(McAxisType axis, double value) => value;
    }

    public class CalcPrgFuncForMachining : CalcPrgFuncBase
    {
        public CalcPrgFuncForMachining(CalcPrgConfig config) : base(config) { }
    }

    /// <summary>Turning: a surface speed (G96) gives the rpm at the start diameter, and X is written as a diameter.</summary>
    public class CalcPrgFuncForLatch : CalcPrgFuncBase
    {
        public CalcPrgFuncForLatch(CalcPrgConfig config) : base(config) { }

        double Diameter(double x) => Config.XPtIsRadius ? x * 2 : x;

        protected override double Rpm => Config.IsRpm ? Config.SpindleSpeed
            : 1000 * Config.SpindleSpeed / (Math.PI * Math.Abs(Diameter(Config.Starts.ValueOrDefault(McAxisType.X))));

        protected override double AxisValue(McAxisType axis, double value) => axis == McAxisType.X ? Diameter(value) : value;
    }
}
