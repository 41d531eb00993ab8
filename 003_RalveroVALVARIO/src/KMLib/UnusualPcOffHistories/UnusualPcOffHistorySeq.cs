/*
 * Runs the query screen for abnormal PC-off history. Show builds the form around this object, and
 * the form then works through the shared Condition and Items. Refresh runs the service search
 * inside a cancelable progress dialog, replaces Items and asks the form to redraw. Machine records
 * come from a Pre wrapper read through Mcs and are used to turn the machine IDs in Condition back
 * into records. Excel export writes a grid to a file named by date and time.
 */
using System.Collections.Generic;

using Ralvero.Common.UI;
using Ralvero.Common.Data;
using GalleVio.AzureDb;
using GalleVio.ServiceArgses;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.SqlServerModel;
using System.Windows.Forms;
using GalleVio;
using System.Linq;
using System;

namespace Ralvero.VALVARIO.KMLib.UnusualPcOffHistories
{
    /// <summary>
    /// 異常OFF履歴問合せシーケンス　機能面の責
    /// </summary>
    public class UnusualPcOffHistorySeq
    {
        /// <summary>
        /// 異常OFF履歴問合せフォーム
        /// </summary>
        protected UnusualPcOffHistoryForm Form { get; set; }

        /// <summary>
        /// 管理操作　検索条件
        /// </summary>
        public UnusualPcOffSearchCondition Condition { get; } = new UnusualPcOffSearchCondition();

        /// <summary>
        /// 機械情報遅延データ
        /// </summary>
        private Pre<List<MachineInfo>> PreMcs { get; }

        /// <summary>
        /// 検索結果
        /// </summary>
        public List<UnusualPcOff> Items { get; set; } = new List<UnusualPcOff>();

        /// <summary>
        /// ビューア用
        /// </summary>
        protected internal bool ForViewer { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UnusualPcOffHistorySeq()
        {
            // The machine query is handed to Pre as a lambda, and each service result is converted
            // with MachineInfo.FromInfoKey; Mcs reads the list through Value.
            PreMcs = new Pre<List<MachineInfo>>(
                    () => App.Service.GetMcInfos(false, true, false, false).ToList(p => MachineInfo.FromInfoKey(p))
                );
        }

        /// <summary>
        /// 機械情報データ
        /// </summary>
        public List<MachineInfo> Mcs => PreMcs.Value;

        /// <summary>
        /// フォームショー
        /// </summary>
        public void Show(IWin32Window owner)
        {
            // Form is stored before the dialog opens so that Refresh can redraw the open form.
            Form = new UnusualPcOffHistoryForm(this);
            Form.ShowDialogAndDispose(owner);
        }

        /// <summary>
        /// リフレッシュ
        /// </summary>
        public void Refresh()
        {
            // The whole list is replaced, not merged, so Items only ever holds the latest search.
            Items = Skin.ForcedCancelableProgress(ResStr(1),
                                                arg => App.Service.SearchUnusualPcOffHistory(Condition).ResultList);
            // If Show has not run yet, Form is null and the redraw is skipped.
            Form?.Draw();
        }

        /// <summary>
        /// エクセル出力
        /// </summary>
        public void OutputExcel(Ralvero.Common.UI.DataGridViewEx dgv)
        {
            var toExcel = new DataGridViewToExcel();
            // The file goes under App.DocPath, named from the current date and time with an xlsx
            // extension.
            var file = (App.DocPath + @"\" + DateTime.Now.ToYYMMDD() + "_" + DateTime.Now.ToHHMMSS() + ".xlsx").ToFile();
            // ViewにExcelの内容を作成する
            toExcel.SelectAndWrite(dgv, file);
            Toast.Show(ResStr(2));
        }

        /// <summary>
        /// 選択機械ＩＤから機械情報を取り出し
        /// </summary>
        /// <returns>機械情報</returns>
        public List<MachineInfo> GetSelectedMcInfos()
        {
            // IDs with no matching machine give null and are dropped, so McIds {"A","X"} with only
            // A known yields one record.
            return Condition.McIds.ToList(GetMcInfo).RemoveNull().ToList();
        }

        /// <summary>
        /// 機械情報取り出し
        /// </summary>
        /// <param name="mcId">機械ＩＤ</param>
        /// <returns>機械情報</returns>
        public MachineInfo GetMcInfo(string mcId)
        {
            // Returns null when no machine has this ID; if the same ID appears more than once, the
            // first one wins.
            return Mcs.FirstOrDefault(mc => mc.McId == mcId);
        }


        // -------------------------------- プライベート ------------------------------


        #region リソース文字列

        private static string ResStr(int no)
        {
            // Looks up strings by this class's name and a number: 1 is the progress caption and 2
            // is the message shown after export.
            return App.ResStr.Get(nameof(UnusualPcOffHistorySeq), no);
        }

        #endregion リソース文字列

    }
}
