/*
 * Holds one process's program changes for display. McPrgChangeData carries the process identity,
 * parts and times, and one McPrgChangeDataChild per program. Each child has before and after row
 * lists that line up by index. A NONE row with RowNo -1 pads one side where the other holds a row
 * the first lacks.
 */
using System;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib.McPrgChangeFuncs
{
    /// <summary>
    /// 工程のプログラム変更内容
    /// </summary>
    public class McPrgChangeData
    {
        public string ProcessName { get; set; } = "";
        public string WorkPartsName { get; set; } = "";
        public string WorkPartsNo { get; set; } = "";
        public DateTime ProcessStartDate { get; set; }
        public DateTime ProcessEndDate { get; set; }
        public string DataAttributeStr { get; set; } = "";
        public string MainProgramName { get; set; } = "";
        public int PathNo { get; set; }
        public List<McPrgChangeDataChild> Infos { get; set; } = new List<McPrgChangeDataChild>();
    }

    /// <summary>
    /// 1プログラム分の変更前後の行 (rows i of both lists line up)
    /// </summary>
    public class McPrgChangeDataChild
    {
        public string Name { get; set; } = "";
        public bool IsMainPrg { get; set; }
        public List<McPrgChangeDataRow> BefoRows { get; set; } = new List<McPrgChangeDataRow>();
        public List<McPrgChangeDataRow> AftRows { get; set; } = new List<McPrgChangeDataRow>();
    }

    public class McPrgChangeDataRow
    {
        public ProgramChangeType ChangeType { get; set; }
        public string Row { get; set; } = "";
        /// <summary>行No (-1: the other side's filler row)</summary>
        public int RowNo { get; set; }
    }

    public enum ProgramChangeType
    {
        /// <summary>相手側の空行</summary>
        NONE,
        /// <summary>変更なし</summary>
        NONE_CHANGE,
        DELETE,
        INSERT,
    }

    public static class ProgramChangeTypeMixIn
    {
        /// <summary>
        /// NONE filler rows and NONE_CHANGE rows give false, so only DELETE and INSERT rows count
        /// as edits.
        /// </summary>
        public static bool IsChangeType(this ProgramChangeType type) => type == ProgramChangeType.DELETE || type == ProgramChangeType.INSERT;
    }
}
