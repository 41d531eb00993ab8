/*
 * Edits a list of strings, one a line, in a multi-line box filling the panel; GetItems reads it
 * back trimmed and drops blank lines, so " a ", "", "b" gives a and b.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Controls
{
    /// <summary>A checkable panel holding a list of strings, one a line.</summary>
    public class CheckableStringsSelectCtrl : CheckablePanel
    {
        private readonly TextBox txtItems = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };

        public CheckableStringsSelectCtrl()
        {
            Controls.Add(txtItems);
            txtItems.BringToFront();
        }

        /// <summary>
        /// Null clears the box rather than leaving the old lines.
        /// </summary>
        public void SetItems(IEnumerable<string> items) =>
            txtItems.Lines = items?.ToArray() ?? new string[0];

        /// <summary>The non-blank lines, trimmed.</summary>
        public List<string> GetItems() =>
            txtItems.Lines.Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
    }
}
