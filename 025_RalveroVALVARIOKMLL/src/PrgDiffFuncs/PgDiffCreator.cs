/*
 * Builds a before/after comparison of machine programs. CreateDiff copies the process, work and
 * program header data from a DiffJobInfo. It then runs CreateDiffChild for each child and keeps
 * only children that produced rows on both sides. CreateDiffChild gets a line-level diff from
 * CreatePrgDiffs, which uses DiffMatchPatch with each line mapped to one character. It then walks
 * that diff to build two aligned row lists: changed lines, neighbouring unchanged lines as
 * context, and placeholder rows where the other side has no line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.COMPONENTSLib.DiffFuncs;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.McPrgChangeFuncs;
using GalleVio;

namespace Ralvero.VALVARIO.KMLL.PrgDiffFuncs;

/// <summary>
/// PGの差分情報を作成するクラス
/// </summary>
public class PgDiffCreator
{
    /// <summary>
    /// PGの比較開始行
    /// </summary>
    private const int PrgSkipCount = 2;

    /// <summary>
    /// PGの差分情報を作成する
    /// </summary>
    /// <param name="diffInfo">比較情報</param>
    /// <returns>PGの差分情報</returns>
    public static McPrgChangeData CreateDiff(DiffJobInfo diffInfo)
    {

        var ret = new McPrgChangeData();

        var info = diffInfo.ProcessInfo;

        // 工程情報
        ret.ProcessName = info.ProcessName;

        // ワーク情報
        ret.WorkPartsName = info.WorkPartsName;
        ret.WorkPartsNo = info.WorkPartsNo;

        // 工程作業開始日時、終了日時
        ret.ProcessStartDate = diffInfo.ProcessStartDate;
        ret.ProcessEndDate = diffInfo.ProcessEndDate;
        ret.DataAttributeStr = diffInfo.DataAttributeStr;

        // メインプログラム
        ret.MainProgramName = diffInfo.MainPrgName;

        // パス番号
        ret.PathNo = diffInfo.PathNo;

        // 相手情報.
        foreach (var child in diffInfo.Children)
        {
            // A child with no rows on either side is left out. This covers children whose lists
            // were both empty, whose lines all matched, or whose diff failed, since each of these
            // returns empty row lists.
            var info2 = CreateDiffChild(child);
            // 前後データが空白の場合は、リストに入れない
            if (info2.AftRows.IsNullOrEmpty() || info2.BefoRows.IsNullOrEmpty())
                continue;

            ret.Infos.Add(info2);
        }

        return ret;

    }

    /// <summary>
    /// PGの差分情報リストにデータを追加する
    /// </summary>
    /// <param name="list">リスト</param>
    /// <param name="type">変更状態</param>
    /// <param name="prg">行</param>
    /// <param name="rowNo">行No</param>
    private static void AddChangeInfoRow(ref List<McPrgChangeDataRow> list, ProgramChangeType type, string prg, int rowNo)
    {
        list.Add(new McPrgChangeDataRow()
        {
            ChangeType = type,
            Row = prg,
            RowNo = rowNo,
        });
    }

    /// <summary>
    /// PGの差分情報リストに通常行情報を追加する
    /// </summary>
    /// <param name="list">リスト</param>
    /// <param name="prg">行</param>
    /// <param name="rowNo">行No</param>
    private static void AddEqualsInfo(ref List<McPrgChangeDataRow> list, string prg, int rowNo)
    {
        AddChangeInfoRow(ref list, ProgramChangeType.NONE_CHANGE, prg, rowNo);
    }

    /// <summary>
    /// PGの差分情報リストに無し行情報を追加する
    /// </summary>
    /// <param name="list">リスト</param>
    private static void AddNoneInfo(ref List<McPrgChangeDataRow> list)
    {
        // The placeholder has empty text and row number -1, and stands for a line that exists only
        // on the other side.
        AddChangeInfoRow(ref list, ProgramChangeType.NONE, "", -1);
    }

    /// <summary>
    /// PGの差分情報を作成する
    /// </summary>
    /// <param name="child">データ</param>
    /// <returns>PGの差分情報</returns>
    private static McPrgChangeDataChild CreateDiffChild(DiffJobChild child)
    {
        var ret = new McPrgChangeDataChild();

        var aftPrg = child.AftPgList;
        var befoPrg = child.BefoPgList;

        // 本体情報データ
        ret.IsMainPrg = child.IsMainPrg;

        // リソース名
        ret.Name = child.Name;

        // 相手変更
        if (aftPrg.IsNullOrEmpty() && befoPrg.IsNullOrEmpty())
            return new McPrgChangeDataChild();

        // Only a main program on an MC logger is treated as having header lines; other programs
        // are compared from their first line.
        var isMc = child.IsMainPrg && MachineMajorTypeMixIn.IsMc(Program.Logger.LoggerMajorType);

        // 先頭行の件数分を除く（MCはプログラム名、$2、UTF-16）
        if (isMc)
        {
            // The header lines are dropped, and both counters start at PrgSkipCount, so row
            // numbers still index the unskipped list; the first compared line gets RowNo 2.
            aftPrg = aftPrg.Skip(PrgSkipCount).ToList();
            befoPrg = befoPrg.Skip(PrgSkipCount).ToList();
        }

        // 差分データを取得
        var diffList = Skin.Progress<List<Diff>>(Current.TypeAndMethodName + " CreatePrgDiffs", () => CreatePrgDiffs(befoPrg, aftPrg));

        // 前後差分情報リスト
        List<McPrgChangeDataRow> aftList, befoList;

        // 行No
        var befoRowNo = isMc ? PrgSkipCount : 0;

        // 行No
        var aftRowNo = isMc ? PrgSkipCount : 0;

        // 前後差分情報リスト
        aftList = new List<McPrgChangeDataRow>();
        // Every step adds exactly one row to each list: DELETE with a NONE row after, INSERT with
        // a NONE row before, and context lines on both sides. Index i in one list therefore
        // matches index i in the other.
        befoList = new List<McPrgChangeDataRow>();

        // 変更行 (比較時は同じ行だが前後行の追加が発生する場合は当たらない行が存在するので留意)
        string changedRow = null;

        // 直前行の状態
        Operation prevOperation = Operation.EQUAL;

        // 同じ行に削除と追加がくることはないはず
        foreach (var diff in diffList)
        {
            // [\n]で区切れる文字列が複数行入っている可能性あり
            var rowArr = diff.text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            // One Diff can hold several lines separated by \r\n; blank lines give no entries.
            foreach (var row in rowArr)
            {
                // The finally part runs for every line, including equal lines skipped by continue,
                // so the counters, changedRow and prevOperation always describe the line just
                // handled.
                try
                {
                    switch (diff.operation)
                    {
                        case Operation.EQUAL:
                        {
                            // Leading equal lines before any change are skipped, because the lists
                            // are still empty.
                            if (!existsChange())
                                continue;
                            
                            addEqualsInfo(row, aftRowNo, befoRowNo);
                            break;
                        }
                        // If a change follows an equal line, that line is first added as context
                        // at the previous numbers, since the counters are already past it. The
                        // RowNo check stops it being added twice. Example: before A,B and after A
                        // give EQUAL A then DELETE B, producing before rows A(0) and B(1, DELETE),
                        // and after rows A(0) and a NONE row.
                        case Operation.DELETE:
                        {
                            // 前行がEQUALのときは、補充で変更行追加
                            if (prevOperation.Equals(Operation.EQUAL) && changedRow != null && (aftList.Count == 0 || aftList.Last().RowNo != aftRowNo - 1))
                                addEqualsInfo(changedRow, aftRowNo - 1, befoRowNo - 1);

                            AddChangeInfoRow(ref befoList, ProgramChangeType.DELETE, row, befoRowNo);

                            AddNoneInfo(ref aftList);
                            break;
                        }
                        // Mirrors DELETE: the new line goes to the after list at the after
                        // counter, with a NONE row opposite.
                        case Operation.INSERT:
                        {
                            // 前行がEQUALのときは、補充で変更行追加
                            if (prevOperation.Equals(Operation.EQUAL) && changedRow != null && (aftList.Count == 0 || aftList.Last().RowNo != aftRowNo - 1))
                                addEqualsInfo(changedRow, aftRowNo - 1, befoRowNo - 1);

                            AddChangeInfoRow(ref aftList, ProgramChangeType.INSERT, row, aftRowNo);

                            AddNoneInfo(ref befoList);
                            break;
                        }
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                }
                finally
                {
                    // 行Noを進める
                    incRow(diff.operation);
                    // 前行がEQUALのときに補充用の行データ
                    changedRow = row;
                    // 直前行の状態
                    prevOperation = diff.operation;
                }
            }

        }

        ret.AftRows = aftList;
        ret.BefoRows = befoList;

        return ret;

        bool existsChange()
        {
            if (aftList.IsNullOrEmpty() || befoList.IsNullOrEmpty())
                return false;

            var aftLastRow = aftList.Last();
            var befoLastRow = befoList.Last();

            return aftLastRow.ChangeType.IsChangeType() ||
                   befoLastRow.ChangeType.IsChangeType();
        }

        // DELETE moves only the before counter, INSERT only the after counter, and EQUAL both, so
        // each counter holds the next row number in its own program.
        void incRow(Operation type)
        {
            switch (type)
            {
                case Operation.DELETE:
                    befoRowNo++;
                    break;
                case Operation.INSERT:
                    aftRowNo++;
                    break;
                case Operation.EQUAL:
                    // 共通の場合は増減する
                    befoRowNo++;
                    aftRowNo++;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        // Takes row numbers explicitly rather than reading the counters, so the context call can
        // pass the previous line's numbers.
        void addEqualsInfo(string prg, int aftRowNo, int befoRowNo)
        {
            PgDiffCreator.AddEqualsInfo(ref aftList, prg, aftRowNo);

            PgDiffCreator.AddEqualsInfo(ref befoList, prg, befoRowNo);
        }
    }

    /// <summary>
    /// PGの差分リストを取得する
    /// </summary>
    /// <param name="befoPrg">前のストリーム</param>
    /// <param name="aftPrg">後のストリーム</param>
    /// <returns>PGの差分リスト</returns>
    private static List<Diff> CreatePrgDiffs(List<string> befoPrg, List<string> aftPrg)
    {
        try
        {
            var differ = new DiffMatchPatch();

            //  [\n]を区切り文字として一つの文字列に結合する
            var str1 = befoPrg.JoinStr("\r\n");
            // LinesToChars maps each distinct line to one character, and diff_main compares those
            // short strings. CharsToLines then rewrites each Diff's text back into lines in place,
            // so diffListN holds line text afterwards.
            var str2 = aftPrg.JoinStr("\r\n");

            // PGデータ数値化
            var (other, other2, list) = differ.LinesToChars(str1, str2);

            // 差分を取得
            var diffListN = differ.diff_main(other, other2);

            // 差分を文字列化 戻り値は不要
            differ.CharsToLines(diffListN, list);

            return diffListN;
        }
        catch (Exception ex)
        {
            // On failure the error is recorded and an empty diff is returned; the child then gets
            // no rows and CreateDiff drops it.
            Program.SetErr(ex);
            return new List<Diff>();
        }
    }
}
