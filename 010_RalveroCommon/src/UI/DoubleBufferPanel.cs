using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Double-buffered panel that runs heavy work on its children with layout suspended, and,
    /// when CanChangeChildControlVisible is set, with the children hidden so that they are painted
    /// once at the end. Fixed keeps its layout suspended until it is cleared.
    /// </summary>
    public class DoubleBufferPanel : Panel
    {
        private int ExecuteDepth { get; set; }

        public DoubleBufferPanel()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public bool CanChangeChildControlVisible { get; set; }

        private bool _Fixed;
        public bool Fixed
        {
            get { return this._Fixed; }
            set
            {
                if (this._Fixed == value) { return; }
                this._Fixed = value;
                if (value) { this.SuspendLayout(); } else { this.ResumeLayout(true); }
            }
        }

        public void Execute(Action act)
        {
            // Nested calls run straight through; only the outermost one hides and restores.
            if (this.ExecuteDepth > 0) { act(); return; }
            var hidden = new List<Control>();
            this.ExecuteDepth++;
            this.SuspendLayout();
            try
            {
                if (this.CanChangeChildControlVisible)
                {
                    hidden = this.Controls.Cast<Control>().Where(x => x.Visible).ToList();
                    hidden.ForEach(x => x.Visible = false);
                }
                act();
            }
            finally
            {
                hidden.ForEach(x => x.Visible = true);
                this.ResumeLayout(true);
                this.ExecuteDepth--;
            }
        }
    }
}
