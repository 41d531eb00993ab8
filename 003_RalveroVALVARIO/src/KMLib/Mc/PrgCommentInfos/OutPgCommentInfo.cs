/*
 * Holds comment information for an output program: a name, one value per program-code info type,
 * and a list of programs. It builds program comment lines from these values. The constructor
 * creates one empty entry for each type from GetAllWithoutAncInfo, and CopyFrom and IsChanged
 * index the other object by that key set, so it must hold the same keys. Validate converts values
 * to half-width upper case, and ValueIsValid then checks their characters. EditPrg rewrites a
 * program listing, dropping its existing info comment lines and inserting fresh ones after the
 * program row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using GalleVio.Enums;

namespace Ralvero.VALVARIO.KMLib.Mc.PrgCommentInfos
{
    /// <summary>
    /// 出力プログラムに対して情報作成する為のクラス
    /// </summary>
    public class OutPgCommentInfo
    {
        public string OutPgName { get; set; } = "";
        public Dictionary<PrgCodeInfoType, string> PrgCodeInfos { get; } = new Dictionary<PrgCodeInfoType, string>();
        public List<string> OutPrgList { get; set; } = new List<string>();
        public OutPgCommentInfo() {
            PrgCodeInfos.Initialize(PrgCodeInfoTypeMixin.GetAllWithoutAncInfo(), (x) => "");
        }
        
        /// <summary>
        /// 全情報の複製
        /// </summary>
        /// <param name="info"></param>
        public void CopyFrom(OutPgCommentInfo info) {
            OutPgName = info.OutPgName;
            // ToList gives this object its own list, so later edits to either list do not affect
            // the other.
            OutPrgList = info.OutPrgList.ToList();
            foreach (var key in PrgCodeInfos.Keys.ToList()) {
                // The keys are copied first because assigning to the dictionary while enumerating
                // Keys would invalidate the enumerator.
                PrgCodeInfos[key] = info.PrgCodeInfos[key];
            }
        }
        /// <summary>
        /// OutPrgList is not compared, and string Equals is ordinal, so "a" and "A" count as a
        /// change.
        /// </summary>
        public bool IsChanged(OutPgCommentInfo src) {
            if (!OutPgName.Equals(src.OutPgName)) {
                return true;
            }
            foreach (var key in PrgCodeInfos.Keys.ToList()) {
                if (!PrgCodeInfos[key].Equals(src.PrgCodeInfos[key])) { 
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 全情報の入力チェック
        /// </summary>
        /// <returns></returns>
        public bool ValueIsValid() {
            foreach (var (piType, value) in PrgCodeInfos) {
                if (value.IsNullOrWhiteSpace()) {
                    return false;
                }
                System.Text.RegularExpressions.Regex re =
   new System.Text.RegularExpressions.Regex("[^A-Z0-9\\. \\-_]");
                if (re.Match(value).Success) {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 入力チェック+サニタイジング
        /// </summary>
        public void Validate() {
            foreach (var piType in PrgCodeInfos.Keys.ToList()) {
                // Narrow turns full-width characters into half-width ones, so full-width "ａ１"
                // becomes "a1", and ToUpper then gives "A1".
                PrgCodeInfos[piType] = Microsoft.VisualBasic.Strings.StrConv(PrgCodeInfos[piType], Microsoft.VisualBasic.VbStrConv.Narrow, 0);
                PrgCodeInfos[piType] = PrgCodeInfos[piType].ToUpper();
            }
        }

        /// <summary>
        /// プログラムコードに付加するコメント行のリスト取得
        /// </summary>
        /// <returns></returns>
        public List<string> GetPrgInfoCommentList() {
            var ret = new List<string>();
            foreach (var piType in PrgCodeInfos.Keys.ToList()) {
                // Each line takes the form "(" + the first comment string of the type + "@" +
                // value + ")", one line per info type in dictionary order.
                ret.Add("(" + PrgCodeInfoTypeMixin.CommentStr(piType).First() + "@" + PrgCodeInfos[piType] + ")");
            }
            return ret;
        }
        /// <summary>
        /// プログラムリストに対するコメント行追記
        /// </summary>
        /// <param name="prgs"></param>
        /// <returns></returns>
        public List<string> EditPrg(List<string> prgs) {
            var pg = new McPrgCode(prgs);
            // The info rows and the program row read below come from pg after this call.
            pg.SetPrgCodeInfos(GalleVio.MachineMajorType.Machine, new List<GalleVio.SqlServerModel.PartsNoFormat>(), false);
            //プログラム記述位置取得
            var pgRow = pg.GetPrgRow();
            //既存の情報コメント行の削除
            var ret = new List<string>();
            for (int i=0; i<pg.Count; i++) {
                // A row is dropped when its index appears as a value in PrgCodeInfoRows, and the
                // remaining rows keep their order.
                if (!(pg.PrgCodeInfoRows.Any(x => x.Value == i))) {
                    ret.Add(pg[i]);
                }
            }
            //情報コメント行の。追加
            ret.InsertRange(pgRow + 1, GetPrgInfoCommentList());
            return ret;
        }
    }
}
