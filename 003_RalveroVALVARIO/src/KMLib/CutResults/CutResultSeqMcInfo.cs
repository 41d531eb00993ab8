/*
 * Binds one ICutResult to one path index and derives that path's result, trend information, alarms
 * and operations from it. Alarms and operations are computed through Lazy, so the first access
 * does the reading and later accesses reuse the cached list for this instance. The parameterless
 * constructor leaves Result as a CutResultNull, and the trend list treats that case as empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.Work;

namespace Ralvero.VALVARIO.KMLib.CutResults
{
    /// <summary>
    /// 加工結果のパス毎の解析結果を持つクラス
    /// </summary>
    public class CutResultSeqMcInfo
    {
        /// <summary>
        /// この解析のパス番号を取得
        /// </summary>
        public int PathIndex { get; }

        #region 関連データの遅延ロード
        /// <summary>
        /// アラーム一覧を取得します。
        /// </summary>
        Lazy<List<McAlarm>> LazyAlarmList { get; }

        /// <summary>
        /// 加工中のオペレーション一覧を取得します。
        /// </summary>
        Lazy<List<Operation.Operation>> LazyOperations { get; }
        #endregion

        /// <summary>
        /// この解析が使用する加工結果データ群を取得
        /// </summary>
        public ICutResult Result { get; } = new CutResultNull();

        /// <summary>
        /// 初期化
        /// </summary>
        public CutResultSeqMcInfo() { }

        /// <summary>
        /// 単位時間加工結果と参照パスを与えて初期化
        /// </summary>
        public CutResultSeqMcInfo(ICutResult result, int pathIndex)
        : this()
        {
            // Replaces the CutResultNull initializer set by this().
            Result = result;
            PathIndex = pathIndex;

            // On first access, reads the machine's alarms for the result's time range and then
            // narrows them to this path.
            LazyAlarmList = new Lazy<List<McAlarm>>(
                () =>
                {
                    var m = new McAlarms();
                    m.Read(Result.Mc.McId, Result.BeginDate, Result.EndDate);
                    return m.GetErrors(Result.BeginDate, Result.EndDate, PathIndex);
                }
            );
            // On first access, takes the result's operations and returns the part that starts at
            // BeginDate for this path.
            LazyOperations = new Lazy<List<Operation.Operation>>(
                () =>
                {
                    var ops = Result.GetOperations();
                    // A default BeginDate, as with CutResultNull, yields an empty list rather than
                    // a lookup.
                    if (Result.BeginDate.IsDefault()) return new List<Operation.Operation>();
                    return ops.GetPart(Result.BeginDate, PathIndex);
                }
            );
        }

        /// <summary>
        /// 2系統以上のパス結果の時、その一つ目を使用したい場合に使用します。
        /// </summary>
        public PathResult FirstPathResult => Result?.PathResults?.First().Value;

        /// <summary>
        /// 選択中のパス番号の解析結果を取得
        /// </summary>
        public PathResult PathResult
        {
            get
            {
                // A missing dictionary or key gives null instead of a KeyNotFoundException; for
                // example, PathIndex 1 with only path 0 present returns null.
                if (Result?.PathResults == null || Result.PathResults.ContainsKey(PathIndex).Not()) return null;
                return Result.PathResults[PathIndex];
            }
        }

        /// <summary>
        /// 選択中のパスのトレンド情報リストを取得します。
        /// </summary>
        public List<CutResultTrendInfo> TrendInfos
        {
            get
            {
                // The null object, or a result without a PathResult for PathIndex, yields an
                // empty list.
                if (Result == null || Result is CutResultNull || PathResult == null) return new List<CutResultTrendInfo>();

                // Not cached, so the trend information is built again from Result on every read.
                return PathResult.TrendInfos(Result);
            }
        }

        /// <summary>
        /// 加工中のオペレーション一覧を取得します。
        /// </summary>
        public List<Operation.Operation> Operations => LazyOperations.Value;

        /// <summary>
        /// アラーム一覧を取得します。
        /// </summary>
        public List<McAlarm> AlarmList => LazyAlarmList.Value;
    }
}
