/*
 * Keeps Markdown source in a field and rebuilds the formatted rich text each time Text is set, so
 * reading Text returns the source rather than what is shown. Render handles one line at a time. It
 * strips leading # marks and turns a leading list mark into a bullet. It then appends each part
 * between ** marks in its own font.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Read-only view of Markdown text: heading lines (#) are shown bold and larger, list marks
    /// as bullets and ** emphasis bold. StyleSheet is kept for a renderer that uses CSS.
    /// </summary>
    public class MarkdownView : RichTextBox
    {
        private string markdown = "";

        public MarkdownView()
        {
            this.ReadOnly = true;
            this.BorderStyle = BorderStyle.None;
            this.BackColor = SystemColors.Window;
        }

        public string StyleSheet { get; set; } = "";

        public bool ScrollBarsEnabled { get { return this.ScrollBars != RichTextBoxScrollBars.None; } set { this.ScrollBars = value ? RichTextBoxScrollBars.Both : RichTextBoxScrollBars.None; } }

        public float Zoom { get { return this.ZoomFactor; } set { this.ZoomFactor = value; } }

        public override string Text
        {
            get { return this.markdown; }
            set { this.markdown = value ?? ""; this.Render(); }
        }

        private void Render()
        {
            // Clears the shown text through base, so the stored source stays.
            base.Text = "";
            foreach (var raw in this.markdown.Replace("\r\n", "\n").Split('\n'))
            {
                var line = raw;
                var level = 0;
                while (level < line.Length && line[level] == '#') { level++; }
                var bold = level > 0;
                if (bold) { line = line.Substring(level).TrimStart(); }
                if (line.StartsWith("- ") || line.StartsWith("* ")) { line = "\u2022 " + line.Substring(2); }
                // Parts at odd indexes lie between ** pairs and are bold: "a **b** c" gives "a ",
                // "b" and " c"; an unmatched ** makes the rest of the line bold.
                var parts = line.Split(new[] { "**" }, System.StringSplitOptions.None);
                for (var i = 0; i < parts.Length; i++)
                {
                    // Headings are bold at 1 + 0.6 / level times the base size: level 1 is 1.6
                    // times, level 2 is 1.3 and level 3 is 1.2.
                    this.SelectionFont = new Font(this.Font.FontFamily, bold ? this.Font.Size * (1 + 0.6f / level) : this.Font.Size, bold || i % 2 == 1 ? FontStyle.Bold : FontStyle.Regular);
                    this.SelectionColor = this.ForeColor;
                    this.AppendText(parts[i]);
                }
                this.AppendText("\n");
            }
            this.Select(0, 0);
        }
    }
}
