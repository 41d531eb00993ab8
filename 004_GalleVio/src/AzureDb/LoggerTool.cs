/*
 * Carries the settings and usage figures of one tool on a machine (McId). These cover its number,
 * categories, dimensions, maker and model, holder parts and life limits. They also cover
 * accumulated process length and time, cut force sums, macro numbers, and the process and part it
 * belongs to. Every member is an auto-property, with no behaviour of its own.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb
{
    public class LoggerTool
    {
        /// <summary>
        /// String members have no initializer and are null until set. ToolNo is a string, while
        /// PathNo and the macro numbers are ints.
        /// </summary>
        public string ToolNo { get; set; }
        /// <summary>
        /// The categories, Maker, Substrate and CutterHeadMaker are bare int codes; nothing here
        /// maps them to names.
        /// </summary>
        public int ToolSubCategory { get; set; }
        public int ToolCategory { get; set; }
        public Ralvero.VALVARIO.KMLib.ToolRelated.ProcessType ProcessType { get; set; }
        public Ralvero.VALVARIO.KMLib.ToolRelated.ToolHeadType HeadType { get; set; }
        public int CutterCount { get; set; }
        public double Dia { get; set; }
        public int Maker { get; set; }
        public string ModelNo { get; set; }
        public int Substrate { get; set; }
        public double NoseR { get; set; }
        public bool AngleHeadEnabled { get; set; }
        public double LifeTime { get; set; }
        public int LifeCount { get; set; }
        public int CutterHeadMaker { get; set; }
        public string CutterHeadNum { get; set; }
        public string HolderNum { get; set; }
        public string ArborNum { get; set; }
        public double ConnectionArborDia { get; set; }
        public string ToolName { get; set; }
        public double ToolLength { get; set; }
        public double ProcessLength { get; set; }
        public double ProcessTime { get; set; }
        public double CutForceIntegralValue { get; set; }
        public double LifeCutForceSum { get; set; }
        public double CutForceDistanceIntegralValue { get; set; }
        public double LifeCutForceDistSum { get; set; }
        public bool IsHNo { get; set; }
        public int ToolLifeMacroNo { get; set; }
        public int ToolLifeResetMacroNo { get; set; }
        public string ProcessName { get; set; }
        public string PartsNo { get; set; }
        public string McId { get; set; }
        public bool IsUsedTool { get; set; }
        public bool ProcessInfoDeleted { get; set; }
        public int PathNo { get; set; }
    }
}
