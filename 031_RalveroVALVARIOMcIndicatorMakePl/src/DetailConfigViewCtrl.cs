/*
 * Shows a read-only summary of one indicator configuration inside a scrolling panel. The
 * constructor sets up fonts and tab order, hides the panel, and fills the fixed row captions from
 * this control's numbered resource strings. Init must be called with the sequence before Draw,
 * because Draw uses it to look up machine information. Draw writes each setting into its value
 * label and shows or hides rows by target type, notification flag and aggregation types, while a
 * null config hides everything. For operation targets it also renders the processes as a Markdown
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.McIndicators;
using Ralvero.VALVARIO.ViewerPluginBase;
using Ralvero.Common.UI;
using GalleVio;
using GalleVio.McIndicators;
using static Ralvero.VALVARIO.McIndicatorMakePlugin.ViewerPlugin;


namespace Ralvero.VALVARIO.McIndicatorMakePlugin.Ctrls
{
    public partial class DetailConfigViewCtrl : UserControl
    {
        private McIndicatorMakeSeq Seq { get; set; }

        public DetailConfigViewCtrl()
        {
            InitializeComponent();

            // In the designer only the generated layout is built; Gui setup and resource lookups
            // are skipped.
            if (Program.IsDesignMode)
                return;

            Gui.Init(this);

            this.ChangeFont();
            this.RefreshTabIndex();

            // Stays hidden until Draw receives a non-null config.
            pnlRoot.Visible = false;

            label25.Text = ResStr(3);
            label15.Text = ResStr(4);
            label16.Text = ResStr(5);
            label21.Text = ResStr(6);
            label8.Text = ResStr(7);
            label14.Text = ResStr(8);
            label6.Text = ResStr(9);
            label4.Text = ResStr(10);
            label1.Text = ResStr(11);
            label20.Text = ResStr(12);
            label3.Text = ResStr(15);
            label5.Text = ResStr(16);
            capProcessForAll.Text = ResStr(17);
            label7.Text = ResStr(18);
            

            markDown.ForeColor = Gui.TextColor;
        }

        public void Init(McIndicatorMakeSeq seq)
        {
            Seq = seq;
        }

        public void Draw(McIndicatorManageConfig config)
        {
            if (config == null)
            {
                pnlRoot.Visible = false;
                return;
            }

            pnlRoot.Visible = true;

            lblIndicatorName.Text = config.IndicatorName;
            // Seq must be set by Init first. An unknown machine id gives null, so the label
            // becomes empty; McStr is given a comma-plus-newline separator.
            lblMc.Text = Seq.GetMcInfo(config.McId)?.McStr(", \n") ?? "";
            lblTargetData.Text = config.TargetType.Name();
            lblTargetValue.Text = config.TrendName;
            // The process, calc-range and sensor groups each match a different target type, so at
            // most one of them is visible.
            pnlProcesses.Visible = config.TargetType == IndicatorTargetType.Programs;
            pnlCalcRange.Visible = config.TargetType == IndicatorTargetType.Operations;
            lblCalcRange.Text = config.CalcRangeForProcessAll.Name();
            lblTargetPrgNo.Text = config.TargetPrgName;
            lblTargetRow.Text = config.TargetPrgRowNosStr;
            pnlSensors.Visible = config.TargetType == IndicatorTargetType.Sensors;
            lblSensorAggregateTarget.Text = config.WillAggregateOnlyOperatingSensorData ? ResStr(1) : ResStr(2);
            lblAggregateType.Text = config.AggregateTypes.Select(x => x.Name()).JoinStr(",");
            // The cutoff row appears only when Min is among the aggregation types.
            lpMinCutoffValue.Visible = config.AggregateTypes.Contains(IndicatorAggregateType.Min);
            // With the cutoff enabled and a value of 5, resource string 13 is formatted with "5";
            // when disabled, resource string 14 is shown instead.
            lblCutOffValue.Text = config.MinCutoffEnabled ? ResStr(13).FormatStr(config.MinCutoffValue.ToString()) : ResStr(14);
            lblNotifyEabled.Text = config.NotifyEnabled.ToOnOff();
            // The notification rows are hidden when notifying is off, but their labels are still
            // filled.
            pnlNotifys.Visible = config.NotifyEnabled;
            lblNotifyCond.Text = config.NotifyCondType.GetConditionStr(config.NotifyCondValue);
            lblNotifyType.Text = config.NotifyAggregateType.Name();

            var willShowMarkdown = config.TargetType == IndicatorTargetType.Operations;
            capProcessForAll.Visible = willShowMarkdown;
            markDown.Visible = willShowMarkdown;
            markDown.Text = GetMarkDownTxt(config);
        }

        private string GetMarkDownTxt(McIndicatorManageConfig config)
        {
            if (config.TargetType != IndicatorTargetType.Operations)
                return "";

            // The two empty entries make the joined text begin with blank lines, and each item
            // adds a blank line on either side.
            var ret = new List<string>() { "", "" };

            foreach (var process in config.ProcessInfos)
            {
                // Part number and process name are used only when both are non-empty, e.g. "A1"
                // and "Cut" give "A1 : Cut"; otherwise the program name is shown.
                var txt = process.PartsNum.IsNullOrEmpty().Not() && process.ProcessName.IsNullOrEmpty().Not() ? $"{process.PartsNum} : {process.ProcessName}" : process.PrgName;
                ret.Add("");
                ret.Add($"1. {txt}"); 
                ret.Add("");
            }

            return ret.JoinStr("\n");
        }

        /// <summary>
        /// Looks up strings keyed by this class name and a number.
        /// </summary>
        private static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(DetailConfigViewCtrl), no);
    }
}
