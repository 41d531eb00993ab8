/*
 * Extension helpers that sort machine-tool types into groups (machining M/MM/MT, lathe T/TT, laser
 * L) and decide which types allow cut force, tool support or a tool check. They also convert types
 * to and from fixed string codes and to localized names read from the "Enum" resource section.
 * MtTypeToStr and StrToMtType form the code pair, and Name gives display text. The members keep no
 * state except Info, which is built once and used only as the name fallback in MtTypeToStr.
 */
using Ralvero.Common; using Ralvero.Common.Data; using System;
using System.Linq;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib
{
    public static class MtTypeMixin
    {
        /// <summary>
        /// Built once on first use from the "Enum" resource section; MtTypeToStr reads it only for
        /// types that have no fixed code.
        /// </summary>
        private static EnumInfo<MtType> Info { get; } = new EnumInfo<MtType>(App.ResStr, "Enum");

        public static bool CutForceEnabled(this MtType type)
        {
            return type.EqualsAny(MtType.M, MtType.MM, MtType.MT, MtType.P, MtType.L, MtType.W, MtType.T, MtType.TT);
        }
        
        public static bool ToolCheckRequiredForForceCalc(this MtType type)
        {
            // True for every type except T, TT and L, so non-machine types such as Welder also
            // return true.
            return type.IsLathe().Not() && type.IsLaser().Not(); // P is normal machine tool
        }

        /// <summary>
        /// Treats each single type and its double variant as equal in both directions:
        /// M.NearlyEquals(MM) and MM.NearlyEquals(M) are true, while M.NearlyEquals(MT) falls
        /// through to plain equality and is false.
        /// </summary>
        public static bool NearlyEquals(this MtType type, MtType type2)
        {
            switch(type)
            {
                case MtType.M : return type.Equals(type2) || type2.Equals(MtType.MM);
                case MtType.T : return type.Equals(type2) || type2.Equals(MtType.TT);
                case MtType.MM : return type.Equals(type2) || type2.Equals(MtType.M);
                case MtType.TT : return type.Equals(type2) || type2.Equals(MtType.T);
                default : return type.Equals(type2);
            }
        }

        public static List<MtType> GetAll(bool ignoreNone = false) => EnumMixIn.GetAll<MtType>();
        /// <summary>
        /// Returns a new list on each call, so callers may change it freely.
        /// </summary>
        public static List<MtType> GetSearchEnableList() => new List<MtType>() { MtType.M, MtType.MM, MtType.T, MtType.TT, MtType.MT, MtType.L };
        public static bool IsMachining(this MtType type) => type.EqualsAny(MtType.M, MtType.MM, MtType.MT);
        public static bool IsLathe(this MtType type) => type.EqualsAny(MtType.T, MtType.TT);//旋盤系
        public static bool IsLaser(this MtType type) => type.EqualsAny(MtType.L);
        public static string MtTypeToStr(this MtType type)//enumをstrに変換
        {
            switch (type)//すでに定義されているものは個別に。動作はかえない。
            {
                case MtType.M: return "M";
                case MtType.T: return "T";
                case MtType.MM: return "MM";
                case MtType.TT: return "TT";
                case MtType.MT: return "MT";
                case MtType.P: return "P";
                case MtType.L: return "L";
                case MtType.W: return "W";
                case MtType.Welder: return "Welder";
                case MtType.SignalTower: return "SignalTower";
                case MtType.HandlingRobot: return "HandlingRobot";
                default: return Info[type].Name;
            }
        }

        /// <summary>
        /// Yields the codes a type may be matched against, converted through MtTypeToStr: MM gives
        /// "MM","M","MT" and TT gives "T","TT","MT" in that order, while a type reaching Default
        /// yields only its own code.
        /// </summary>
        public static List<string> AlternativeMtTypes(this MtType type)
            => type.Switch()
                .Case(MtType.M)
                .Case(MtType.MM, () => new MtType[] { MtType.MM, MtType.M, MtType.MT })
                .Case(MtType.T)
                .Case(MtType.TT, () => new MtType[] { MtType.T, MtType.TT, MtType.MT })
                .Default(() => new MtType[] { type })
                .ToList(x => x.MtTypeToStr());
        
        /// <summary>
        /// Localized display text; EnOcean is the one fixed literal, and any type not listed
        /// throws, so a new enum member needs a case here.
        /// </summary>
        public static string Name(this MtType type)
        {
            switch (type)
            {
                case MtType.M: return ResStr(1);
                case MtType.T: return ResStr(2);
                case MtType.MM: return ResStr(3);
                case MtType.TT: return ResStr(4);
                case MtType.MT: return ResStr(5);
                case MtType.P: return ResStr(6);
                case MtType.L: return ResStr(7);
                case MtType.W: return ResStr(8);
                case MtType.Welder: return ResStr(207);
                case MtType.SignalTower: return ResStr(219);
                case MtType.Csv: return ResStr(250);
                case MtType.EnOcean: return "EnOcean";
                case MtType.Camera: return ResStr(270);
                case MtType.Unconnect: return ResStr(271);
                case MtType.HandlingRobot: return ResStr(333);
                case MtType.Remote: return ResStr(334);
                case MtType.TransferRobotAndArm: return ResStr(336);
                case MtType.TransferRobot: return ResStr(344);
                //ネットワークサーバ(マスター)しか登録してはならない端末
                case MtType.FallbackServer: return ResStr(345);
            }
            throw new ArgumentOutOfRangeException(nameof(type));
        }

        private static string ResStr(int no) => App.ResStr.Get("Enum", no);

        /// <summary>
        /// Exact, case-sensitive match on the codes; any other input, including null or "m",
        /// reaches the default and yields M instead of failing.
        /// </summary>
        public static MtType StrToMtType(string str)//strをenumに変換
        {
            switch (str)
            {
                case "M": return MtType.M;
                case "T": return MtType.T;
                case "MM": return MtType.MM;
                case "TT": return MtType.TT;
                case "MT": return MtType.MT;
                case "P": return MtType.P;
                case "L": return MtType.L;
                case "W": return MtType.W;
                case "Welder": return MtType.Welder;
                case "SignalTower": return MtType.SignalTower;
                case "Csv": return MtType.Csv;
                case "EnOcean": return MtType.EnOcean;
                case "Camera": return MtType.Camera;
                case "Unconnect": return MtType.Unconnect;
                case "HandlingRobot": return MtType.HandlingRobot;
                case "Remote": return MtType.Remote;
                case "TransferRobotAndArm": return MtType.TransferRobotAndArm;
                case "TransferRobot": return MtType.TransferRobot;
                case "FallbackServer": return MtType.FallbackServer;
                default: return MtType.M; //タイプ不整合、伝送障害
            }
        }

        /// <summary>
        /// L is excluded here although it counts for CutForceEnabled; only M, T, MM, TT, MT, P and
        /// W support tools.
        /// </summary>
        public static bool ToolSupport(this MtType type)
        {
            return type.EqualsAny(MtType.M, MtType.T, MtType.MM, MtType.TT, MtType.MT, MtType.P, MtType.W);
        }
    }
}
