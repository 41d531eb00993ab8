/*
 * Shows the machines of a multi-machine learning setting in a grid, lets the user mark which ones
 * to learn or relearn, and passes each action to a MultiAutoLearningSeq. Each button handler
 * follows the same order: editor.Update(), then the Seq operation, then Draw(), which calls
 * editor.Update(false). The editor's ConfigToCtl and CtlToConfig events run through the Flow
 * property, which copies between the grid and Seq.Config and Seq.ReLearningMcIds. Its Validate
 * event is passed to Seq.Config.Validate.
 */
using GalleVio.Ai;
using Ralvero.VALVARIO.ViewerPluginBase;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using System;
using System.Linq;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Forms;


namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    /// <summary>
    /// 自動学習設定
    /// </summary>
    internal partial class MultiAutoLearningForm : MdiChildFormBase, INameAndValuesGetMethod
    {


        /// <summary>
        /// コンストラクタ
        /// </summary>
        [Obsolete("Use another constructor!!!")]
        public MultiAutoLearningForm() : this(null)
        {
        }

        public MultiAutoLearningForm(MultiAutoLearningSeq seq)
        {
            InitializeComponent();
            // In design mode the constructor stops after building the controls, so the resource
            // texts are not loaded and Seq is left unset.
            if (Program.IsDesignMode) return;

            // 初期化
            Gui.Init(this);
            this.ChangeFont();
            this.RefreshTabIndex();

            // 名称の変更
            this.btnItemSelect.Text = ResStr(3);
            this.btnMcSelect.Text = ResStr(4);
            this.btnConfigEdit.Text = ResStr(5);
            this.btnSend.Text = ResStr(6);
            this.clmCountry.HeaderText = ResStr(7);
            this.clmCompany.HeaderText = ResStr(8);
            this.clmFactory.HeaderText = ResStr(9);
            this.clmBuilding.HeaderText = ResStr(10);
            this.clmLineName.HeaderText = ResStr(11);
            this.clmName.HeaderText = ResStr(12);
            this.clmSerialNo.HeaderText = ResStr(13);
            this.clmLearning.HeaderText = ResStr(14);
            this.clmState.HeaderText = ResStr(15);
            this.btnItemRefresh.Text = ResStr(16);
            this.Text = ResStr(17);

            // パラメータ
            Seq = seq;
        }

        /// <summary>
        /// シーケンス情報
        /// </summary>
        private MultiAutoLearningSeq Seq { get; }

        /// <summary>
        /// 初期化時の実行する処理を記述して下さい。
        /// </summary>
        private void MultiAutoLearningForm_Load(object sender, EventArgs e)
        {
            Draw();
        }

        /// <summary>
        /// メニューID
        /// </summary>
        public override string MenuId => ViewerPlugin.AutoLearningMenuId;

        /// <summary>
        /// プロパティ一覧
        /// </summary>
        /// <returns></returns>
        public KeyValueList<string, string> GetNameAndValues()
        {
            return Seq.GetNameAndValues();
        }

        /// <summary>
        /// 状態文字列の取得
        /// </summary>
        private string GetStateStr(AutoLearningInfo info)
        {
            var state = AutoLearningStateMixIn.Name(info.State);
            // For learning or completed states, resource string 1 is formatted with the completed
            // process count, the total process count and the start date; for example, 3 of 10
            // processes done.
            if (info.State.IsLearning() || info.State.IsCompleted())
            {
                state += ResStr(1).FormatStr(info.CompletedProcessInfos.Count, info.AllProcessInfos.Count, info.StartDate.ToYYMMDD_HHMMSS());
            }
            // A completed state also has the end date appended after the start-date text.
            if (info.State.IsCompleted())
            {
                state += info.EndDate.ToYYMMDD_HHMMSS();
            }
            return state;
        }

        /// <summary>
        /// 表示の更新
        /// </summary>
        public void Draw()
        {
            editor.Update(false);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            editor.Update();
            Seq.Learn();
            Draw();
        }

        private void btnItemSelect_Click(object sender, EventArgs e)
        {
            editor.Update();
            Seq.SelectLearning(this);
            Draw();
        }

        private void btnMcSelect_Click(object sender, EventArgs e)
        {
            editor.Update();
            Seq.SelectMc(this);
            Draw();
        }

        /// <summary>
        /// 学習設定のエディット
        /// </summary>
        private void btnConfigEdit_Click(object sender, EventArgs e)
        {
            editor.Update();
            Seq.EditConfig(this);
            Draw();
        }

        /// <summary>
        /// Each access builds a new EditorFlow over the current Seq, so the two bindings always
        /// read Seq's current Config and PrevConfig.
        /// </summary>
        private EditorFlow<MultiAutoLearningSeq> Flow
        {
            get
            {
                var flow = new EditorFlow<MultiAutoLearningSeq>(Seq);
                flow.AddConfigToCtl(() =>
                       {

                           lblName.Text = Seq.Config.DisplayName;
                           // Ids missing from McDic become an empty MachineInfo instead of null,
                           // so their rows still render; rows are ordered by machine name.
                           var mcs = Seq.Config.McIds.Select(x => Seq.McDic.ValueOrDefault(x) ?? new MachineInfo()).OrderBy(x => x.Name).ToList();
                           dgv.RefreshRows(mcs, (row, mc) =>
                           {
                               // A machine with no learning info gets a default AutoLearningInfo,
                               // so the state column still gets a name and a colour.
                               var info = Seq.Info.Items.FirstOrDefault(x => x.McId == mc.McId) ?? new AutoLearningInfo();
                               row.Cell(clmCountry).Value = mc.Country;
                               row.Cell(clmCompany).Value = mc.Company;
                               row.Cell(clmFactory).Value = mc.Factory;
                               row.Cell(clmBuilding).Value = mc.Building;
                               row.Cell(clmLineName).Value = mc.LineName;
                               row.Cell(clmName).Value = mc.Name;
                               row.Cell(clmSerialNo).Value = mc.SerialNo;
                               // Only machines that were already learning in PrevConfig get a
                               // three-state box; any other machine gets a plain on/off box.
                               row.Cell(clmLearning).AsCheckEx().ThreeState = Seq.PrevConfig.LearningMcIds.Contains(mc.McId);
                               bool?       v = Seq.Config.LearningMcIds.Contains(mc.McId);
                               // Null means keep the existing learning without relearning. For
                               // example, a machine in Config and PrevConfig but not in
                               // ReLearningMcIds shows null; if it is in ReLearningMcIds, it shows
                               // true; a machine only in Config also shows true.
                               if (v == true && Seq.PrevConfig.LearningMcIds.Contains(mc.McId) && Seq.ReLearningMcIds.Contains(mc.McId).Not()) v = null;
                               row.Cell(clmLearning).Value = v;
                               row.Cell(clmLearning).AsCheckEx().AllSelectMenuUse = true;
                               row.Cell(clmState).Value = GetStateStr(info);
                               row.Cell(clmState).Style.SetColors(info.State.Color());
                           });
                       });
                flow.AddCtlToConfig(() =>
                {
                    // Every row that is not explicitly false stays in the learning list, so both
                    // null (keep) and true (learn) rows count; the id comes from the row's
                    // MachineInfo tag.
                    Seq.Config.LearningMcIds = dgv.Rows.ToList().Where(x => 
                        !(x.Cell(clmLearning).Value is bool b && b == false)).ToList(x => x.TagOrDefault<MachineInfo>().McId);
                    Seq.ReLearningMcIds = dgv.Rows.ToList().Where(x => 
                        x.Cell(clmLearning).Value is bool b && b == true).ToList(x => x.TagOrDefault<MachineInfo>().McId);
                    // Relearning is limited to machines learned before, so a new machine ticked
                    // true is a first learn rather than a relearn, and it shows true again on the
                    // next draw.
                    Seq.ReLearningMcIds = Seq.ReLearningMcIds.Where(x => Seq.PrevConfig.LearningMcIds.Contains(x)).ToList();
                });
                return flow;
            }
        }
        private void editor_ConfigToCtl(object sender, EventArgs e)
        {
            Flow.ConfigToCtl();
        }

        private void editor_CtlToConfig(object sender, EventArgs e)
        {
            Flow.CtlToConfig();
        }

        private void editor_Validate(object sender, EventArgs e)
        {
            Seq.Config.Validate();
        }

        private void btnItemRefresh_Click(object sender, EventArgs e)
        {
            editor.Update();
            Seq.RefreshLearning();
            // After the refresh, resource string 2 is shown as a toast before the grid is redrawn.
            Toast.Show(this, ResStr(2));
            Draw();
        }







        /// <summary>
        /// リソース文字列
        /// </summary>
        private static string ResStr(int no)
        {
            // Strings are looked up by this form's class name plus a number.
            return ViewerPlugin.ResStr.Get(nameof(MultiAutoLearningForm), no);
        }
    }
}
