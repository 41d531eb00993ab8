/*
 * Fills itself with one TChartEx and turns each click's pixel X into a bottom-axis value through
 * Axes.Bottom.CalcPosPoint.
 */
using System;
using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.CutResults
{
    /// <summary>
    /// 加工結果のトレンドを時刻(X値は OADate)に沿って描くグラフ。クリックした位置の X 値を GraphClick で知らせる。
    /// </summary>
    public class CutGraph : UserControl
    {
        public CutGraph()
        {
            Graph = new TChartEx { Dock = DockStyle.Fill };
            Graph.MouseClick += (s, e) => GraphClick(this, Graph.Axes.Bottom.CalcPosPoint(e.X));
            Controls.Add(Graph);
        }

        public TChartEx Graph { get; }

        /// <summary>
        /// The empty default handler lets the click lambda raise the event without a null check.
        /// </summary>
        public event EventHandler<double> GraphClick = delegate { };
    }
}
