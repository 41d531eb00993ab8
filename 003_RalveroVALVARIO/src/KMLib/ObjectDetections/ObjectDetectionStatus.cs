/*
 * Represents one detection interval: begin and end times plus per-area, per-object consecutive
 * counts. The items can be turned into ini text and back for storage in the database. SplitHour
 * splits an interval into pieces with the same counts at the points computed from CutMinute.
 * IsBrightnessError and IsObstructionError test an interval against the detection settings.
 * ObjectDetectionStatusList.GetSimple walks a list of intervals and merges adjacent intervals with
 * the same count for one area and object into runs, where error intervals break a run.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.ObjectDetectionLib.Configs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib.ObjectDetections
{
    /// <summary>
    /// 物体検出の状態
    /// </summary>
    public class ObjectDetectionStatus : ConfigBase, IDateTimeRange
    {
        private IniFlow<ObjectDetectionStatus> GetFlow()
        {
            var flow = new IniFlow<ObjectDetectionStatus>(this);
            flow.Add(x => x.BeginDate, DateTime.Now, true);
            flow.Add(x => x.EndDate, DateTime.Now, true);
            flow.AddConfigList(Items, nameof(Items));
            return flow;
        }

        /// <summary>
        /// 読込
        /// </summary>
        protected override bool ReadInner(IniBase ini) => GetFlow().Read(ini);

        /// <summary>
        /// 書き込む
        /// </summary>
        protected override bool WriteInner(IniBase ini, bool all) => GetFlow().Write(ini, all);

        /// <summary>
        /// 開始日時
        /// </summary>
        public DateTime BeginDate { get; set; } = DateTime.Now;

        /// <summary>
        /// 終了日時
        /// </summary>
        public DateTime EndDate { get; set; } = DateTime.Now;

        /// <summary>
        /// 物体毎の連続回数
        /// </summary>
        public List<ObjectDetectionStatusItem> Items { get; set; } = new List<ObjectDetectionStatusItem>();

        /// <summary>
        /// Covers only Items, so GetItemsStr and SetItemsStr leave BeginDate and EndDate out; those
        /// are stored in their own database columns.
        /// </summary>
        private IniFlow<ObjectDetectionStatus> GetItemsFlow()
        {
            var flow = new IniFlow<ObjectDetectionStatus>(this);
            flow.AddChildConfigList(Items, nameof(Items));
            return flow;
        }


        /// <summary>
        /// 状態を文字列(ファイルの中身)にして返す
        /// </summary>
        public string GetItemsStr()
        {
            var ini = new IniOnMemory();
            GetItemsFlow().Write(ini, true);
            // Written to an in-memory ini and joined with CRLF; SetItemsStr splits on CRLF to
            // reverse this.
            return ini.ToStrings().JoinCRLF();
        }

        /// <summary>
        /// 状態を文字列(ファイルの中身)からセットする
        /// </summary>
        public void SetItemsStr(string str)
        {
            var ini = new IniOnMemory();
            ini.FromStrings(str.SplitCRLF());
            ini.Section = "";
            GetItemsFlow().Read(ini);
        }

        /// <summary>
        /// 1時間事に分割する
        /// </summary>
        public List<ObjectDetectionStatus> SplitHour()
        {
            var list = new List<ObjectDetectionStatus>();
            // Works on a clone so that this interval keeps its own begin and end.
            var sta = this.CloneAndCast<ObjectDetectionStatus>();


            // Each pass emits a piece that ends at the piece start's CutMinute value plus one
            // hour, and the next piece starts there. The loop stops once the start's CutMinute
            // value equals that of EndDate.
            while (sta.BeginDate.CutMinute() != EndDate.CutMinute())
            {
                sta.EndDate = sta.BeginDate.CutMinute() + 1.Hour();
                list.Add(sta.CloneAndCast<ObjectDetectionStatus>());
                sta.BeginDate = sta.EndDate;
            }
            // The last piece always ends at the original EndDate, so the result has at least one
            // piece, and every piece carries the same items.
            sta.EndDate = EndDate;
            list.Add(sta.CloneAndCast<ObjectDetectionStatus>());

            return list;
        }

        /// <summary>
        /// 特定のエリアと物体
        /// </summary>
        /// <param name="areaNo">エリア</param>
        /// <param name="objectNo">物体</param>
        /// <returns>特定のエリアと物体</returns>
        public ObjectDetectionStatusItem this[int areaNo, int objectNo] => Items.FirstOrDefault(x => x.AreaNo == areaNo && x.ObjectNo == objectNo);

        /// <summary>
        /// 明度異常が検出されたか
        /// </summary>
        /// <param name="config">設定</param>
        /// <returns>明度異常が検出されたか</returns>
        public bool IsBrightnessError(DetectionConfig config)
        {
            // With brightness detection switched off, brightness is never reported as an error.
            if (config.BrightnessDetection.Not()) { return false; }
            var item = this[0, 0];
            // Area 0, object 0 is the brightness entry, and a count of 0 or less is an error. If
            // the item is missing, the lifted comparison with null is false, so no error is
            // reported.
            return item?.Count <= 0;
        }

        /// <summary>
        /// 物体遮蔽が検出されたか
        /// </summary>
        /// <param name="config">設定</param>
        /// <param name="areaNo">エリア番号</param>
        /// <returns>物体遮蔽が検出されたか</returns>
        public bool IsObstructionError(DetectionConfig config, int areaNo)
        {
            // Reports an error as soon as any listed obstruction object in this area has a count
            // of at least 1. Missing items are skipped, and an empty list gives false.
            foreach (var objectNo in config.ObstructionObjectNos)
            {
                var item = this[areaNo, objectNo];
                if (item?.Count >= 1)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// 物体毎の状態
    /// </summary>
    public class ObjectDetectionStatusItem : ConfigBase
    {
        /// <summary>
        /// エリア番号
        /// </summary>
        public int AreaNo { get; set; }

        /// <summary>
        /// 物体番号
        /// </summary>
        public int ObjectNo { get; set; }

        /// <summary>
        /// 日時
        /// </summary>
        public DateTime Date { get; set; } = DateTime.Now;

        /// <summary>
        /// 連続回数
        /// </summary>
        public int Count { get; set; }

        private IniFlow<ObjectDetectionStatusItem> GetFlow()
        {
            var flow = new IniFlow<ObjectDetectionStatusItem>(this);
            flow.Add(x => x.Date, DateTime.Now, true);
            flow.Add(x => x.AreaNo, 0);
            flow.Add(x => x.ObjectNo, 0);
            flow.Add(x => x.Count, 0);
            return flow;
        }

        /// <summary>
        /// 読込
        /// </summary>
        protected override bool ReadInner(IniBase ini) => GetFlow().Read(ini);

        /// <summary>
        /// 書き込む
        /// </summary>
        protected override bool WriteInner(IniBase ini, bool all) => GetFlow().Write(ini, all);
    }

    /// <summary>
    /// 物体検出の状態
    /// </summary>
    public class ObjectDetectionStatusList : List<ObjectDetectionStatus>
    {
        /// <summary>
        /// 簡易的な値を取得する
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="objectNo">物体番号</param>
        /// <param name="detectionConfig">検出の設定</param>
        /// <returns>簡易的な状態</returns>
        public ObjectDetectionStatusList GetSimple(int areaNo, int objectNo, DetectionConfig detectionConfig)
        {
            // Builds runs: a run starts at an interval that has the item and keeps the first count
            // it sees. Example: three back-to-back intervals with counts 2, 2 and 3 give one run
            // over the first two intervals with count 2 and one over the third with count 3.
            var list = new ObjectDetectionStatusList();
            ObjectDetectionStatus item = null;
            foreach (var it in this)
            {
                var cur = it[areaNo, objectNo];
                // An interval with a brightness or obstruction error is handled as if the item
                // were missing, so it ends the run and starts none.
                if (it.IsBrightnessError(detectionConfig) || it.IsObstructionError(detectionConfig, areaNo)) { cur = null; }

                if (item != null)
                {
                    // Closes the current run if the item is missing, if the interval does not
                    // start where the run ends (as judged by NearlyEquals), or if the count
                    // differs from the run's single item.
                    if (cur == null || item.EndDate.NearlyEquals(it.BeginDate).Not() || item.Items.First().Count != cur.Count)
                    {
                        list.Add(item);
                        item = null;
                    }
                }
                if (item == null && cur != null)
                {
                    item = new ObjectDetectionStatus
                    {
                        BeginDate = it.BeginDate,
                        EndDate = it.EndDate,
                    };
                    // The run carries the item from its first interval, and later intervals must
                    // match that count.
                    item.Items.Add(cur.CloneAndCast<ObjectDetectionStatusItem>());
                }
                if (item != null)
                {
                    // Extends the run, including a run that was opened just above.
                    item.EndDate = it.EndDate;
                }
            }

            // Adds the run that is still open after the last interval.
            if (item != null) { list.Add(item); }

            return list;
        }
    }
}
