/*
 * The common surface the cut result screen uses for each graph. The Can* flags and ToolBarEnabled
 * gate toolbar actions, StateChange and WorkEditingModeChanged report changes, and GetImages
 * returns bitmaps keyed by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.Work;

namespace Ralvero.VALVARIO.KMLib.CutResults
{
    /// <summary> 加工結果画面に並ぶグラフ1枚(ツールバー、設定編集、画像出力) </summary>
    public interface ICutResultGraph
    {
        event EventHandler StateChange;
        event EventHandler WorkEditingModeChanged;
        string GraphName { get; }
        bool CanEditSetting { get; }
        bool CanSave { get; }
        bool CanEditScale { get; }
        bool CanVisible { get; }
        bool ToolBarEnabled { get; }
        Control ToolbarControl { get; }
        bool MovieModeSupport { get; set; }
        /// <summary>
        /// TrendInfo and SelectedSpan are set-only, so the screen pushes them in.
        /// </summary>
        CutResultTrendInfo TrendInfo { set; }
        List<string> ItemNames { get; }
        PrgSpan SelectedSpan { set; }
        Dictionary<string, Bitmap> GetImages();
        void EditSetting();
        void Draw();
    }
}
