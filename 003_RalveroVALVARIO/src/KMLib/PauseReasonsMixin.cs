/*
 * Classifies pause comments into PauseReasons by keyword. Each reason owns a list of keywords, and
 * a comment maps to the first reason, in the order GetAllwithoutNone returns them, that has a
 * keyword found inside the comment; Else is the result when none matches. GetPauseFactorTypes
 * splits a stored factor string on '|' and classifies each piece, splitting further on ':' when
 * needed. The three list methods differ only in which of NotCount and Else they drop, and
 * BaseColor gives each counted reason a fixed chart colour.
 */
using System;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using GalleVio;
using GalleVio.KaizenApps;
using GalleVio.AzureDb.Plugin;
using System.Collections.Generic;
using System.Drawing;

namespace Ralvero.VALVARIO.KMLib
{
    public static class PauseReasonsMixin
    {
        public static PauseReasons FromComment(this string comment)
        {
            foreach (PauseReasons type in GetAllwithoutNone())
            {
                // Contains is an ordinal, case-sensitive substring test: "SOUJI" matches DryRun
                // through its keyword "SOUJI", but "souji" matches nothing and returns Else, and
                // reasons with an empty keyword list can never match.
                if (Comments(type).Any(comment.Contains)) return type;
            }
            return PauseReasons.Else;
        }

        public static List<PauseReasons> GetAll()
        {
            var list = EnumMixIn.GetAll<PauseReasons>();
            // NotCount is dropped here, so only GetAllWithEmpty still offers it.
            list.Remove(PauseReasons.NotCount);
            return list;
        }

        public static List<PauseReasons> GetAllWithEmpty()
        {
            return EnumMixIn.GetAll<PauseReasons>();
        }

        public static List<PauseReasons> GetAllwithoutNone()
        {
            var list = GetAll();
            // Else is dropped as well because it is what FromComment returns when nothing matches.
            list.Remove(PauseReasons.Else);            
            return list;
        }

        public static Dictionary<string, List<PauseReasons>> GetPauseFactorTypes(this IProcessPause pauseData)
        {
            // Each '|'-separated piece becomes a key. ToDictionary throws ArgumentException if the
            // same piece appears twice, and an empty PauseFactor yields one "" key mapped to Else.
            return pauseData.PauseFactor.Split("|".ToCharArray())
                .ToDictionary(x => x, GetPauseFactors);
        }

        private static List<PauseReasons> GetPauseFactors(string comment)
        {
            // The ':' split sits inside the loop, so it is reached as soon as the first listed
            // reason fails to match the whole comment. For "KKN:SOUJI", unless that first reason's
            // keywords hit the whole text, the pieces "KKN" and "SOUJI" are classified separately
            // to ToolChange and DryRun; without a ':' the loop moves on to the next reason.
            foreach (PauseReasons type in GetAllwithoutNone())
            {
                if (Comments(type).Any(comment.Contains))
                {
                    return new List<PauseReasons>() { type };
                }
                string[] commentArray = comment.Split(":".ToCharArray());
                if (commentArray.Length >= 2)
                {
                    return commentArray.Select(FromComment).ToList();
                }
            }
            return new List<PauseReasons>() { PauseReasons.Else };
        }

        /// <summary>The reason's fixed identifier; PauseReasonKey builds its keys from it.</summary>
        public static string Name(this PauseReasons type) => type.ToString();

        /// <summary>
        /// Throws ArgumentOutOfRangeException for any reason not listed, such as Unknown or All.
        /// </summary>
        public static Color BaseColor(this PauseReasons type)
        {
            switch (type)
            {
                case PauseReasons.TurretChange: return Color.Red;
                case PauseReasons.ToolChange: return Color.Pink;
                case PauseReasons.ToolCheck: return Color.Purple;
                case PauseReasons.ToolSheet: return Color.DeepPink;
                case PauseReasons.ToolCard: return Color.Indigo;
                case PauseReasons.Chuck: return Color.Brown;
                case PauseReasons.WorkChange: return Color.DeepSkyBlue;
                case PauseReasons.WorkCheck: return Color.Cyan;
                case PauseReasons.PalletClampUnclampChange: return Color.Teal;
                case PauseReasons.JigFixture: return Color.Green;
                case PauseReasons.ProgramCheck: return Color.LightGreen;
                case PauseReasons.DryRun: return Color.Lime;
                case PauseReasons.Replacement: return Color.Yellow;
                case PauseReasons.Cutting: return Color.Orange;
                case PauseReasons.Test: return Color.OrangeRed;
                case PauseReasons.Else: return Color.Blue;
                case PauseReasons.PowerOff: return Color.Magenta;
                case PauseReasons.PowerOn: return Color.LightBlue;
                case PauseReasons.Read: return Color.LightCyan;
                case PauseReasons.WorkInterruption: return Color.LightCoral;
                case PauseReasons.NotCount: return Color.Gray;
            }
            throw new ArgumentOutOfRangeException(nameof(type), type, null);
        }

        /// <summary>
        /// Keyword lists for FromComment and GetPauseFactors; PowerOff, PowerOn and Read take their
        /// single keyword from OperationType.GetReasonComment, so they match whatever text that
        /// returns.
        /// </summary>
        public static List<string> Comments(this PauseReasons type)
        {
            switch (type)
            {
                case PauseReasons.TurretChange: return new List<string>() { "MM", "MAMO", "MAMOU" };
                case PauseReasons.ToolChange: return new List<string>() { "KKN", "KOKAN", "KOUKAN" };
                case PauseReasons.ToolCheck: return new List<string>() { "TCH", "TOOLCHECK" };
                case PauseReasons.ToolSheet: return new List<string>() { "SNP", "SUNPO", "SUNPOU" };
                case PauseReasons.ToolCard: return new List<string>() { "TRS", "TORISIRO", "TORISHIRO" };
                case PauseReasons.Chuck: return new List<string>() { "SND", "SINDASI", "SHINDASHI" };
                case PauseReasons.WorkChange: return new List<string>() { "WCH", "WORKCHECK" };
                case PauseReasons.WorkCheck: return new List<string>() { "KRK", "KIRIKUZU" };
                case PauseReasons.PalletClampUnclampChange: return new List<string>() { "SMT", "SIMETUKE", "SHIMETSUKE" };
                case PauseReasons.JigFixture: return new List<string>() { "HZS", "HAZUSU" };
                case PauseReasons.ProgramCheck: return new List<string>() { "PCH", "PRGCHECK" };
                case PauseReasons.DryRun: return new List<string>() { "SJ", "SOJI", "SOUJI" };
                case PauseReasons.Replacement: return new List<string>() { "ZMN", "ZAMEN" };
                case PauseReasons.Cutting: return new List<string>() { "NZR", "NOZURU" };
                case PauseReasons.Test: return new List<string>() { "TST", "TEST" };
                case PauseReasons.PowerOff: return new List<string>() { OperationType.PowerOn.GetReasonComment() };
                case PauseReasons.PowerOn:return new List<string>() { OperationType.PowerOff.GetReasonComment() };
                case PauseReasons.Read: return new List<string>() { OperationType.RemoteStart.GetReasonComment() };
                case PauseReasons.WorkInterruption: return new List<string>() { "WORKINTERRUPTION" };
                // Reasons that no comment names (the fallback, the filters and the kinds set by the program).
                case PauseReasons.Else: case PauseReasons.Unknown: case PauseReasons.All: case PauseReasons.Normal: case PauseReasons.AUTORUNCHANGED:
                case PauseReasons.UnPublished: case PauseReasons.SmallCategory: case PauseReasons.対象外: return new List<string>() { };
                // Any reason not listed throws, so a new enum member must be placed either in a
                // keyword case or in the empty-list case.
                default: throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        private static string ResStr(int no) => App.ResStr.Get("Enum", no);
    }
}
