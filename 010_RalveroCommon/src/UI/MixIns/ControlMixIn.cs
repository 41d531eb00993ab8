using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;

namespace Ralvero.Common.UI {
    public static partial class ControlMixIn {
        /// <summary>Font name every screen uses.</summary>
        public static string ForcedFontName { get; set; } = SystemFonts.DefaultFont.Name;

        /// <summary>Rate every font size is multiplied by.</summary>
        public static float ForcedFontSizeRate { get; set; } = 1f;

        /// <summary>Runs action on the UI thread of control (directly when already on it).</summary>
        public static void InvokeIfRequired(this Control control, Action action) {
            if (control.InvokeRequired) control.Invoke(action);
            else action();
        }

        /// <summary>Queues action on the UI thread of control when called from another thread, else runs it now.</summary>
        public static void BeginInvokeIfRequired(this Control control, Action action) {
            if (control.InvokeRequired) control.BeginInvoke(action);
            else action();
        }

        /// <summary>The result of func run on the UI thread of control.</summary>
        public static TResult InvokeAndCast<TResult>(this Control control, Func<TResult> func) =>
            control.InvokeRequired ? (TResult)control.Invoke(func) : func();

        /// <summary>control and every child get <see cref="ForcedFontName"/> and their size times <see cref="ForcedFontSizeRate"/>.</summary>
        public static void ChangeFont(this Control control) {
            // Fonts are read before any is set, as a child without its own font follows its parent.
            var fonts = control.SelfAndDescendants().Select(x => (x, x.Font)).ToList();
            foreach (var (c, font) in fonts) c.Font = new Font(ForcedFontName, font.Size * ForcedFontSizeRate, font.Style, font.Unit);
        }

        private static IEnumerable<Control> SelfAndDescendants(this Control control) =>
            new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(SelfAndDescendants));

        /// <summary>Numbers TabIndex of each level of children by position (top to bottom, then left to right).</summary>
        public static void RefreshTabIndex(this Control control) {
            int i = 0;
            foreach (var child in control.Controls.Cast<Control>().OrderBy(x => x.Top).ThenBy(x => x.Left)) {
                child.TabIndex = i++;
                child.RefreshTabIndex();
            }
        }

        public static void SetChildControlsEnabled(this Control control, bool enabled) {
            foreach (Control child in control.Controls) child.Enabled = enabled;
        }

        /// <summary>Editable text box on the window color, or read-only on backColor (the surrounding control's).</summary>
        public static void SetEditable(this TextBoxBase textBox, bool editable, Color backColor) {
            textBox.ReadOnly = !editable;
            textBox.BackColor = editable ? SystemColors.Window : backColor;
        }

        /// <summary>Number of lines the text takes as shown (wrapped lines counted).</summary>
        public static int CalcActualLineNum(this TextBox textBox) =>
            textBox.TextLength == 0 ? 1 : textBox.GetLineFromCharIndex(textBox.TextLength - 1) + 1;

        /// <summary>Moves the form off every screen (kept alive but not seen).</summary>
        public static void MoveOutScreen(this Form form) {
            form.StartPosition = FormStartPosition.Manual;
            var all = Screen.AllScreens.Select(x => x.Bounds).Aggregate(Rectangle.Union);
            form.Location = new Point(all.Right + 100, all.Bottom + 100);
        }

        /// <summary>Sizes the form to rate of its screen's working area and centres it there.</summary>
        public static void MoveAndResizeByScreenRatio(this Form form, double rate) {
            var area = Screen.FromControl(form).WorkingArea;
            form.StartPosition = FormStartPosition.Manual;
            form.Size = new Size((int)(area.Width * rate), (int)(area.Height * rate));
            form.Location = new Point(area.Left + (area.Width - form.Width) / 2, area.Top + (area.Height - form.Height) / 2);
        }

        public static List<Control> ToList(this Control.ControlCollection controls) => controls.Cast<Control>().ToList();
        public static List<Form> ToList(this FormCollection forms) => forms.Cast<Form>().ToList();
        public static List<DataGridViewRow> ToList(this DataGridViewRowCollection rows) => rows.Cast<DataGridViewRow>().ToList();
        public static List<DataGridViewRow> ToList(this DataGridViewSelectedRowCollection rows) => rows.Cast<DataGridViewRow>().ToList();
        public static List<DataGridViewColumn> ToList(this DataGridViewColumnCollection columns) => columns.Cast<DataGridViewColumn>().ToList();
        public static List<DataGridViewCell> ToList(this DataGridViewCellCollection cells) => cells.Cast<DataGridViewCell>().ToList();
    }

    public static partial class FormMixIn {
        /// <summary>Sets the dialog result and closes the form.</summary>
        public static void Close(this Form form, DialogResult result) {
            form.DialogResult = result;
            form.Close();
        }

        /// <summary>ShowDialog, then Dispose; the dialog result.</summary>
        public static DialogResult ShowDialogAndDispose(this Form form) => form.ShowDialogAndDispose(null);

        public static DialogResult ShowDialogAndDispose(this Form form, IWin32Window owner) {
            using (form) {
                return owner == null ? form.ShowDialog() : form.ShowDialog(owner);
            }
        }
    }

    public static partial class DialogResultMixIn {
        public static bool IsOk(this DialogResult result) => result == DialogResult.OK;
        public static bool IsCancel(this DialogResult result) => result == DialogResult.Cancel;
        public static bool IsYes(this DialogResult result) => result == DialogResult.Yes;
        public static bool IsNo(this DialogResult result) => result == DialogResult.No;
        public static bool IsNotOk(this DialogResult result) => result != DialogResult.OK;

        /// <summary>Throws <see cref="CanceledException"/> unless result is OK.</summary>
        public static void IfNotOkThenCancel(this DialogResult result) {
            if (result != DialogResult.OK) throw new CanceledException();
        }
    }

    public static partial class ComboBoxMixIn {
        /// <summary>The list holds items, each shown as toStr(item) (kept as <see cref="Nameable{T}"/>).</summary>
        public static void Set<T>(this ComboBox.ObjectCollection list, IEnumerable<T> items, Func<T, string> toStr) {
            list.Clear();
            list.AddRange(items.Select(x => (object)new Nameable<T>(toStr(x), x)).ToArray());
        }

        /// <summary>The selected item (or the value of a selected <see cref="Nameable{T}"/>) as T; default when none.</summary>
        public static T SelectedItem<T>(this ComboBox comboBox) {
            switch (comboBox.SelectedItem) {
                case T v: return v;
                case Nameable<T> n: return n.Value;
                default: return default(T);
            }
        }

        /// <summary>Selects the item equal to value (or holding it as a Nameable value); no selection when none.</summary>
        public static void SelectItem<T>(this ComboBox comboBox, T value) {
            comboBox.SelectedIndex = comboBox.Items.Cast<object>().ToList().FindIndex(x => Equals(x, value) || (x is Nameable<T> n && Equals(n.Value, value)));
        }
    }

    public static partial class DataGridViewMixIn {
        /// <summary>Cell texts row by row (header row first when withHeader; hidden columns only when withHidden).</summary>
        public static List<List<string>> GetValueStrings(this DataGridView view, bool withHeader, bool withHidden, bool formatted) {
            var columns = view.Columns.Cast<DataGridViewColumn>().Where(x => withHidden || x.Visible).OrderBy(x => x.DisplayIndex).ToList();
            var ret = new List<List<string>>();
            if (withHeader) ret.Add(columns.Select(x => x.HeaderText).ToList());
            foreach (DataGridViewRow row in view.Rows) {
                if (row.IsNewRow || (!withHidden && !row.Visible)) continue;
                ret.Add(columns.Select(c => {
                    var cell = row.Cells[c.Index];
                    return (formatted ? cell.FormattedValue : cell.Value)?.ToString() ?? "";
                }).ToList());
            }
            return ret;
        }

        /// <summary>backColor (normal and selected) with a readable text colour on it.</summary>
        public static void SetColors(this DataGridViewCellStyle style, Color backColor) {
            style.SetBackColors(backColor);
            style.SetForeColors(backColor.BackToFore());
        }

        /// <summary>Back color for normal and selected state.</summary>
        public static void SetBackColors(this DataGridViewCellStyle style, Color color) {
            style.BackColor = color;
            style.SelectionBackColor = color;
        }

        /// <summary>Fore color for normal and selected state.</summary>
        public static void SetForeColors(this DataGridViewCellStyle style, Color color) {
            style.ForeColor = color;
            style.SelectionForeColor = color;
        }
    }
}
