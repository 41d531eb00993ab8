/*
 * Edits a ValueFilterConfig, which holds an enabled switch and two value conditions joined by a
 * logical operator. GetFlow builds an ordered list of bindings between the controls and the
 * members of the current Config. The editor's ConfigToCtl and CtlToConfig events run that list in
 * one direction or the other. Every control change wired in InitializeComponent calls
 * editor.Update(), and after a control-to-config transfer ConfigChanged is raised. On Load the
 * editor is updated with false.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using GalleVio;
using GalleVio.Ai;
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Enums;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    // 値フィルタエディタ
    partial class ValueFilterEditer : UserControl
    {
        public ValueFilterConfig Config { get; set; } = new ValueFilterConfig();

        /// <summary>
        /// Starts with an empty handler, so the Invoke in editor_CtlToConfig needs no null check.
        /// </summary>
        public event EventHandler ConfigChanged = delegate { };

        public ValueFilterEditer()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so these resource strings replace the placeholder
            // texts the designer code sets.
            blnEnabled.FalseText = ResStr(1);
            blnEnabled.TrueText = ResStr(2);
            label4.Text = ResStr(3);

            AutoSize = true;

            linerPanel1.BackColor = linerPanel2.BackColor = Gui.VeryLightBackColor;
        }

        public void UpdateCtl( bool doCtlToConfig)
        {
            editor.Update(doCtlToConfig);
        }
        /// <summary>
        /// A new flow is built on each call from the current Config, so assigning Config takes
        /// effect on the next transfer. Each combo's Items.Set step comes before that combo's
        /// binding, so its choices are filled first. The pnlExpression step hides both conditions
        /// while Enabled is false.
        /// </summary>
        private EditorFlow<ValueFilterConfig>  GetFlow()
        {
            EditorFlow<ValueFilterConfig> flo = new EditorFlow<ValueFilterConfig>(Config);
            flo.Add(blnEnabled, x => x.Enabled);
            flo.Add(x => pnlExpression.Visible = x.Enabled);

            flo.Add(numValue11, x => x.Item1.Value1, x => x.Item1.ValueRange);
            flo.Add(x => cboComparisonOp11.Items.Set(x.Item1.ComparisonOps, op => op.Symbol()));
            flo.Add(cboComparisonOp11, x => x.Item1.ComparisonOp1);

            flo.Add(x => lblValue1.Text = x.TrendType1.NameWithUnit(CutTorqueSrc.Auto, 0));

            flo.Add(x => cboComparisonOp12.Items.Set(x.Item1.ComparisonOps, op => op.Symbol()));
            flo.Add(cboComparisonOp12, x => x.Item1.ComparisonOp2);
            flo.Add(numValue12, x => x.Item1.Value2, x => x.Item1.ValueRange);

            flo.Add(x => cboLogicalOp.Items.Set(x.LogicalOps, op => op.Name()));
            flo.Add(cboLogicalOp, x => x.LogicalOp);

            flo.Add(numValue21, x => x.Item2.Value1, x => x.Item2.ValueRange);
            flo.Add(x => cboComparisonOp21.Items.Set(x.Item2.ComparisonOps, op => op.Symbol()));
            flo.Add(cboComparisonOp21, x => x.Item2.ComparisonOp1);

            flo.Add(x => lblValue2.Text = x.TrendType2.NameWithUnit(CutTorqueSrc.Auto, 0));

            flo.Add(x => cboComparisonOp22.Items.Set(x.Item2.ComparisonOps, op => op.Symbol()));
            flo.Add(cboComparisonOp22, x => x.Item2.ComparisonOp2);
            flo.Add(numValue22, x => x.Item2.Value2, x => x.Item2.ValueRange);

            return flo;
        }

        // 設定値→操作
        private void editor_ConfigToCtl(object sender, EventArgs e)
        {
            GetFlow().ConfigToCtl();
        }
        // 操作→設定値
        private void editor_CtlToConfig(object sender, EventArgs e)
        {
            GetFlow().CtlToConfig();

            // Raised only after the flow has written the control values into Config, so handlers
            // see the updated values.
            ConfigChanged.Invoke(this, EventArgs.Empty);
        }
        // 設定値妥当性チェック
        private void editor_Validate(object sender, EventArgs e)
        {
            Config.Validate();
        }

        // 操作=>即Validate
        private void ctl_CtlChange(object sender, EventArgs e)
        {
            editor.Update();
        }
        // 逆方向に流す
        private void ValueFilterEditer_Load(object sender, EventArgs e)
        {
            editor.Update(false);
        }
        /// <summary>
        /// Looks up resource text by this class's name and a number.
        /// </summary>
        private static String ResStr(int no)
        {
            return ViewerPlugin.ResStr.Get(nameof(ValueFilterEditer), no);
        }
    }
}
