using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Work;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Controls
{
    /// <summary>
    /// A view of one load result: it draws the result's graph, chooses which NC path it shows and
    /// writes the shown data to a workbook.
    /// </summary>
    public abstract class LoadViewBase : UserControl
    {
        private readonly ComboBox cboPath;

        protected LoadViewBase()
        {
            cboPath = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
            cboPath.SelectedIndexChanged += (s, e) => SelectedPathChange?.Invoke(this, EventArgs.Empty);
            Controls.Add(cboPath);
        }

        /// <summary>The shown result; a view changes its Config and calls OnConfigChanged to have it searched again.</summary>
        public LoadResult Result { get; set; }

        /// <summary>Raised with the path index to keep after the view changed Result.Config.</summary>
        public event Action<int> ConfigChanged;

        /// <summary>Raised when the user chooses another path.</summary>
        public event EventHandler SelectedPathChange;

        /// <summary>The shown path (0 for the first, also when there is no choice).</summary>
        public int SelectedPathIndex => Math.Max(cboPath.SelectedIndex, 0);

        /// <summary>The path choice is shown only when the result has more than one path.</summary>
        public bool EnablePathSelect
        {
            get => cboPath.Visible;
            set => cboPath.Visible = value;
        }

        /// <summary>The workbook written results start from; empty for a new workbook.</summary>
        public string ModelExcelPath { get; set; } = "";

        public abstract ContextMenuStrip FileOutputMenu { get; }

        public abstract void Draw();

        public abstract void Redraw();

        public abstract bool ResultOutput(string fileFullPath);

        /// <summary>Builds the result as a worksheet handed to onCreatedAct; false for a view that has none.</summary>
        public virtual bool CreateResultSheet(Action<OfficeOpenXml.ExcelWorksheet> onCreatedAct) => false;

        /// <summary>Called when the form showing the view closes.</summary>
        public virtual void OnClosed()
        {
        }

        protected void OnConfigChanged(int pathIndex) => ConfigChanged?.Invoke(pathIndex);

        /// <summary>Offers the paths 1..pathCount, keeping the chosen one when it still exists.</summary>
        protected void PathComboInit(int pathCount)
        {
            var selected = SelectedPathIndex;
            if (cboPath.Items.Count == pathCount) return;
            cboPath.Items.Clear();
            cboPath.Items.AddRange(Enumerable.Range(1, pathCount).Cast<object>().ToArray());
            if (pathCount > 0) cboPath.SelectedIndex = selected < pathCount ? selected : 0;
        }

        /// <summary>Asks for a workbook file and writes the shown data to it.</summary>
        protected void ResultFileOut()
        {
            var path = KmSaveFileDialog.ShowAndOpen(this, "xlsx", Program.DocPath);
            if (string.IsNullOrWhiteSpace(path)) return;
            if (ResultOutput(path).Not()) Program.ShowErrMsgBox();
        }
    }
}
