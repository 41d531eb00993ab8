using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Welders;
using Ralvero.VALVARIO.KMLib.Work;
using Xunit;
using Operation = Ralvero.VALVARIO.KMLib.Operation.Operation;

namespace Ralvero.Tests.Core
{
    public class WelderTests : IDisposable
    {
        // The welder's machine info as the logger starts with it (its wire diameter picks the welding limits).
        private readonly string _wire = App.NcInfo.WireDiameter;
        public WelderTests() { App.NcInfo.WireDiameter = "1.0"; }
        public void Dispose() { App.NcInfo.WireDiameter = _wire; }

        private static readonly DateTime T0 = new DateTime(2024, 1, 1, 8, 0, 0);
        private static readonly WeldingCoefficient Coefficient = new WeldingCoefficient { B = 0.1 };

        /// <summary>One-second operations of the welder from second `from` on.</summary>
        private static IEnumerable<Operation> Ops(int from, int count, OperationType type, WelderOperatingStatus status, int speed, double current = 0) =>
            Enumerable.Range(from, count).Select(i => new Operation(type, T0.AddSeconds(i), T0.AddSeconds(i + 1)) { WelderOperatingStatus = status, Speed = speed, SetCurrent = current });

        /// <summary>10 s moving at speed code -2, 20 s searching at 6, 60 s welding at 250 A and 20, then stopped.</summary>
        private static List<Operation> ARun() =>
            Ops(0, 10, OperationType.Pause, WelderOperatingStatus.Move, -2)
            .Concat(Ops(10, 20, OperationType.Pause, WelderOperatingStatus.Search, 6))
            .Concat(Ops(30, 60, OperationType.WELD, WelderOperatingStatus.Stop, 20, 250))
            .Concat(Ops(90, 1, OperationType.Stop, WelderOperatingStatus.PowerOff, 0)).ToList();

        // A welder robot's run accumulated second by second: air cut (time at a speed code times its factor less 0.4 s),
        // search at 40 (time times the part of the spec speed not reached, less 0.8 s) and welding below the spec speed
        // (the metal not laid down; wire 1.0) each close when their state ends; the sum leaves the search at 60 out.
        [Fact]
        public void AWelderRobotsRunGivesItsPotentialMinutes()
        {
            var p = new WelderPotential(MachineMajorType.ArcWelder, Coefficient);
            p.Refresh(ARun());

            Assert.Equal((10 * 0.75 - 0.4) / 60, p.AirCut, 9);
            Assert.Equal((20 * (1 - 6 / 40.0) - 0.8) / 60, p.Search40, 9);
            Assert.Equal((20 * (1 - 6 / 60.0) - 0.8) / 60, p.Search60, 9);
            var specUnder = 33.0 / 25 * 20;
            Assert.Equal(60 * (1 - 20 / specUnder) / 60, p.Welding, 9);
            Assert.Equal(0, p.PositionerParallel);
            Assert.Equal(p.AirCut + p.Search40 + p.Welding, p.Sum, 9);
            Assert.Equal(p.AirCut / (10 / 60.0) * 100, p.AirCutItem.Percent, 9);

            var machine = new WelderPotential(MachineMajorType.Machine, Coefficient);
            machine.Refresh(ARun());
            Assert.Equal(0, machine.Sum);
        }

        // The potential trend puts each closed span's minutes on the trend times that span covers, zero elsewhere.
        [Fact]
        public void ThePotentialTrendFollowsTheTrendTimesOfTheSpans()
        {
            var p = new WelderPotential(MachineMajorType.ArcWelder, Coefficient);
            p.Refresh(ARun());
            var cut = new CutResult();
            cut.PathResults[0] = new PathResult { TrendInterval = 1000 };
            cut.BeginDate = T0;
            cut.EndDate = T0.AddSeconds(100);

            var trend = p.GetPotentialTrend(cut);

            Assert.Equal(101, trend.Count);
            Assert.Equal((float)p.AirCut, trend[5], 5);
            Assert.Equal((float)p.Search40, trend[20], 5);
            Assert.Equal((float)p.Welding, trend[60], 5);
            Assert.Equal(0f, trend[95]);
        }

        // Welding adds no loss outside 200 A up to its ceiling (330 A, 400 A downward; 300/330 A and spec speed 30/40 for 1.2 wire), at or above the spec speed or without
        // a coefficient; a speed change closes the air cut's span and the factor of the old speed code is used; an open
        // span is closed by Stop.
        [Fact]
        public void TheWeldingAndAirCutRulesBoundTheLoss()
        {
            foreach (var (current, speed, flags, coefficient) in new[] { (199.0, 20, WelderStatusFlags.None, Coefficient), (330.0, 20, WelderStatusFlags.None, Coefficient),
                (250.0, 40, WelderStatusFlags.None, Coefficient), (250.0, 20, WelderStatusFlags.None, (WeldingCoefficient)null) })
            {
                var w = new WelderPotential(MachineMajorType.LaserWelder, coefficient);
                w.Refresh(Ops(0, 10, OperationType.WELD, WelderOperatingStatus.Stop, speed, current).Select(x => { x.WelderStatusFlags = flags; return x; }).ToList());
                w.Stop(Ops(10, 1, OperationType.Stop, WelderOperatingStatus.PowerOff, 0).Single());
                Assert.Equal(0, w.Welding);
            }
            var down = new WelderPotential(MachineMajorType.ArcWelder, Coefficient);
            down.Refresh(Ops(0, 10, OperationType.WELD, WelderOperatingStatus.Stop, 20, 350).Select(x => { x.WelderStatusFlags = WelderStatusFlags.Downward; return x; }).ToList());
            down.Stop(Ops(10, 1, OperationType.Stop, WelderOperatingStatus.PowerOff, 0).Single());
            Assert.Equal(10 * (1 - 20 / (40.0 / 35 * 20)) / 60, down.Welding, 9);
            App.NcInfo.WireDiameter = "1.2";
            var thin = new WelderPotential(MachineMajorType.ArcWelder, Coefficient);
            thin.Refresh(Ops(0, 10, OperationType.WELD, WelderOperatingStatus.Stop, 20, 250).ToList());
            thin.Stop(Ops(10, 1, OperationType.Stop, WelderOperatingStatus.PowerOff, 0).Single());
            Assert.Equal(10 * (1 - 20 / (30.0 / 25 * 20)) / 60, thin.Welding, 9);

            var air = new WelderPotential(MachineMajorType.ArcWelder, Coefficient);
            air.Refresh(Ops(0, 10, OperationType.Pause, WelderOperatingStatus.Move, -1).Concat(Ops(10, 10, OperationType.Pause, WelderOperatingStatus.Move, -3)).ToList());
            Assert.Equal((10 * 0.9 - 0.4) / 60, air.AirCut, 9);
            air.Stop(Ops(20, 1, OperationType.Stop, WelderOperatingStatus.PowerOff, 0).Single());
            Assert.Equal((10 * 0.9 - 0.4 + 10 * 0.5 - 0.4) / 60, air.AirCut, 9);
        }

        // The weld bead sums: area from current and speed and back, leg length from area, heat input and wire fed.
        [Fact]
        public void TheWeldCalculationsInvertEachOther()
        {
            var area = WelderCalc.CalcArea(Coefficient, 250, 50);
            Assert.Equal(25 / 7.85 / 50 * 100, area, 9);
            Assert.Equal(250, WelderCalc.CalcCurrent(Coefficient, 50, area), 6);
            Assert.Equal(50, WelderCalc.CalcSpeed(Coefficient, 250, area), 6);
            Assert.Equal(0, WelderCalc.CalcArea(Coefficient, 250, 0));
            Assert.Equal(6, WelderCalc.CalcLegLength(WelderCalc.CalcArea(6)), 9);
            Assert.Equal(6000, WelderCalc.CalcCalorie(200, 20, 40));
            Assert.Equal(25 / 7.874 / (Math.Pow(0.06, 2) * Math.PI) / 100, WelderCalc.CalcWireFeedLength(Coefficient, 250, TimeSpan.FromMinutes(1), 1.2), 9);
        }
    }
}
