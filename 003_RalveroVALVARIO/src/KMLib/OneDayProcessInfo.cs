/*
 * Holds one program's processing record for a day: the inherited program, process, part and
 * material fields, plus the path, end time, potentials and flag counts. CopyProcessInfo fills the
 * part fields from a McPrgInfos lookup by PathNo and PrgName. The ToStr methods build labels from
 * these fields and fall back to the program name. PipeProcessInfoMixIn supplies the shared label
 * and the null clean-up for any PipeProcessInfo.
 */
using System;
using Ralvero.VALVARIO.KMLib.Mc;
using GalleVio;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Plugin;
using Ralvero.VALVARIO.KMLib.Operation;

namespace Ralvero.VALVARIO.KMLib
{
    public class OneDayProcessInfo : PipeProcessInfo, IOneDayProcessInfo
    {
        /// <summary>
        /// Starts with the invalid program name and empty strings, so the IsNullOrEmpty checks in
        /// CopyProcessInfo and ToStrForComp see a blank record rather than null.
        /// </summary>
        public OneDayProcessInfo()
        {
            PrgName = McPrgCode.InvalidPrgName;
            ProcessName = "";
            PartsNum = "";
            Material = "";
            PartsName = "";
            ProcessEndDt = new DateTime();
            PathNo = 0;
        }
        public OneDayProcessInfo(PipeProcessInfo pipeProcess) 
            : base(pipeProcess)
        {

        }
        public int PathNo { get; set; }
        public DateTime ProcessEndDt { get; set; }
        public bool IsCutEndType { get; set; }
        public double EqualizePotential { get; set; }
        public double TapFastRewindPotential { get; set; }
        public double AirCutPotential { get; set; }
        public int DataGetFlagNormalCount { get; set; }
        public int DataGetFlagAllCount { get; set; }
        public MachineInfoForOperation McInfo { get; set; } = new MachineInfoForOperation();
        public double ChatterPotential { get; set; } = -1;
        public double ChipFragmentPotentialTime { get; set; } = -1;
        public string StandardCondCreateCompany { get; set; } = "";
        public DateTimeOffset StandardCondUpdateDate { get; set; } = PipeApp.DbDefaultDateTimeOffset;

        string IOneDayProcessInfo.PrgName
        {
            get { return PrgName; }
            set { PrgName = value; }
        }

        /// <summary>
        /// Builds a new instance through the default constructor and then overwrites fields, so any
        /// field not set here keeps the constructor's default rather than this object's value.
        /// </summary>
        public OneDayProcessInfo Clone()
        {
            return new OneDayProcessInfo()
            {
                PrgName = this.PrgName,
                ProcessName = this.ProcessName,
                ProcessEndDt = this.ProcessEndDt,
                PartsName = this.PartsName,
                PartsNum = this.PartsNum,
                Material = this.Material,
                McInfo = this.McInfo,
                PathNo = this.PathNo,
                IsCutEndType = this.IsCutEndType,                
                EqualizePotential = this.EqualizePotential,
                TapFastRewindPotential = this.TapFastRewindPotential,
                ImpPotential = this.ImpPotential,
                AirCutPotential = this.AirCutPotential,
                ChatterPotential = this.ChatterPotential,
                ChipFragmentPotentialTime = this.ChipFragmentPotentialTime,
                DataGetFlagNormalCount = this.DataGetFlagNormalCount,
                DataGetFlagAllCount = this.DataGetFlagAllCount,
                StandardCondCreateCompany = this.StandardCondCreateCompany,
                StandardCondUpdateDate = this.StandardCondUpdateDate
            };
        }

        //プログラム変更時以外、典型的にはprogram end時に呼ぶ
        public void CopyProcessInfo(McPrgInfos infos)
        {
            // Runs only while PartsName, PartsNum and Material are all empty, so part data already
            // set is never overwritten; ProcessName is not checked but is overwritten along with
            // them.
            if (PartsName.IsNullOrEmpty().Not() ||
                PartsNum.IsNullOrEmpty().Not() ||
                Material.IsNullOrEmpty().Not()) return;
            var pathInfo = infos.GetPathInfos(PathNo);
            // Leaves the record unchanged when the path has no program under PrgName.
            if (pathInfo.ContainsPg(PrgName).Not()) return;
            var program = pathInfo[PrgName];
            ProcessName = program.ProcessName;
            PartsName = program.PartName;
            PartsNum = program.PartCode;
            Material = program.Material;
        }
        public string ToStrForComp()
        {
            // Falls back to the raw program name only when process, part number and part name are
            // all empty; Material plays no part in the label.
            if (ProcessName.IsNullOrEmpty() && 
                PartsNum.IsNullOrEmpty() && 
                PartsName.IsNullOrEmpty()) return PrgName;
            // Joins the fields with a newline, unlike ToStr, which joins the same fields with a
            // colon.
            return McPrgInfo.GetProcessStr(ProcessName, PartsNum, PartsName, "\n");
        }
        public string ToStrMcInfo()
        {
            return PipeProcessInfoMixIn.ToStr(this) + "-" + McInfo.Name;
        }
        public string ToStrMcInfoForComp()
        {
            return ToStrForComp() + "-" + McInfo.Name;
        }
    }

    public static class PipeProcessInfoMixIn
    {
        public static string ToStr(this PipeProcessInfo info)
        {
            // An empty or null program name gives the text PrgNoToStr makes for -1 instead of any
            // process label.
            if (info.PrgName.IsNullOrEmpty()) return McPrgFuncs.PrgNoToStr(-1);
            var str = McPrgInfo.GetProcessStr(info.ProcessName, info.PartsNum, info.PartsName, ":");
            if (str.IsNullOrEmpty().Not()) return str;
            return info.PrgName;
        }

        public static void Validate(this PipeProcessInfo info)
        {
            // Replaces only nulls, so empty strings stay as they are; PrgName falls back to the
            // invalid program name, as in the OneDayProcessInfo constructor.
            info.PrgName = info.PrgName ?? McPrgCode.InvalidPrgName;
            info.ProcessName = info.ProcessName ?? "";
            info.PartsNum = info.PartsNum ?? "";
            info.Material = info.Material ?? "";
            info.PartsName = info.PartsName ?? "";
        }
    }
}
