/*
 * A WinForms user control docked at the top that builds one check box per machine major type in a
 * flow panel, plus a check box at the bottom for excluding PC-removed machines. Any tick change
 * raises SelectionChanged, and callers then ask Match whether a machine passes the current ticks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleVio;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>
    /// 機械選択の絞り込み: 大分類のチェックと、PC撤去済みを除くチェック。
    /// </summary>
    public class MachineMajorTypeSelectView : UserControl
    {
        private readonly FlowLayoutPanel pnlTypes = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
        private readonly CheckBox chkPcRemovalExclud = new CheckBox { Dock = DockStyle.Bottom, AutoSize = true };
        private readonly Dictionary<MachineMajorType, CheckBox> chkTypes = new Dictionary<MachineMajorType, CheckBox>();

        public MachineMajorTypeSelectView()
        {
            Dock = DockStyle.Top;
            AutoSize = true;
            // Every type starts ticked, so a fresh view lets all types through.
            foreach (var type in MachineMajorTypeMixIn.GetAll())
            {
                var chk = new CheckBox { Text = type.ToString(), Checked = true, AutoSize = true };
                chk.CheckedChanged += (s, e) => SelectionChanged(this, EventArgs.Empty);
                chkTypes[type] = chk;
                pnlTypes.Controls.Add(chk);
            }
            chkPcRemovalExclud.Text = App.ResStr.Get("MachineMajorTypeSelectView", 1);
            chkPcRemovalExclud.CheckedChanged += (s, e) => SelectionChanged(this, EventArgs.Empty);
            Controls.Add(pnlTypes);
            Controls.Add(chkPcRemovalExclud);
        }

        public event EventHandler SelectionChanged = (s, e) => { };

        /// <summary> 大分類で絞り込むか(false なら大分類のチェックは出さず全種を通す)</summary>
        public bool MajorFilterEnabled
        {
            get => pnlTypes.Visible;
            set => pnlTypes.Visible = value;
        }

        /// <summary> PC撤去済みの機械を除くか </summary>
        public bool PcRemovalExclud
        {
            get => chkPcRemovalExclud.Checked;
            set => chkPcRemovalExclud.Checked = value;
        }

        public bool Match(IMachineInfoLite mc)
        {
            if (mc == null) return false;
            // The type filter applies only while the panel is visible and only to types that have
            // a box, so a type without a box passes. Example: with the filter on and type A
            // unticked, a type-A machine is rejected.
            if (MajorFilterEnabled && chkTypes.TryGetValue(mc.MajorType, out var chk) && !chk.Checked) return false;
            // A null machine never matches; with the exclusion ticked, a PC-removed machine fails
            // as well.
            return !(PcRemovalExclud && mc.IsPcRemoval());
        }
    }
}
