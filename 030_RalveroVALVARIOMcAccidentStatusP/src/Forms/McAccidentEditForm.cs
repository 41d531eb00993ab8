/*
 * Runs a dialog for editing one machine accident, with buttons that follow the accident's state.
 * Init records the state the accident had when opened in a McAccidentEditSeq, picks the control's
 * edit mode from that state and sizes the form. Draw then shows Start only while the edited item
 * is in None and Complete only while it is Started. Start, Complete and Save each ask for
 * confirmation, then pass the control's item, documents and condition to the matching Seq method.
 * A non-blank message means the step was refused: the returned item and documents are written back
 * and the form stays open; otherwise the dialog closes with OK.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Documents;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.AzureDb;
using GalleVio.McAccidentStatus;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

#pragma warning disable CS1591

namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Forms
{
    /// <summary>
    /// 故障状況編集画面
    /// </summary>               
    public partial class McAccidentEditForm : KmDialogBase
    {

        /// <summary>
        /// 故障状況シーケンス
        /// </summary>
        McAccidentEditSeq Seq { get; set; } = new McAccidentEditSeq(McAccidentState.None);

        public McAccidentEditForm()
        {
            InitializeComponent();

            // In the designer only InitializeComponent runs, so font changes, Gui setup and
            // resource captions are skipped there.
            if (Program.IsDesignMode)
                return;

            ControlMixIn.ChangeFont(this);
            Gui.Init(this);

            // These resource texts replace the placeholder captions set in InitializeComponent;
            // the numbers are keys in the McAccidentEditForm section read by ResStr.
            this.btnComplete.Text = ResStr(7);  // '完了'            
            this.btnStart.Text = ResStr(8);  // '開始'
            this.Text = ResStr(9);          // '故障状況編集'
            this.btnSave.Text = ResStr(11);  // '保存'
        }

        private void McAccidentEditForm_Shown(object sender, EventArgs e)
        {
            // Ctrlはサイズ変更後に再描画する
            this.ctrlMcAccident.Draw(doCtrlToConfig: false);
        }

        // 表示初期化
        public void Init(MachineInfo info, Bitmap mcImg, McAccident accident, List<McAccidentDocumentInfo> documents)
        {
            // 編集状態を初期化
            this.Seq = new McAccidentEditSeq(accident.State);

            this.ctrlMcInfo.Draw(info, mcImg);
            // None maps to EditableWhenStart and Started maps to EditableWhenComplete; every other
            // state opens read-only.
            var mode = (accident.State) switch
            {
                McAccidentState.None => McAccidentCtrlMode.EditableWhenStart,
                McAccidentState.Started => McAccidentCtrlMode.EditableWhenComplete,
                _ => McAccidentCtrlMode.ReadOnlyWhenCompleted,
            };
            this.ctrlMcAccident.Init(mode, accident, documents);

            // Ctrl追加直後はControlがScreenから取得できないので、とりあえずカーソルがいる場所のScreenから取得する
            var mainWindowSize = Screen.FromPoint(Cursor.Position).WorkingArea.Height;
            // The height is capped at 90% of the working area. With a 1000-pixel area the cap is
            // 900, so a preferred height of 1050 gives 900 and the AutoScroll main panel scrolls,
            // while 700 stays 700.
            var prefHeight = (int)(mainWindowSize * 0.9);
            if (this.PrefHeight() > prefHeight)
            {
                this.Height = prefHeight;
            }
            else
            {
                this.Height = this.PrefHeight();
            }

            // Draw must follow ctrlMcAccident.Init, because CurState reads the item held by that
            // control.
            Draw();
        }





        /// <summary>
        /// 推奨フォームサイズ
        /// </summary>
        /// <returns></returns>
        private int PrefHeight()
        {
            // This is the sum of the three control heights plus a fixed 58 pixels. With the
            // designer sizes that is 100 + 400 + 40 + 58 = 598.
            return (new Control[] { this.ctrlMcInfo, this.ctrlMcAccident, this.pnlMenu }).Sum(c => c.Height) + 8 + 50;
        }

        /// <summary>
        /// 内部的には編集ゾーンの故障状況
        /// </summary>
        McAccidentState CurState => this.ctrlMcAccident.Item.State;

        /// <summary>
        /// 各要素の表示更新
        /// </summary>
        void Draw()
        {
            // The state is read from the control's item, not from Seq, so after a refused step the
            // buttons follow the item that was written back.
            bool IsNotStart() => CurState == McAccidentState.None;
            bool IsStarted() => CurState == McAccidentState.Started;

            this.btnStart.Visible = IsNotStart();
            this.btnComplete.Visible = IsStarted();
            // The Cancel caption is ResStr(1) while the state is None or Started and ResStr(2) for
            // any other state.
            this.btnCancel.Text = IsStarted() || IsNotStart() ? ResStr(1) : ResStr(2);
        }

        /// <summary>
        /// Returns true only when the user picks OK; ResStr(3) is the box title.
        /// </summary>
        static bool Confirm(string msg) => MsgBox.Show(msg, ResStr(3), MsgBoxButtons.OKCancel).IsOk();

        /// <summary>
        /// 開始ボタン
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // 状態遷移前の画面を編集可能な状態にしたので、一度再描画する
            this.ctrlMcAccident.Draw(true);
            // The check runs before the confirmation, so it takes effect even if the user then
            // declines.
            this.ctrlMcAccident.CheckNonInputData(McAccidentCtrlMode.EditableWhenStart);

            if (!Confirm(ResStr(4)))
                return;

            // 状態遷移整合性チェック。整合性が取れていないならエラーメッセージ
            var (msg, item, docs) = Seq.TryStart(this.ctrlMcAccident.Item, this.ctrlMcAccident.Documents, this.ctrlMcAccident.DocumentCondition);
            // A non-blank message means Seq refused the start; item and docs are the values to
            // show again.
            if (!msg.IsNullOrWhiteSpace())
            {
                Program.ShowErrMsgBox(msg);

                // 入力値をリセットした状態で書き戻し
                this.ctrlMcAccident.Update(item, docs);
                Draw();
                return;
            }
            // Assigning DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 完了ボタン
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            // 状態遷移前の画面を編集可能な状態にしたので、一度再描画する
            this.ctrlMcAccident.Draw(true);
            this.ctrlMcAccident.CheckNonInputData(McAccidentCtrlMode.EditableWhenComplete);

            if (!Confirm(ResStr(5)))
                return;

            // 状態遷移整合性チェック。整合性が取れていないならエラーメッセージ
            var (msg, item, docs) = Seq.TryComplete(this.ctrlMcAccident.Item, this.ctrlMcAccident.Documents, this.ctrlMcAccident.DocumentCondition);
            if (!msg.IsNullOrWhiteSpace())
            {
                Program.ShowErrMsgBox(msg);

                // 入力値をリセットした状態で書き戻し
                this.ctrlMcAccident.Update(item, docs);
                Draw();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The user is asked only when the control reports differences; declining keeps the
            // form open.
            if (this.ctrlMcAccident.CheckHasDiff()
                && !Confirm(ResStr(6)))
                return;

            // Returns OK when Seq reports that the current state differs from the one recorded in
            // Init, and Cancel otherwise.
            this.DialogResult = this.Seq.IsChangedState(ctrlMcAccident.Item.State) ? DialogResult.OK : DialogResult.Cancel;
        }

        private static string ResStr(int no) => ViewerPlugin.ResStr.Get("McAccidentEditForm", no);

        /// <summary>
        /// 保存ボタン
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 確認メッセージは一括化
            if (!Confirm(ResStr(10)))
                return;

            // 状態遷移整合性チェック。整合性が取れていないならエラーメッセージ
            var (msg, item, docs) = Seq.TryUpdate(this.ctrlMcAccident.Item, this.ctrlMcAccident.Documents, this.ctrlMcAccident.DocumentCondition);
            // Unlike Start and Complete, Save does no redraw or CheckNonInputData before
            // confirming, and it checks through TryUpdate.
            if (!msg.IsNullOrWhiteSpace())
            {
                Program.ShowErrMsgBox(msg);

                // 入力値をリセットした状態で書き戻し
                this.ctrlMcAccident.Update(item, docs);
                Draw();
                return;
            }
            DialogResult = DialogResult.OK;
        }

    }
}
#pragma warning restore CS1591
