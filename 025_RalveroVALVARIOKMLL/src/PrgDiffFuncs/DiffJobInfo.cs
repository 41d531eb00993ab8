/*
 * Holds what a program diff of one process needs: the ended process, its start and end times, data
 * attribute, main program name and path number, plus one child per program with its string lists
 * before and after, IsMainPrg marking the main one.
 */
using System;
using System.Collections.Generic;
using GalleVio.AzureDb;

namespace Ralvero.VALVARIO.KMLL.PrgDiffFuncs
{
    /// <summary>
    /// 工程のプログラム差分作成情報
    /// </summary>
    public class DiffJobInfo
    {
        public ProcessEnd ProcessInfo { get; set; } = new ProcessEnd();
        public DateTime ProcessStartDate { get; set; }
        public DateTime ProcessEndDate { get; set; }
        public string DataAttributeStr { get; set; } = "";
        public string MainPrgName { get; set; } = "";
        public int PathNo { get; set; }
        public List<DiffJobChild> Children { get; set; } = new List<DiffJobChild>();
    }

    /// <summary>
    /// 1プログラム分の変更前後
    /// </summary>
    public class DiffJobChild
    {
        public string Name { get; set; } = "";
        public bool IsMainPrg { get; set; }
        public List<string> BefoPgList { get; set; } = new List<string>();
        public List<string> AftPgList { get; set; } = new List<string>();
    }
}
