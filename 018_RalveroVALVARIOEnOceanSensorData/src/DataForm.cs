/*
 * Lays out a machine list, a day-mode check, begin and end pickers and a search button above a
 * graph, and binds the graph to a shared DataSeq. Search copies the chosen machine and dates into
 * that DataSeq, runs its Search under a progress display, then redraws the graph from it. Only
 * EnOcean machines are loaded, on Load. Errors in loading and searching go through
 * Skin.ExceptionMsg.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using GalleVio;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.EnOceanSensorDataPlugin;

/// <summary>Sensor data of an EnOcean machine: machine, day or span, search, and the graph.</summary>
public class DataForm : Form
{
    private DataSeq Seq { get; } = new();
    private readonly DataGraph graph = new() { Dock = DockStyle.Fill };
    private readonly ComboBox cmbMc = new() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
    private readonly CheckBox chkDayMode = new() { Checked = true, AutoSize = true };
    private readonly DateTimePicker dtpBegin = new() { Format = DateTimePickerFormat.Short, Width = 120 };
    private readonly DateTimePicker dtpEnd = new() { Format = DateTimePickerFormat.Short, Width = 120, Enabled = false };
    private readonly KmButton btnSearch = new() { AutoSize = true };

    public DataForm()
    {
        Width = 1200;
        Height = 800;
        var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        top.Controls.AddRange(new Control[] { cmbMc, chkDayMode, dtpBegin, dtpEnd, btnSearch });
        // The graph is added before the top bar, so the bar docks first and the graph fills the
        // rest.
        Controls.Add(graph);
        Controls.Add(top);
        graph.Init(Seq);
        // In design mode the constructor stops here, before resource texts, handlers and the
        // machine query are set.
        if (Program.IsDesignMode) return;
        Text = ResStr(1);
        chkDayMode.Text = ResStr(2);
        btnSearch.Text = ResStr(3);
        cmbMc.Format += (_, e) => e.Value = e.ListItem is MachineInfo mc ? mc.Name : "";
        chkDayMode.CheckedChanged += (_, _) => dtpEnd.Enabled = !chkDayMode.Checked;
        btnSearch.Click += (_, _) => Skin.ExceptionMsg(Search);
        Load += (_, _) => Skin.ExceptionMsg(() =>
            cmbMc.DataSource = Program.Viewer.GetMachineInfos(false).Where(x => x.MajorType.IsEnOcean()).ToList());
    }

    private void Search()
    {
        if (cmbMc.SelectedItem is not MachineInfo mc) return;
        Seq.McInfo = mc;
        Seq.IsDayMode = chkDayMode.Checked;
        Seq.BeginDate = dtpBegin.Value.Date;
        // Day mode, or an end before the begin, makes the span a single day. For example, an end
        // two days before the begin searches the begin day only.
        Seq.EndDate = chkDayMode.Checked || dtpEnd.Value.Date < dtpBegin.Value.Date ? dtpBegin.Value.Date : dtpEnd.Value.Date;
        Skin.Progress(ResStr(4), Seq.Search);
        graph.Draw();
    }

    private static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(DataForm), no);
}
