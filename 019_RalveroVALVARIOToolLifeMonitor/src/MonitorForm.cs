/*
 * Shows one chart control per machine in a top-down, scrolling panel and rebuilds all of them from
 * ToolMonitorSeq. This happens on first show, on Refresh, and after a confirmed machine choice.
 * Each rebuild first reloads the sequence's data. It then discards the old controls and creates,
 * initialises, adds and draws a new control for each key of the schedule map.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalleVio.SqlServerModel;
using Ralvero.VALVARIO.ToolLifeMonitor.Forms;

namespace Ralvero.VALVARIO.ToolLifeMonitor
{
    /// <summary>One tool-life chart per selected machine, stacked; Machines chooses them, Refresh reads the data anew.</summary>
    internal class MonitorForm : Form
    {
        public static Color OkColorBase => Color.LimeGreen;
        public static Color ToolChangeColorBase => Color.Orange;

        readonly ToolMonitorSeq Seq;
        readonly FlowLayoutPanel pnlCharts = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

        public MonitorForm(ToolMonitorSeq seq)
        {
            Seq = seq;
            Text = ViewerPlugin.ResStr.Get(nameof(ViewerPlugin), 1);
            var btnRefresh = new Button { Text = "Refresh", Dock = DockStyle.Top };
            btnRefresh.Click += (s, e) => RefreshCharts();
            var btnMcs = new Button { Text = "Machines", Dock = DockStyle.Top };
            // A cancelled machine dialog returns false and leaves the charts as they are.
            btnMcs.Click += (s, e) => { if (Seq.SelectMcs(this)) RefreshCharts(); };
            // Docking follows reverse add order, so Machines ends up topmost, Refresh sits below
            // it, and the chart panel fills the rest.
            Controls.Add(pnlCharts);
            Controls.Add(btnRefresh);
            Controls.Add(btnMcs);
            Shown += (s, e) => RefreshCharts();
        }

        void RefreshCharts()
        {
            Seq.Refresh();
            pnlCharts.Controls.Clear();
            foreach (var key in Seq.ChartsSeq.McIdSchedulePair.Keys.ToList())
            {
                var ctrl = new ChartViewChildCtrl { Width = pnlCharts.ClientSize.Width - 25 };
                // Each control gets its machine key and the shared sequence, so it draws from the
                // data Seq.Refresh has just loaded.
                ctrl.Init(key, Seq);
                pnlCharts.Controls.Add(ctrl);
                ctrl.DrawChart();
            }
        }
    }
}
