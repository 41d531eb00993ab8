/*
 * Search makes one DataResult per date and reads each in turn, then keeps all of them as Results
 * and the last one as Result. Trend types seen for the first time get a GraphItemConfig appended,
 * so configs from earlier searches keep their edited settings. EditGraphConfig opens those configs
 * in a dialog, with a list of trends beside a property grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Enums;

namespace Ralvero.VALVARIO.EnOceanSensorDataPlugin;

/// <summary>
/// Sensor data of one machine: one day (day mode, Result) or the days BeginDate..EndDate
/// (Results, drawn over one another; Result is the last day). Each trend found gets a graph
/// item config, kept between searches.
/// </summary>
public class DataSeq
{
    public MachineInfo McInfo { get; set; } = new();

    public bool IsDayMode { get; set; } = true;

    public GraphType GraphType { get; set; } = GraphType.AllDays;

    public DateTime BeginDate { get; set; } = DateTime.Today;

    public DateTime EndDate { get; set; } = DateTime.Today;

    public DataResult Result { get; private set; } = new(new MachineInfo(), DateTime.Today, "");

    public DataResults Results { get; private set; } = new();

    public List<GraphItemConfig> GraphItemConfigs { get; } = new();

    public List<GraphItemConfig> VisibleGraphItemConfigs => GraphItemConfigs.Where(x => x.Visible).ToList();

    public void Search()
    {
        // Day mode reads BeginDate alone; otherwise each offset that FromRange yields is added to
        // BeginDate.
        var dates = IsDayMode ? List.New(BeginDate.Date) : List.FromRange(0, (EndDate.Date - BeginDate.Date).Days).Select(x => BeginDate.Date.AddDays(x)).ToList();
        var results = new DataResults();
        foreach (var date in dates)
        {
            var result = new DataResult(McInfo, date, "");
            result.Read();
            results.Items.Add(result);
        }
        Results = results;
        Result = results.Items.Last();
        // Only trends with no config yet are added. The colour index is the count before the add,
        // so the third config ever made gets colour 2.
        foreach (var type in results.TrendTypes.Where(x => GraphItemConfigs.All(y => y.TrendType != x)))
        {
            GraphItemConfigs.Add(new GraphItemConfig { TrendType = type, Color = Gui.GetGraphColor(GraphItemConfigs.Count) });
        }
    }

    /// <summary>Edits the graph item configs in a property grid, one trend at a time.</summary>
    public void EditGraphConfig(IWin32Window owner)
    {
        var form = new Form { Text = ResStr(1), Size = new Size(600, 500), StartPosition = FormStartPosition.CenterParent };
        var grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        var list = new ListBox { Dock = DockStyle.Left, Width = 220, IntegralHeight = false };
        // Each list entry shows the trend's name and unit as held by the current Results, not the
        // object's own text.
        list.Format += (_, e) => e.Value = e.ListItem is GraphItemConfig c ? Results.NameAndUnit(c.TrendType) : "";
        list.SelectedIndexChanged += (_, _) => grid.SelectedObject = list.SelectedItem;
        // The copied list holds the same config objects, so edits made in the grid change
        // GraphItemConfigs.
        list.DataSource = GraphItemConfigs.ToList();
        // The grid is added before the list, so the list docks left first and the grid fills the
        // space that is left.
        form.Controls.Add(grid);
        form.Controls.Add(list);
        form.ShowDialogAndDispose(owner);
    }

    private static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(DataSeq), no);
}
