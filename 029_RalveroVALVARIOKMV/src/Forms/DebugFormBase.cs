using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>
    /// A developer's form: the objects put into Objects can be looked at in a property grid, and
    /// messages are written to a log whose lines are coloured by their prefix.
    /// </summary>
    internal class DebugFormBase : Form
    {
        private readonly ComboBox cboObjects = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };
        private readonly RichTextBox txtLog = new RichTextBox { Dock = DockStyle.Bottom, Height = 150, ReadOnly = true };
        private readonly Panel pnlObjects = new Panel { Dock = DockStyle.Right, Width = 300 };
        private readonly List<(string Prefix, Color Fore, Color Back)> logStyles = new List<(string, Color, Color)>();

        public DebugFormBase()
        {
            pnlObjects.Controls.Add(grid);
            pnlObjects.Controls.Add(cboObjects);
            Controls.Add(pnlObjects);
            Controls.Add(txtLog);
            cboObjects.DropDown += (s, e) =>
            {
                cboObjects.Items.Clear();
                cboObjects.Items.AddRange(Objects.Keys.Cast<object>().ToArray());
            };
            cboObjects.SelectedIndexChanged += (s, e) =>
                grid.SelectedObject = Objects.TryGetValue(cboObjects.SelectedItem as string ?? "", out var obj) ? obj : null;
            Shown += (s, e) => DrawInner();
            Activated += (s, e) => DrawInner();
        }

        /// <summary>The objects shown in the property grid, by name.</summary>
        public Dictionary<string, object> Objects { get; } = new Dictionary<string, object>();

        /// <summary>The form this one reports on.</summary>
        public Form MainForm { get; set; }

        /// <summary>Log lines starting with prefix are drawn in these colours (Color.Empty keeps the default).</summary>
        public void AddLogStyle(string prefix, Color foreColor, Color backColor) => logStyles.Add((prefix, foreColor, backColor));

        /// <summary>Shows the state that can change while the form is open.</summary>
        protected virtual void DrawInner()
        {
        }

        /// <summary>Writes msg (an exception as its text) as a line of the log; callable from any thread.</summary>
        protected void SetMsg(object msg)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => SetMsg(msg)));
                return;
            }
            var line = $"{DateTime.Now:HH:mm:ss} {msg}\n";
            var style = logStyles.FirstOrDefault(x => msg?.ToString().StartsWith(x.Prefix) == true);
            txtLog.SelectionStart = txtLog.TextLength;
            txtLog.SelectionColor = style.Fore.IsEmpty ? txtLog.ForeColor : style.Fore;
            txtLog.SelectionBackColor = style.Back.IsEmpty ? txtLog.BackColor : style.Back;
            txtLog.AppendText(line);
        }
    }
}
