using GalleVio;
using GalleVio.AzureDb;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMV.DataSources;
using Ralvero.VALVARIO.KMV.HistoryDataSearches;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Controls
{
    /// <summary>
    /// Draws the found rows as a graph: one series for each column marked for the graph's Y axis,
    /// against the row number. Choosing a point chooses its row.
    /// </summary>
    public class HistoryDataSearchGraph : UserControl
    {
        private readonly TChartEx chart = new TChartEx { Dock = DockStyle.Fill };
        private readonly GraphScaleConfigs scales = new GraphScaleConfigs();
        private static readonly Color[] Colors = { Color.RoyalBlue, Color.OrangeRed, Color.SeaGreen, Color.DarkOrchid, Color.Goldenrod };

        public HistoryDataSearchGraph()
        {
            Controls.Add(chart);
            chart.ClickSeries += (sender, series, valueIndex, e) =>
            {
                SelectedIndex = valueIndex;
                GraphValueSelected?.Invoke(this, EventArgs.Empty);
            };
        }

        /// <summary>Raised when the user chose a point; SelectedIndex is its row.</summary>
        public event EventHandler GraphValueSelected;

        /// <summary>The row of the chosen point.</summary>
        public int SelectedIndex { get; set; }

        /// <summary>Takes the axis scales kept with a dashboard tile (none for a window of its own).</summary>
        public void Init(GraphScaleConfigs config)
        {
            if (config != null) scales.CopyFrom(config);
        }

        public void CopyToConfig(GraphScaleConfigs config) => config.CopyFrom(scales);

        /// <summary>The row chosen in the grid becomes the chosen point.</summary>
        public void OnSelectionChanged(int rowIndex)
        {
            SelectedIndex = rowIndex;
            chart.Invalidate();
        }

        public void Draw(List<ColumnsBase> data, MessageType type, ConfigBase condition, List<Aggregate> aggregates)
        {
            chart.Series.RemoveAllSeries();
            var xs = Enumerable.Range(0, data.Count).ToList();
            var items = type.ColumnsType().GetProperties()
                .Select(p => (p, attr: p.GetCustomAttribute<GraphDisplayAttribute>()))
                .Where(x => x.attr != null && (x.attr.IsLineY || x.attr.IsPointY))
                .OrderBy(x => x.attr.Order)
                .Select(x => new GraphItemInfo { ColumnName = x.p.Name, Type = x.p.PropertyType, Order = x.attr.Order })
                .ToList();
            foreach (var (item, index) in items.AndIndex())
            {
                var ys = data.Select(x => Convert.ToDouble(x.GetGraphValue(item) ?? 0.0)).ToList();
                chart.AddLineAndPointsSeries(xs, ys, Colors[index % Colors.Length]);
            }
            chart.XAxis.Automatic = true;
            var scale = scales.GetY(condition);
            if (scale == null || scale.IsAutoScale)
            {
                chart.YAxis.Automatic = true;
            }
            else
            {
                chart.YAxis.Automatic = false;
                chart.YAxis.SetMinMax(scale.Minimum, scale.Maximum);
            }
            chart.Invalidate();
        }
    }

}
