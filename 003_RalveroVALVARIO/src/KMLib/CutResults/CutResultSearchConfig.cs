/*
 * Holds the conditions for a cutting-result search (a selected machine, a date range and the last
 * chosen process) and an EventArgs type that carries one date. Validate trims the range to whole
 * days, and CheckIsComplete decides whether the conditions can be used. CreateSearchStartCondition
 * turns the machine and the range into a ProcessStartSearchCondition filtered to that single
 * machine, and CopyFrom copies every property from another instance.
 */
using Ralvero.Common.Data;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using System;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib.CutResults
{
    /// <summary>
    /// 切削リザルト表示時の固有データをイベント発行時に格納するのに利用する。
    /// </summary>
    public class DateTimeEventArg : EventArgs
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="date">Date</param>
        public DateTimeEventArg(DateTime date)
        {
            Date = date;
        }

        /// <summary>
        /// 施工日
        /// </summary>
        public DateTime Date { get; set; }
    }

    /// <summary>
    /// 切削リザルト検索を実行する際の各種条件を格納するクラス。
    /// なお、検索条件として開始と終了を同一の値として扱う。
    /// </summary>
    public class CutResultSearchConfig
    {
        public MachineInfo SelectedMachine { get; set; }
        /// <summary>
        /// 開始時刻。施工日ベースで検索する場合は、時刻部分を「00:00:00.000」にする。
        /// </summary>
        public DateTime BeginDate { get; set; } = DateTime.Now.AddDays(-7);
        /// <summary>
        /// 終了時刻。施工日ベースで検索する場合は、時刻部分を「00:00:00.000」にする。
        /// </summary>
        public DateTime EndDate { get; set; } = DateTime.Now;
        public ProcessStart LastSelectedProcess { get; set; }

        /// <summary>
        /// 検索条件のうち、マシンIDおよび開始・終了時刻をStartパケットのリストを取得するための
        /// <see cref="ProcessStartSearchCondition"/>クラスにセットする。
        /// </summary>
        /// <returns></returns>
        public ProcessStartSearchCondition CreateSearchStartCondition()
        {
            // SelectedMachine must be set first, because its McId is read here without a null
            // check.
            return new ProcessStartSearchCondition()
            {
                McIdFilterEnabled = true,
                SelectedMcIdList = new List<string>() { SelectedMachine.McId },
                FromDate = BeginDate,
                ToDate = EndDate
            };
        }

        /// <summary>
        /// 指定の<see cref="CutResultSearchConfig"/>クラスを元に、本クラスにデータを浅いコピーする。
        /// </summary>
        /// <param name="src">元となるクラスの参照</param>
        public void CopyFrom(CutResultSearchConfig src)
        {
            // The machine and process references are shared with src, not duplicated.
            SelectedMachine = src.SelectedMachine;
            BeginDate = src.BeginDate;
            EndDate = src.EndDate;
            LastSelectedProcess = src.LastSelectedProcess;
        }

        /// <summary>
        /// 検索条件の値をチェックし、必要に応じて条件を補正する。
        /// 開始と終了時刻の前後が不正な場合は値を入れ替え、時刻についてはすべて「00:00:00.000」に設定する。
        /// </summary>
        public void Validate()
        {
            BeginDate = BeginDate.Date;
            EndDate = EndDate.Date;
            // The range is not swapped: an end before the begin is raised to the begin. For
            // example, a begin of the 10th at 15:00 and an end of the 9th become the 10th to the
            // 10th.
            if (EndDate < BeginDate)
            {
                EndDate = BeginDate;
            }
        }

        /// <summary>
        /// マシンID、時刻の値を検証し、検索条件として妥当性を評価する。
        /// </summary>
        /// <returns></returns>
        public bool CheckIsComplete()
        {
            if (SelectedMachine == null)
            {
                return false;
            }
            if (BeginDate.IsDefault() || EndDate.IsDefault())
            {
                return false;
            }

            if (LastSelectedProcess == null)
            {
                return false;
            }

            // Every other condition can pass and the result is still false if the last process
            // belongs to a different machine ID than the one selected.
            return SelectedMachine.McId == LastSelectedProcess.McId;
        }
    }
}
