/*
 * Classifies MachineMajorType values with extension predicates and derives capability flags from
 * them. Most predicates test a single member, and the group predicates combine those. The
 * capability methods (PMC addresses, tools, macro variables, overrides, log numbers) go through
 * these predicates, so changing one such as IsMc or IsWelderGroup changes every capability built
 * on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalleVio
{
    public static class MachineMajorTypeMixIn
    {
        /// <summary>PMC addresses a machine tool records with each cut result.</summary>
        const int McPmcAddressCount = 10;

        /// <summary>
        /// Enum.GetValues yields the members sorted by value, so the list runs from Machine through
        /// puma_Mg, 19 entries, with Unknown removed.
        /// </summary>
        public static List<MachineMajorType> GetAll() => Enum.GetValues(typeof(MachineMajorType)).Cast<MachineMajorType>().Where(x => x != MachineMajorType.Unknown).ToList();

        public static bool IsMc(this MachineMajorType type) => type == MachineMajorType.Machine;
        /// <summary>
        /// Holds Machine only; ToolSupport goes through it, so widening this group widens tool
        /// support too.
        /// </summary>
        public static bool IsMcGroup(this MachineMajorType type) => type.IsMc();
        public static bool IsArcWelder(this MachineMajorType type) => type == MachineMajorType.ArcWelder;
        public static bool IsLaserWelder(this MachineMajorType type) => type == MachineMajorType.LaserWelder;
        public static bool IsIotPositioner(this MachineMajorType type) => type == MachineMajorType.IotPositioner;
        /// <summary>
        /// True only for the two welder members.
        /// </summary>
        public static bool IsWelderRobot(this MachineMajorType type) => type.IsArcWelder() || type.IsLaserWelder();
        /// <summary>
        /// ArcWelder, LaserWelder and IotPositioner; LogNoSupport is true for exactly these three.
        /// </summary>
        public static bool IsWelderGroup(this MachineMajorType type) => type.IsWelderRobot() || type.IsIotPositioner();
        public static bool IsSignalTower(this MachineMajorType type) => type == MachineMajorType.SignalTower;
        public static bool IsCsv(this MachineMajorType type) => type == MachineMajorType.Csv;
        public static bool IsCsvGroup(this MachineMajorType type) => type.IsCsv();
        public static bool IsEnOcean(this MachineMajorType type) => type == MachineMajorType.EnOcean;
        public static bool IsCamera(this MachineMajorType type) => type == MachineMajorType.Camera;
        public static bool IsUnconnect(this MachineMajorType type) => type == MachineMajorType.Unconnect;
        public static bool IsPlc(this MachineMajorType type) => type == MachineMajorType.Plc;
        public static bool IsHumanDetect(this MachineMajorType type) => type == MachineMajorType.HumanDetect;
        public static bool IsHandlingRobot(this MachineMajorType type) => type == MachineMajorType.HandlingRobot;
        public static bool IsNoLogger(this MachineMajorType type) => type == MachineMajorType.NoLogger;
        public static bool IsRemote(this MachineMajorType type) => type == MachineMajorType.Remote;
        public static bool IsObjectDetection(this MachineMajorType type) => type == MachineMajorType.ObjectDetection;
        public static bool IsTransferRobotsArm(this MachineMajorType type) => type == MachineMajorType.TransferRobotsArm;
        public static bool IsTransferRobot(this MachineMajorType type) => type == MachineMajorType.TransferRobot;
        public static bool IsFallbackServer(this MachineMajorType type) => type == MachineMajorType.FallbackServer;

        /// <summary>No machine stands behind the entry (the fallback server's own entry).</summary>
        public static bool IsVirtual(this MachineMajorType type) => type.IsFallbackServer();

        /// <summary>
        /// Machine gives 10; every other type, such as ArcWelder, gives 0.
        /// </summary>
        public static int PmcAddressCount(this MachineMajorType type) => type.IsMc() ? McPmcAddressCount : 0;
        public static bool ToolSupport(this MachineMajorType type) => type.IsMcGroup();
        /// <summary>
        /// Macro variables and speed overrides both depend on IsMc, not on IsMcGroup.
        /// </summary>
        public static bool MacroVariableSupport(this MachineMajorType type) => type.IsMc();
        /// <summary>Only NC machine tools report feed/spindle overrides.</summary>
        public static bool SpeedOverrideSupport(this MachineMajorType type) => type.IsMc();
        /// <summary>Welders number their logs (LogNo); machine tools do not.</summary>
        public static bool LogNoSupport(this MachineMajorType type) => type.IsWelderGroup();
    }
}
