/*
 * Stores, per day, a gap-free list of operator-state spans built from raw per-day span lists. For
 * each day the constructor first calls ValidateList, which fills holes with Unknown or NotExist
 * spans cut at hour boundaries by SplitHour. It then calls Join, which merges touching spans of
 * the same state. ContainsValidData then reports whether any day holds an Exists or NotExist span.
 * The input lists are expected to be sorted by start time.
 */
namespace Ralvero.VALVARIO.KMLib.FanucOpeHistoryFuncs {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Ralvero.Common.Data;
    using Ralvero.VALVARIO.KMLib.WorkerDataLinkages;

    public class FanucInfosPair : Dictionary<DateTime, List<FanucUserOpSpanInfo>> {
        public FanucInfosPair(Dictionary<DateTime, List<FanucUserOpSpanInfo>> opeList) {
            foreach (var (date, list) in opeList) {

                //不足時間帯は、不明で追加する。
                var validatedList = this.ValidateList(list, date);

                //結合可能な項目は結合する。
                this[date] = FanucInfosPair.Join(validatedList);
            }
        }

        /// <summary>
        /// lastTimeSpan is the end of the previous kept item, measured from the start of date. It
        /// can exceed one day when an item ends after midnight, and in that case no trailing filler
        /// is added.
        /// </summary>
        private List<FanucUserOpSpanInfo> ValidateList(List<FanucUserOpSpanInfo> list, DateTime date) {
            //足りないところは「不明で追加する
            var result = new List<FanucUserOpSpanInfo>();
            var lastTimeSpan = new TimeSpan();
            FanucUserOpSpanInfo lastItem = null;
            TimeSpan oneDayTimeSpan;

            foreach (var item in list) {
                // An item that starts before the previous kept item ends is dropped entirely: it
                // is neither added nor allowed to move lastTimeSpan.
                if (lastTimeSpan > item.StartTime) {
                    //昼休みとかの時間が余ることが想定されるので、そのまま素通し
                    continue;
                }

                var span = item.StartTime - lastTimeSpan;
                // The threshold is the read interval plus 0.5 min, so 1.5 min. After a span ending
                // at 10:00, a start at 10:01 (a 60 s gap) gets a NotExist filler, and a start at
                // 10:02 (120 s) gets an Unknown filler. The first item always gets an Unknown
                // filler from midnight, which is zero-length if the item starts at 00:00.
                if (span.TotalMinutes > FanucOpeSpanSeq.OperationReadSpan.TotalMinutes + 0.5 || lastItem == null) {
                    var addItems = new FanucUserOpSpanInfo(
                        WorkerStateType.Unknown, //ワーカ状態
                        date + lastTimeSpan,     //開始時刻
                        item.StartDate      //終了時刻
                    ).SplitHour();              //時間は59分や02分を防ぐために分割しておく
                    result.AddRange(addItems);
                } else if (span.TotalSeconds > 0) {
                    //読込間隔未満で穴が空いている、存在チェックのみ
                    var addItems = new FanucUserOpSpanInfo(
                        WorkerStateType.NotExist,   //ワーカ状態
                        date + lastTimeSpan,        //開始時刻
                        item.StartDate         //終了時刻
                    ).SplitHour();                 //時間は59分や02分を防ぐために分割しておく
                    result.AddRange(addItems);
                }

                result.Add(item);
                lastTimeSpan = item.EndDate - date;
                lastItem = item;
            }

            //1日分ないとき、閉める
            oneDayTimeSpan = new TimeSpan(1, 0, 0, 0);
            // For today, the day is closed only up to the current time of day, so the trailing
            // Unknown span does not cover the future.
            if (date == DateTime.Now.Date) {
                //今日の日付なら、開けておく
                oneDayTimeSpan = DateTime.Now.TimeOfDay;
            }

            if (lastTimeSpan < oneDayTimeSpan) {
                //未来の日付なら最終以降は追加しない
                if (date <= DateTime.Now.Date) {
                    var addItems = new FanucUserOpSpanInfo(
                        WorkerStateType.Unknown, //ワーカ状態
                        date + lastTimeSpan,     //開始時刻
                        date + oneDayTimeSpan     //終了時刻
                    ).SplitHour();              //時間は59分や02分を防ぐために分割しておく
                    result.AddRange(addItems);
                }
            }

            return result;
        }

        public bool ContainsValidData() {
            // True if any span on any day is Exists or NotExist. Days holding only Unknown filler
            // do not count.
            return this.Values.Any(x => x.Any(y => y.UserOperationState == WorkerStateType.Exists || y.UserOperationState == WorkerStateType.NotExist));
        }


        public static List<FanucUserOpSpanInfo> Join(List<FanucUserOpSpanInfo> items) {
            var result = new List<FanucUserOpSpanInfo>();

            foreach (var nowItem in items) {
                if (result.Count <= 0) {
                    result.Add(nowItem);
                    continue;
                }

                var lastItem = result.Last();
                if (FanucInfosPair.IsJoin(lastItem, nowItem)) {
                    // The merge sets EndDate on the item object already in result. That object is
                    // the one taken from the input list, so the input item changes too.
                    lastItem.EndDate = nowItem.EndDate;
                    continue;
                }

                result.Add(nowItem);
            }

            return result;
        }

        private static bool IsJoin(FanucUserOpSpanInfo lastItem, FanucUserOpSpanInfo nowItem) {
            if (lastItem.UserOperationState != nowItem.UserOperationState) {
                return false;
            }

            // The absolute value lets a gap or an overlap of up to 0.1 s still count as touching.
            if ((lastItem.EndDate - nowItem.StartDate).TotalSeconds.Abs() > 0.1) {
                return false;
            }

            return true;
        }
    }
}
