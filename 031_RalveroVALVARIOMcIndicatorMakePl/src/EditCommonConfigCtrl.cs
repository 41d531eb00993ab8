/*
 * Keeps one McIndicatorManageConfig and the edit controls in step through the designer's Editor
 * component. The Editor's ConfigToCtl, CtlToConfig and Validate events route to the handlers
 * below. The first two run the bindings that Flow builds. Control events wired in the designer
 * call ctrl_Change, which asks the Editor to update. Init must be called to attach the config
 * being edited.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.McIndicators;
using GalleVio.McIndicators;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.McIndicatorMakePlugin.Ctrls
{
    public partial class EditCommonConfigCtrl : UserControl
    {
        private McIndicatorManageConfig Config { get; set; } = new McIndicatorManageConfig();

        public EditCommonConfigCtrl()
        {
            InitializeComponent();
            // In design mode, return before the font, Gui and resource-string setup so the
            // designer can load the control.
            if (ViewerPluginBase.Program.IsDesignMode)
            {
                return;
            }

            ControlMixIn.ChangeFont(this);
            Gui.Init(this);

            //Designer再作成時に消えるので、以下に記述
            this.caption2.Text = ResStr(1);
            this.chkAggMin.Text = ResStr(2);
            this.chkAggMax.Text = ResStr(3);
            this.chkAggMean.Text = ResStr(4);
            this.caption1.Text = ResStr(5);
            this.caption3.Text = ResStr(6);
            this.label5.Text = ResStr(7);
            this.label2.Text = ResStr(8);
            this.label4.Text = ResStr(9);
            this.label1.Text = ResStr(10);
            this.bolMinCutOffEnable.FalseText = ResStr(11);
            this.bolMinCutOffEnable.TrueText = ResStr(12);
            this.label3.Text = ResStr(13);
            this.capMin.Text = ResStr(14);
            this.chkAggMin.Text = ResStr(15);
            this.chkAggMax.Text = ResStr(16);
            this.chkAggMean.Text = ResStr(17);
            //以上
        }

        public void Init(McIndicatorManageConfig config)
        {
            Config = config;
            // Config has to be replaced before the Editor update so the bindings read the new
            // object.
            editor.Update(false);
        }

        /// <summary>
        /// Builds a new EditorFlow on each read, bound to whatever object Config holds at that
        /// moment. The binding order below is also the order in which values are copied.
        /// </summary>
        private EditorFlow<McIndicatorManageConfig> Flow
        {
            get
            {
                EditorFlow<McIndicatorManageConfig> f = new EditorFlow<McIndicatorManageConfig>(Config);

                f.Add(tbxIndicatorName, x => x.IndicatorName);
                f.Add(bbxNotifyEnabled, x => x.NotifyEnabled);
                f.Add(bolMinCutOffEnable, x => x.MinCutoffEnabled);
                // Besides the control and property, this binding is also given the
                // ExcludeConfig.ValueRange selector, as is the notify value binding further down.
                f.Add(numMinCutOffValue, x => x.MinCutoffValue, x => x.ExcludeConfig.ValueRange);

                f.AddConfigToCtl(() =>
                {
                    chkAggMean.Checked = Config.AggregateTypes.Contains(IndicatorAggregateType.Mean);
                    chkAggMax.Checked = Config.AggregateTypes.Contains(IndicatorAggregateType.Max);
                    chkAggMin.Checked = Config.AggregateTypes.Contains(IndicatorAggregateType.Min);
                    pnlNotifys.Visible = Config.NotifyEnabled;

                    // The min cut-off panel and its caption appear only when Min is one of the
                    // aggregate types.
                    pnlMinValidValue.Visible = Config.AggregateTypes.Contains(IndicatorAggregateType.Min);
                    capMin.Visible = Config.AggregateTypes.Contains(IndicatorAggregateType.Min);
                    numMinCutOffValue.Enabled = Config.MinCutoffEnabled;
                });

                f.AddCtlToConfig(() =>
                {
                    // Rebuilds the list from scratch in the fixed order Mean, Max, Min. For
                    // example, with Max and Min checked it becomes [Max, Min] and AggregateType
                    // becomes Max.
                    Config.AggregateTypes.Clear();
                    if (chkAggMean.Checked)
                    {
                        Config.AggregateTypes.Add(IndicatorAggregateType.Mean);
                    }
                    if (chkAggMax.Checked)
                    {
                        Config.AggregateTypes.Add(IndicatorAggregateType.Max);
                    }
                    if (chkAggMin.Checked)
                    {
                        Config.AggregateTypes.Add(IndicatorAggregateType.Min);
                    }

                    // When no box is checked, AggregateType keeps its previous value.
                    if (!Config.AggregateTypes.IsNullOrEmpty())
                    {
                        Config.AggregateType = Config.AggregateTypes.First();
                    }
                });

                f.Add(() =>
                {
                    // The notify-target choices are limited to the aggregate types already chosen.
                    cboNotiType.Items.Set(Config.AggregateTypes, x => x.Name());
                    cboNotiType.SelectItem(Config.NotifyAggregateType);
                }, () =>
                {
                    // Passes the first chosen aggregate type, or Mean when none is chosen, as the
                    // argument to SelectedItem.
                    Config.NotifyAggregateType = cboNotiType.SelectedItem(Config.AggregateTypes.Any() ? Config.AggregateTypes.FirstOrDefault() : IndicatorAggregateType.Mean);
                });

                f.Add(() =>
                {
                    cbxNotifyCondType.Items.Set(IndicatorNotifyCondTypeMixIn.GetAll(), x => x.Name());
                    // FindIndex returns -1 when the stored type is not in GetAll, and that clears
                    // the combo box selection.
                    cbxNotifyCondType.SelectedIndex = IndicatorNotifyCondTypeMixIn.GetAll().FindIndex(x => x == Config.NotifyCondType);
                }, () =>
                {
                    Config.NotifyCondType = cbxNotifyCondType.SelectedItem(Config.NotifyCondType);
                });

                f.Add(nbxNotifyCondValue, x => x.NotifyCondValue, x => x.ExcludeConfig.ValueRange);

                return f;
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

        /// <summary>
        /// Shared handler for the designer-wired control events. The parameterless overload lets
        /// other code trigger the same update.
        /// </summary>
        public void ctrl_Change(object sender, EventArgs e)
        {
            editor.Update();
        }
        public void ctrl_Change()
        {
            editor.Update();
        }

        private static string ResStr(int no)
        {
            return ViewerPlugin.ResStr.Get(nameof(EditCommonConfigCtrl), no);
        }

        private void editor_Validate(object sender, EventArgs e)
        {
            // Keeps the notify target among the chosen types. For example, with [Max, Min] and a
            // notify target of Mean, it becomes Max. With an empty list, the target is left
            // unchanged.
            if (Config.AggregateTypes.Any() && Config.AggregateTypes.Contains(Config.NotifyAggregateType).Not())
            {
                Config.NotifyAggregateType = Config.AggregateTypes.FirstOrDefault();
            }
        }
    }
}
