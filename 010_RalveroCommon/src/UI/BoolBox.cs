using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    public enum BoolBoxStyle
    {
        /// <summary>Two buttons, TrueText and FalseText, one of them pressed.</summary>
        Normal,
        /// <summary>Two radio buttons.</summary>
        RadioButton,
        /// <summary>One toggle button showing TrueText or FalseText.</summary>
        Switch,
    }

    /// <summary>
    /// Edits a bool with two choices side by side (or one above the other when IsVertical);
    /// ReversArrange puts the false choice first.
    /// </summary>
    public class BoolBox : UserControl
    {
        private TableLayoutPanel table;
        private bool _Value;
        private bool Refreshing { get; set; }

        public BoolBox()
        {
            this.table = new TableLayoutPanel { Dock = DockStyle.Fill, Margin = new Padding(0) };
            this.Controls.Add(this.table);
            this.Rebuild();
        }

        public event EventHandler ValueChanged = (s, e) => { };

        private string _TrueText = "True";
        public string TrueText { get { return this._TrueText; } set { this._TrueText = value; this.Rebuild(); } }

        private string _FalseText = "False";
        public string FalseText { get { return this._FalseText; } set { this._FalseText = value; this.Rebuild(); } }

        private bool _IsVertical;
        public bool IsVertical { get { return this._IsVertical; } set { this._IsVertical = value; this.Rebuild(); } }

        private bool _ReversArrange;
        public bool ReversArrange { get { return this._ReversArrange; } set { this._ReversArrange = value; this.Rebuild(); } }

        private BoolBoxStyle _Style;
        public BoolBoxStyle Style { get { return this._Style; } set { this._Style = value; this.Rebuild(); } }

        public bool Value
        {
            get { return this._Value; }
            set
            {
                if (this._Value == value) { return; }
                this._Value = value;
                this.RefreshChecks();
                this.ValueChanged(this, EventArgs.Empty);
            }
        }

        private void Rebuild()
        {
            this.table.SuspendLayout();
            this.table.Controls.Clear();
            this.table.ColumnStyles.Clear();
            this.table.RowStyles.Clear();
            if (this.Style == BoolBoxStyle.Switch)
            {
                var box = new CheckBox { Appearance = Appearance.Button, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
                box.CheckedChanged += (s, e) => this.OnChoice(box.Checked);
                this.table.ColumnCount = this.table.RowCount = 1;
                this.table.Controls.Add(box, 0, 0);
            }
            else
            {
                var count = 2;
                this.table.ColumnCount = this.IsVertical ? 1 : count;
                this.table.RowCount = this.IsVertical ? count : 1;
                for (var i = 0; i < count; i++)
                {
                    if (this.IsVertical) { this.table.RowStyles.Add(new RowStyle(SizeType.Percent, 50)); } else { this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50)); }
                    var choice = (i == 0) != this.ReversArrange;
                    var button = new RadioButton { Text = choice ? this.TrueText : this.FalseText, Tag = choice, Dock = DockStyle.Fill, AutoCheck = false };
                    if (this.Style == BoolBoxStyle.Normal) { button.Appearance = Appearance.Button; button.TextAlign = ContentAlignment.MiddleCenter; }
                    button.Click += (s, e) => this.OnChoice((bool)((Control)s).Tag);
                    this.table.Controls.Add(button, this.IsVertical ? 0 : i, this.IsVertical ? i : 0);
                }
            }
            this.table.ResumeLayout();
            this.RefreshChecks();
        }

        private void OnChoice(bool value)
        {
            if (this.Refreshing) { return; }
            this.Value = value;
            this.RefreshChecks();
        }

        private void RefreshChecks()
        {
            this.Refreshing = true;
            try
            {
                foreach (Control c in this.table.Controls)
                {
                    if (c is RadioButton radio) { radio.Checked = (bool)radio.Tag == this.Value; }
                    if (c is CheckBox box) { box.Checked = this.Value; box.Text = this.Value ? this.TrueText : this.FalseText; }
                }
            }
            finally { this.Refreshing = false; }
        }
    }
}
