using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs.CreateChipFrags
{
    /// <summary>A block rewritten as a vibrating move, and its graphs.</summary>
    public interface IChipFragmentationPrg
    {
        List<double> Times { get; }
        List<double> Positions { get; }
        /// <summary>The feed of each move, in the condition's feed unit.</summary>
        List<double> Feeds { get; }
        double F { get; }
        double S { get; }
        XyList<double> CalcBefoGraphData();
        IEnumerable<(List<double> position, List<double> angle)> CreatePositionPerAngleGraphData();
        List<string> ToNcProgram(string prgNo);
    }

    /// <summary>
    /// The target axis moves from Start to End at the block's feed while it swings back by up to
    /// Amplitude, FreqRate times a revolution: p(t) = Start + d·v·t − d·A/2·(1 − cos 2πft), cut
    /// into DivisionCount straight moves a swing. The tool so leaves the material once a swing
    /// and the chip breaks.
    /// </summary>
    public class ChipFragmentationPrg : IChipFragmentationPrg
    {
        protected ChipFragPrgConfig Config { get; }
        public List<double> Times { get; } = new List<double>();
        public List<double> Positions { get; } = new List<double>();
        public List<double> Feeds { get; } = new List<double>();
        public double F { get; }
        public double S { get; }
        /// <summary>Spindle speed in rpm.</summary>
        protected double Rpm { get; }

        public ChipFragmentationPrg(ChipFragPrgConfig config)
        {
            Config = config;
            F = config.F;
            S = config.S;
            var diameter = config.XPtIsRadius ? config.X * 2 : config.X;
            Rpm = config.RotationType == RotationType.SurfaceSpeed ? 1000 * S / (Math.PI * Math.Abs(diameter)) : S;
            var feedPerMin = config.FeedUnit == FeedUnitType.PerRev ? F * Rpm : F;
            if (!(Rpm > 0 && feedPerMin > 0 && !double.IsInfinity(Rpm)))
            {
                Program.ThrowException("No spindle speed or feed for block " + config.BlockNo + " of " + config.PrgName);
            }
            var length = config.End - config.Start;
            var dir = Math.Sign(length);
            var total = Math.Abs(length) / feedPerMin * 60;
            var freq = config.FreqRate * Rpm / 60;
            var dt = 1 / (freq * config.DivisionCount);
            var count = (int)Math.Ceiling(total / dt);
            for (var i = 0; i <= count; i++)
            {
                var t = Math.Min(i * dt, total);
                var p = i == count ? config.End
                    : config.Start + dir * feedPerMin / 60 * t - dir * config.Amplitude / 2 * (1 - Math.Cos(2 * Math.PI * freq * t));
                Times.Add(t);
                Positions.Add(p);
                if (i > 0)
                {
                    var perMin = Math.Abs(p - Positions[i - 1]) / (t - Times[i - 1]) * 60;
                    Feeds.Add(config.FeedUnit == FeedUnitType.PerRev ? perMin / Rpm : perMin);
                }
            }
        }

        public XyList<double> CalcBefoGraphData() =>
            new XyList<double>(new[] { Times.First(), Times.Last() }, new double[] { Config.Start, Config.End });

        public IEnumerable<(List<double> position, List<double> angle)> CreatePositionPerAngleGraphData()
        {
            var revs = Times.Select(t => t * Rpm / 60).ToList();
            foreach (var group in revs.Select((rev, i) => (rev, i)).GroupBy(x => Math.Floor(x.rev)))
            {
                yield return (group.Select(x => Positions[x.i]).ToList(), group.Select(x => (x.rev - group.Key) * 360).ToList());
            }
        }

        /// <summary>O-number, one G01 a move, M99.</summary>
        public List<string> ToNcProgram(string prgNo)
        {
            var lines = new List<string> { "O" + prgNo };
            for (var i = 1; i < Positions.Count; i++)
            {
                lines.Add("G01" + MoveWords(Positions[i]) + "F" + Feeds[i - 1].ToString("0.0###"));
            }
            lines.Add("M99");
            return lines;
        }

        protected virtual string MoveWords(double position) => McAxisTypeMixIn.Name(Config.Axis) + position.ToString("0.000");
    }

    /// <summary>A taper or arc-free XZ move: the vibration runs along the X–Z line.</summary>
    public class ChipFragmentationPrgPerRevXz : ChipFragmentationPrg
    {
        public ChipFragmentationPrgPerRevXz(ChipFragPrgConfig config) : base(config) { }

        protected override string MoveWords(double position)
        {
            var rate = (position - Config.Start) / (Config.End - Config.Start);
            double At(McAxisType axis) => Config.Starts[axis] + (Config.Ends[axis] - Config.Starts[axis]) * rate;
            return "X" + At(McAxisType.X).ToString("0.000") + "Z" + At(McAxisType.Z).ToString("0.000");
        }
    }
}
