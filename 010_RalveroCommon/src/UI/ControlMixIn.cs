using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    public static partial class ControlMixIn
    {
        /// <summary>The Tag as TValue, or defaultValue when the Tag is not a TValue.</summary>
        public static TValue TagOrDefault<TValue>(this Control control, TValue defaultValue = default(TValue)) => control.Tag is TValue value ? value : defaultValue;

        public static TValue TagOrDefault<TValue>(this TreeNode node, TValue defaultValue = default(TValue)) => node.Tag is TValue value ? value : defaultValue;

        public static TValue TagOrDefault<TValue>(this ToolStripItem item, TValue defaultValue = default(TValue)) => item.Tag is TValue value ? value : defaultValue;

        public static TValue TagOrDefault<TValue>(this DataGridViewBand band, TValue defaultValue = default(TValue)) => band.Tag is TValue value ? value : defaultValue;

        /// <summary>Shows the menu just below the control, lined up with its left edge.</summary>
        public static void ShowLower(this ToolStripDropDown menu, Control control)
        {
            menu.Show(control, new Point(0, control.Height));
        }
    }

    public static partial class TreeViewMixIn
    {
        /// <summary>Every node of the tree, each parent before its children.</summary>
        public static List<TreeNode> GetAllNodes(this TreeView treeView) => treeView.Nodes.GetAllNodes();

        public static List<TreeNode> GetAllNodes(this TreeNodeCollection nodes)
        {
            var list = new List<TreeNode>();
            foreach (TreeNode node in nodes)
            {
                list.Add(node);
                list.AddRange(node.Nodes.GetAllNodes());
            }
            return list;
        }

        /// <summary>The parent, its parent and so on up to the root.</summary>
        public static List<TreeNode> GetAllParents(this TreeNode node)
        {
            var list = new List<TreeNode>();
            for (var parent = node.Parent; parent != null; parent = parent.Parent) { list.Add(parent); }
            return list;
        }

        public static void ExpandOrCollapse(this TreeNode node)
        {
            if (node.IsExpanded) { node.Collapse(); } else { node.Expand(); }
        }
    }

    /// <summary>Orders tree nodes by their text.</summary>
    public class AscendingSorter : System.Collections.IComparer
    {
        public int Compare(object x, object y) => string.Compare(((TreeNode)x).Text, ((TreeNode)y).Text);
    }

    public class DescendingSorter : System.Collections.IComparer
    {
        public int Compare(object x, object y) => string.Compare(((TreeNode)y).Text, ((TreeNode)x).Text);
    }

    public static partial class DataGridViewMixIn
    {
        /// <summary>The row's cell in the column.</summary>
        public static DataGridViewCell Cell(this DataGridViewRow row, DataGridViewColumn column) => row.Cells[column.Index];

        /// <summary>The column's cell in the row at rowIndex.</summary>
        public static DataGridViewCell Cell(this DataGridViewColumn column, int rowIndex) => column.DataGridView.Rows[rowIndex].Cells[column.Index];

        /// <summary>Sets ReadOnly and shows a read-only cell on the control color and an editable one on the window color.</summary>
        public static void SetReadOnly(this DataGridViewCell cell, bool readOnly, Color foreColor)
        {
            cell.ReadOnly = readOnly;
            cell.Style.SetColors(foreColor, readOnly ? SystemColors.Control : SystemColors.Window);
        }

        /// <summary>Sets the same colors for the normal and the selected state.</summary>
        public static void SetColors(this DataGridViewCellStyle style, Color foreColor, Color backColor)
        {
            style.ForeColor = foreColor;
            style.BackColor = backColor;
            style.SelectionForeColor = foreColor;
            style.SelectionBackColor = backColor;
        }
    }
}

namespace Ralvero.Common.UI
{
    public static partial class ControlMixIn
    {
        public static bool MouseIsOver(this Control control) => control.ClientRectangle.Contains(control.PointToClient(Control.MousePosition));

        public static bool MouseIsDown(this Control control) => Control.MouseButtons != MouseButtons.None && control.MouseIsOver();

        /// <summary>The client area less the padding.</summary>
        public static Rectangle PaddedClientRectangle(this Control control)
        {
            var rc = control.ClientRectangle;
            var p = control.Padding;
            return new Rectangle(rc.Left + p.Left, rc.Top + p.Top, rc.Width - p.Horizontal, rc.Height - p.Vertical);
        }
    }
}
