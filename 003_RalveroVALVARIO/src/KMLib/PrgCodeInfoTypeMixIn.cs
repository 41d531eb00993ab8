/*
 * Maps each program-code info kind to the keywords that identify it in a comment, to a display
 * name from the "Enum" resource table, and to a regex that finds those keywords even with spaces
 * between letters. GetAll relies on enum order, keeping only kinds up to MachinePathAncInfo, and
 * GetAllWithoutAncInfo further drops MachinePathAncInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using GalleVio.Enums;

namespace Ralvero.VALVARIO.KMLib;

public static class PrgCodeInfoTypeMixin
{
    public static string CommentRegexStr(this PrgCodeInfoType type) => type.CommentStr().SpaceAllowedRegex();

    /// <summary>
    /// MaterialNumberCode and MachinePathAncInfo share the keyword SOZAI; any kind past
    /// MachinePathAncInfo throws.
    /// </summary>
    public static List<string> CommentStr(this PrgCodeInfoType type) => type switch
    {
        PrgCodeInfoType.PartNumberCode => new List<string> { "BUHIN" },
        PrgCodeInfoType.PartOrderNumberCode => new List<string> { "BANGO", "BANGOU" },
        PrgCodeInfoType.ProcessNumberCode => new List<string> { "KOUTEI" },
        PrgCodeInfoType.MaterialNumberCode => new List<string> { "SOZAI" },
        PrgCodeInfoType.MachinePathAncInfo => new List<string> { "SOZAI" },
        _ => throw new ArgumentOutOfRangeException(nameof(type)),
    };

    /// <summary>
    /// The kinds that have comment keywords (DcRange and DcRangeNo are named by no comment).
    /// </summary>
    public static List<PrgCodeInfoType> GetAll() => EnumMixIn.GetAll<PrgCodeInfoType>().Where(x => x <= PrgCodeInfoType.MachinePathAncInfo).ToList();

    public static List<PrgCodeInfoType> GetAllWithoutAncInfo() => GetAll().Where(x => x.AncInfo().Not()).ToList();

    public static bool AncInfo(this PrgCodeInfoType type) => type.Equals(PrgCodeInfoType.MachinePathAncInfo);

    public static string Name(this PrgCodeInfoType type) => type switch
    {
        PrgCodeInfoType.PartNumberCode => ResStr(54),
        PrgCodeInfoType.PartOrderNumberCode => ResStr(55),
        PrgCodeInfoType.ProcessNumberCode => ResStr(56),
        PrgCodeInfoType.MaterialNumberCode => ResStr(57),
        PrgCodeInfoType.MachinePathAncInfo => ResStr(153),
        _ => throw new ArgumentOutOfRangeException(nameof(type)),
    };

    private static string ResStr(int no) => App.ResStr.Get("Enum", no);

    /// <summary>
    /// Each keyword's characters are joined with \s* and bracketed, the alternatives are joined
    /// with |, and the whole is padded with \s*; for SOZAI the core is S\s*O\s*Z\s*A\s*I, so "SO
    /// ZAI" still matches.
    /// </summary>
    public static string SpaceAllowedRegex(this List<string> baseStr) =>
        "\\s*{0}\\s*".FormatStr(baseStr.Select(x => x.ToArray().JoinStr("\\s*").AddBracket("(")).JoinStr("|"));
}
