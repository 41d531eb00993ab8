/*
 * Defines the one-minute read interval used to judge gaps between operation spans, along with the
 * span record itself. DataIsUpdate treats a current span as a continuation of the last one when
 * both have the same state and the current one starts no more than the interval plus 1 min, so 2
 * min, after the last one ends. FanucUserOpSpanInfo carries the start and end times, the worker
 * state and the tracking flags. Its SplitHour method cuts a span into pieces, which FanucInfosPair
 * uses for its gap fillers.
 */
namespace Ralvero.VALVARIO.KMLib.FanucOpeHistoryFuncs {
    using System;
    using System.Collections.Generic;

    using Ralvero.Common.Data;
    using Ralvero.VALVARIO.KMLib.WorkerDataLinkages;

    public class FanucOpeSpanSeq {
        public static TimeSpan OperationReadSpan {
            get { return 1.Minute(); }
        }

        public static bool DataIsUpdate(FanucUserOpSpanInfo currentData, FanucUserOpSpanInfo lastData) {
            if (currentData.UserOperationState != lastData.UserOperationState) {
                return false;
            }

            // Only a late start fails this check. An overlap gives a negative difference, which
            // passes.
            if ((currentData.StartDate - lastData.EndDate).TotalMinutes > OperationReadSpan.TotalMinutes + 1) {
                return false;
            }

            return true;
        }
    }

    public class FanucUserOpSpanInfo {
        public FanucUserOpSpanInfo() {
        }

        public FanucUserOpSpanInfo(WorkerStateType state, DateTime beginDate, DateTime endDate) {
            this.UserOperationState = state;
            this.StartDate = beginDate;
            this.EndDate = endDate;
        }

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public WorkerStateType UserOperationState { get; set; }

        /// <summary>
        /// Valid only when Rdop is enabled, the start date is not the default DateTime, and
        /// tracking is OK.
        /// </summary>
        public bool IsValid => ((this.IsRdopEnable && this.IsUnknownStartDate.Not()) && this.IsTrackingOk);
        public bool IsRdopEnable { get; set; }
        public TimeSpan RdopTimeStampInterval { get; set; }
        public bool IsUnknownStartDate => this.StartDate.IsDefault();
        public bool IsTrackingOk { get; set; }
        public TimeSpan StartTime => this.StartDate.TimeOfDay;

        public string GetDebugLogStr() {
            return $"Date={this.StartDate.ToYYYYMMDD_HHMMSS()}-{this.EndDate.ToYYYYMMDD_HHMMSS()} UserOperationState={this.UserOperationState}";
        }

        /// <summary>
        /// Only StartDate, EndDate and UserOperationState are copied. The flags and
        /// RdopTimeStampInterval are left at their default values.
        /// </summary>
        public FanucUserOpSpanInfo CloneDbInfo() {
            return new FanucUserOpSpanInfo {
                StartDate = this.StartDate,
                EndDate = this.EndDate,
                UserOperationState = this.UserOperationState
            };
        }

        /// <summary>
        /// 時間ごとにエンドデートまで分割する。
        /// </summary>
        /// <returns></returns>
        public List<FanucUserOpSpanInfo> SplitHour() {
            var result = new List<FanucUserOpSpanInfo>();

            var clone = this.CloneDbInfo();
            while (true) {
                // Each pass emits a piece from the current start to
                // StartDate.CutMinute().AddHours(1). The loop stops once the start passes EndDate
                // or has the same CutMinute value as EndDate. The remainder is always added last
                // with the original EndDate, so the result holds at least one item, even when
                // StartDate equals EndDate.
                if (clone.StartDate >  this.EndDate || clone.StartDate.CutMinute() == this.EndDate.CutMinute()) {
                    break;
                }

                //次の時間の開始時刻をENDタイムに追加する
                clone.EndDate = clone.StartDate.CutMinute().AddHours(1);
                // A copy is added so that the next pass can move clone forward without changing
                // the piece already stored.
                result.Add(clone.CloneDbInfo());
                clone.StartDate = clone.EndDate;
            }

            //最後はこれ
            clone.EndDate = this.EndDate;
            result.Add(clone.CloneDbInfo());

            return result;
        }
    }
}
