/*
 * Holds the settings for a cut-result overlay view and saves them to an ini store through an
 * IniFlow that the constructor builds. The settings are a date range, a target machine and
 * process, a maximum record count, a tool number, a data type and a selected high-speed sampling
 * condition. The constructor registers each saved property with the flow, together with its
 * default, so ReadInner and WriteInner only delegate to that flow. CopyFrom copies every setting
 * from another instance, and Validated makes the date range whole days in the right order.
 * TargetMc and SelectedHighSpeedSampling are given to the flow as object instances, so CopyFrom
 * writes into those same objects instead of replacing them.
 */
using System;
using System.Linq.Expressions;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using GalleVio;
using GalleVio.Enums;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMV
{
    public class CutResultOverlayConfig : ConfigBase
    {
        //===================================================================================================
        //
        // メソッド
        //
        //===================================================================================================
        public CutResultOverlayConfig()
        {
            // 計測条件
            TargetMc = new MachineInfo();
            TargetProcess = new PipeProcessInfo();
            TargetProcess.Validate();
            SelectedBeginDate = default(DateTime);

            //-----
            // ini定義
            Flow = new IniFlow<CutResultOverlayConfig>(this);

            // 親クラスで読み込みするもの
            Flow.Add(x => x.BeginDate, default(DateTime), false);
            Flow.Add(x => x.EndDate, default(DateTime), false);
            Flow.Add(x => x.SelectedBeginDate, default(DateTime), false);

            // 現在の機械、プロセス情報
            Flow.AddChildConfig(TargetMc, "TargetMc");
            // The process fields are saved as flat keys under explicit names with empty-string
            // defaults, not as a child section.
            Flow.Add(x => x.TargetProcess.PrgName, "TargetProcessPrgName", "");
            Flow.Add(x => x.TargetProcess.ProcessName, "TargetProcessProcessName", "");
            Flow.Add(x => x.TargetProcess.PartsName, "TargetProcessPartsName", "");
            Flow.Add(x => x.TargetProcess.PartsNum, "TargetProcessPartsNum", "");
            Flow.Add(x => x.TargetProcess.Material, "TargetProcessMaterial", "");

            // These defaults match the property initializers, so a missing key gives the same
            // value as a newly constructed instance.
            Flow.Add(x => x.MaxCount, 10);
            Flow.Add(x => x.ToolNo, Tool.InvalidNo);
            Flow.Add(x => x.DataType, CutResultOverlayDataType.Trend);

            // The property initializer runs before the constructor body, so
            // SelectedHighSpeedSampling already exists here, with an empty Id.
            Flow.AddChildConfig(SelectedHighSpeedSampling, "SelectedHighSpeedSampling");
        }


        public void CopyFrom(CutResultOverlayConfig src)
        {
            // The cast selects the ConfigBase overload, so the base state is copied first and this
            // method does not call itself.
            CopyFrom((ConfigBase)src);
            TargetMc.CopyFrom(src.TargetMc);
            // TargetProcess is replaced by a copy-constructed instance, while TargetMc and the
            // sampling setting are copied into their existing objects.
            TargetProcess = new PipeProcessInfo(src.TargetProcess);
            BeginDate = src.BeginDate;
            EndDate = src.EndDate;
            SelectedBeginDate = src.SelectedBeginDate;
            MaxCount = src.MaxCount;
            ToolNo = src.ToolNo;
            DataType = src.DataType;
            SelectedHighSpeedSampling.CopyFrom(src.SelectedHighSpeedSampling);
        }

        public void Validated()
        {
            //---- 
            // 期間指定
            BeginDate = BeginDate.Date;
            EndDate = EndDate.Date;
            if (EndDate < BeginDate)
            {
                EndDate = BeginDate;
            }
        }

        //----------------------------------------------------------------------
        #region ini.load/save
        //

        private IniFlow<CutResultOverlayConfig> Flow { get; set; }


        #endregion

        //----------------------------------------------------------------------
        #region プロパティ
        //

        /// <summary>
        /// 期間指定初期値の開始日
        /// </summary>
        public DateTime BeginDate { get; set; }
        /// <summary>
        /// 期間指定初期値の終了日
        /// </summary>
        public DateTime EndDate { get; set; }
        /// <summary>
        /// 対象機械
        /// </summary>
        public MachineInfo TargetMc { get; set; }

        /// <summary>
        /// 対象プロセス
        /// </summary>
        public PipeProcessInfo TargetProcess { get; set; }

        /// <summary>
        /// 最大抽出件数
        /// </summary>
        public int MaxCount { get; set; } = 10;

        /// <summary>
        /// 検索工具
        /// </summary>
        public int ToolNo { get; set; } = Tool.InvalidNo;

        /// <summary>
        /// 選択された開始日（指定開始日）
        /// </summary>
        public DateTime SelectedBeginDate { get; set; }

        /// <summary>
        /// 選択中の高速サンプリング条件
        /// </summary>
        public HighSpeedSamplingSetting SelectedHighSpeedSampling { get; set; } = new HighSpeedSamplingSetting() { Id = "" };

        /// <summary>
        /// 選択中のデータ種別
        /// </summary>
        public CutResultOverlayDataType DataType { get; set; }
        #endregion
        //
        //----------------------------------------------------------------------

        //===================================================================================================
        //
        // メソッド
        //
        //===================================================================================================
        #region load/save
        /// <summary>
        /// IniFlowを使ってiniデータを読み込む
        /// </summary>
        protected override bool ReadInner(IniBase ini)
        {
            // Returns the flow's own success flag; every key registered in the constructor is read
            // here.
            return Flow.Read(ini);
        }

        /// <summary>
        /// IniFlowを使ってiniデータを保存する
        /// </summary>
        protected override bool WriteInner(IniBase ini, bool all)
        {
            // The all flag is passed straight through to the flow.
            return Flow.Write(ini, all);
        }

        public override void Validate()
        {
            // Noting else.
        }

        protected override string DefaultFilePath { get { return ""; } }
        #endregion
    }
}
