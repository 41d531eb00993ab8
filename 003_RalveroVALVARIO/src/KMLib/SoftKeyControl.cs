/*
 * Shows an on-screen keyboard while an editable input control has focus and hides it when focus
 * leaves. SetKeyboardEvent walks a control tree, attaching focus handlers to writable text boxes,
 * date pickers, DropDown combo boxes and grid cell enter/leave events, and for a form it removes
 * the same handlers when the form closes. Closing is delayed 500 ms and dropped if another control
 * reopened the keyboard meanwhile.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using System;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib
{
    public static class SoftKeyControl
    {
        /// <summary>
        /// Set by every open and cleared by every close request; the delayed close checks it to
        /// avoid hiding the keyboard when focus has just moved to another input.
        /// </summary>
        static bool KeybordEnabled { get; set; }

        static void SetEvent(Control ctl)
        {
            ctl.GotFocus += OpenKeyboard;
            ctl.LostFocus += CloseKeyboard;
        }

        static void DisposeEvent(Control ctl)
        {
            ctl.GotFocus -= OpenKeyboard;
            ctl.LostFocus -= CloseKeyboard;
        }

        static void SetEventDgv(DataGridView ctl)
        {
            ctl.CellEnter += OpenKeyboardDGV;
            ctl.CellLeave += CloseKeyboardDGV;
        }

        static void DisposeEventDgv(DataGridView ctl)
        {
            ctl.CellEnter -= OpenKeyboardDGV;
            ctl.CellLeave -= CloseKeyboardDGV;
        }

        /// <summary>
        /// Only a form gets automatic teardown on close, so handlers set on a control passed in by
        /// itself stay attached.
        /// </summary>
        public static void SetKeyboardEvent(Control ctrl)
        {
            if (ctrl is TextBox)
            {
                if ((ctrl as TextBox).ReadOnly) return;
                SetEvent(ctrl);
            }
            else if (ctrl is DateTimePicker) SetEvent(ctrl);
            else if (ctrl is ComboBox)
            {
                // Combo boxes with any style other than DropDown get no handlers.
                if ((ctrl as ComboBox).DropDownStyle != ComboBoxStyle.DropDown) return;
                SetEvent(ctrl);
            }
            else if (ctrl is DataGridView) SetEventDgv(ctrl as DataGridView);

            foreach (Control item in ctrl.Controls)
            {
                SetKeyboardEvent(item);
            }

            if (!(ctrl is Form)) return;
            (ctrl as Form).FormClosed += DisposeKeyboardEvent;
        }

        private static void DisposeKeyboardEvent(object s, FormClosedEventArgs e)
        {
            var f = (s as Form);
            (s as Form).FormClosed -= DisposeKeyboardEvent;
            DisposeKeyboardEvent(f);
        }


        /// <summary>
        /// Mirrors the type and state tests of SetKeyboardEvent so it detaches the handlers that
        /// were attached there.
        /// </summary>
        private static void DisposeKeyboardEvent(Control ctrl)
        {
            if (ctrl is TextBox)
            {
                if ((ctrl as TextBox).ReadOnly) return;
                DisposeEvent(ctrl);
            }
            else if (ctrl is DateTimePicker) DisposeEvent(ctrl);
            else if (ctrl is ComboBox)
            {
                if ((ctrl as ComboBox).DropDownStyle != ComboBoxStyle.DropDown) return;
                DisposeEvent(ctrl);
            }
            else if (ctrl is DataGridView) DisposeEventDgv(ctrl as DataGridView);

            foreach (Control item in ctrl.Controls)
            {
                DisposeKeyboardEvent(item);
            }
        }


        static void OpenKeyboardDGV(object sender, DataGridViewCellEventArgs args)
        {
            // Only editable text box cells open or close the keyboard; read-only cells and other
            // cell types are ignored.
            var t = ((DataGridView)sender)[args.ColumnIndex, args.RowIndex];
            if (t.ReadOnly || (!(t is DataGridViewTextBoxCell))) return;
            OpenKeyboard(null, null);
        }

        static void OpenKeyboard(object sender, EventArgs args)
        {
            OpenKeyboard();
        }

        public static void OpenKeyboard()
        {
            SoftKeyboard.Open();
            KeybordEnabled = true;
        }

        static void CloseKeyboardDGV(object sender, DataGridViewCellEventArgs args)
        {
            var t = ((DataGridView)sender)[args.ColumnIndex, args.RowIndex];
            if (t.ReadOnly || (!(t is DataGridViewTextBoxCell))) return;
            CloseKeyboard(null, null);
        }

        static void CloseKeyboard(object sender, EventArgs args)
        {
            CloseKeyboard();
        }

        static void CloseKeyboard()
        {
            KeybordEnabled = false;
            // Example: leaving box A sets the flag false, entering box B within 500 ms sets it
            // true, so the background check returns and the keyboard stays open.
            AsyncWork.StartNow(() =>
            {
                System.Threading.Thread.Sleep(500);
                if (KeybordEnabled) return;
                SoftKeyboard.Close();
            });
        }
    }
}
