using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Forms;
using Xunit;

namespace Ralvero.Tests.Core
{
    [Collection("WinForms")]
    public class CoreScreensTests : IDisposable
    {
        public void Dispose() => Gui.DarkMode = false;

        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        private static void Click(Control ctrl) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ctrl, new object[] { EventArgs.Empty });

        // The select screen as the menus use it (ShowAndInvoke): it opens with the items, the user picks a row and OK
        // runs that row's action.
        [Fact]
        public void TheActionOfThePickedRowRunsAfterOk()
        {
            var ran = new List<string>();
            var form = new KmSelectForm<Action>();
            form.SetItems(new List<KmSelectFormItem<Action>> { new KmSelectFormItem<Action>("a", () => ran.Add("a")), new KmSelectFormItem<Action>("b", () => ran.Add("b")) });
            form.Shown += (s, e) =>
            {
                Assert.Equal(2, Find<DataGridView>(form, "dgvItems").RowCount);
                Find<DataGridView>(form, "dgvItems").Rows[1].Selected = true;
                Find<Button>(form, "btnOk").PerformClick();
            };

            form.ShowAndInvoke(null);

            Assert.Equal(new[] { "b" }, ran);
        }

        // A preset value selects its row and enables OK (an unknown one changes nothing); sorting orders the names;
        // without a selection OK stays off and cancel returns nothing. One item with "immediate" runs unshown, none
        // runs nothing.
        [Fact]
        public void APresetValueIsSelectedAndCancelReturnsNothing()
        {
            using (var form = new KmSelectForm<string> { Sortable = true })
            {
                form.SetItems(new List<string> { "b", "c", "a" });
                form.SelectedValue = "c";
                form.SelectedValue = "zz";
                form.Show();
                var dgv = Find<DataGridView>(form, "dgvItems");

                Assert.Equal(1, dgv.SelectedRows[0].Index);
                Assert.True(Find<Button>(form, "btnOk").Enabled);
                Assert.True(Find<Panel>(form, "pnlSort").Visible);
                Click(Find<Button>(form, "btnDesc"));
                Assert.Equal(new[] { "c", "b", "a" }, form.GetItems().Select(x => x.Name).ToArray());
                Assert.Equal(new object[] { "c", "b", "a" }, dgv.Rows.Cast<DataGridViewRow>().Select(x => x.Cells["colText"].Value).ToArray());

                dgv.ClearSelection();
                Assert.False(Find<Button>(form, "btnOk").Enabled);
                Find<Button>(form, "btnCancel").PerformClick();
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
                Assert.Null(form.SelectedValue);
            }

            var ran = 0;
            var one = new KmSelectForm<Action>();
            one.SetItems(new List<KmSelectFormItem<Action>> { new KmSelectFormItem<Action>("only", () => ran++) });
            one.ShowAndInvoke(null, immediate: true);
            new KmSelectForm<Action>().ShowAndInvoke(null);
            Assert.Equal(1, ran);
        }

        // Sorting moves the rows, and the picked item stays picked: OK returns it, not the one now at its old row.
        [Fact]
        public void SortingKeepsThePickedItem()
        {
            using (var form = new KmSelectForm<string> { Sortable = true })
            {
                form.SetItems(new List<string> { "b", "c", "a" });
                form.SelectedValue = "a";
                form.Show();

                Click(Find<Button>(form, "btnAsc"));
                Find<Button>(form, "btnOk").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("a", form.SelectedValue);
            }
        }

        // On a shown screen the screen set-up (Gui.Init) styles a framed button as an Office button and gives a flat one
        // in dark mode the inverted and disabled images of its picture and the text colour; a click reaches the handler.
        [Fact]
        public void ButtonsAreStyledByTheScreenSetUpAndClick()
        {
            Gui.DarkMode = true;
            using (var form = new Form())
            {
                var framed = new KmButton { Text = "framed" };
                var flat = new KmButton { FlatStyle = FlatStyle.Flat, Image = new Bitmap(8, 8), Location = new Point(0, 40) };
                flat.FlatAppearance.BorderSize = 0;
                form.Controls.AddRange(new Control[] { framed, flat });
                Gui.Init(form);
                var clicks = 0;
                framed.Click += (s, e) => clicks++;
                form.Show();

                Assert.Equal(ButtonStyle.Office, framed.Style);
                Assert.Equal(1, framed.FlatAppearance.BorderSize);
                Assert.Equal(Gui.ButtonTopColor, framed.FillColor);
                Assert.NotNull(flat.EnabledImage);
                Assert.NotNull(flat.DisabledImage);
                Assert.Equal(Gui.TextColor, flat.ForeColor);
                framed.PerformClick();
                Assert.Equal(1, clicks);
            }
        }

        // A three-state check box goes through its three states and back to unchecked on clicks; in dark mode it paints its
        // text in the screen's text colour, gray while disabled.
        [Fact]
        public void ACheckBoxCyclesItsStatesAndPaintsTheDarkText()
        {
            Gui.DarkMode = true;
            using (var form = new Form())
            {
                var box = new KmCheckBox { ThreeState = true, Text = "MMMMMMMM", Font = new Font(FontFamily.GenericSansSerif, 14), Size = new Size(200, 30) };
                form.Controls.Add(box);
                Gui.Init(form);
                form.Show();

                var states = new List<CheckState>();
                for (var i = 0; i < 3; i++) { Click(box); states.Add(box.CheckState); }
                // (Mono steps through indeterminate first, .NET through checked first.)
                Assert.Equal(new[] { CheckState.Unchecked, CheckState.Checked, CheckState.Indeterminate }, states.OrderBy(x => x).ToArray());
                Assert.Equal(CheckState.Unchecked, states.Last());

                Color[] Pixels()
                {
                    using (var bmp = new Bitmap(box.Width, box.Height))
                    {
                        box.DrawToBitmap(bmp, new Rectangle(Point.Empty, box.Size));
                        return Enumerable.Range(0, bmp.Width * bmp.Height).Select(i => bmp.GetPixel(i % bmp.Width, i / bmp.Width)).ToArray();
                    }
                }
                Assert.Contains(Pixels(), x => x.ToArgb() == Gui.TextColor.ToArgb());
                box.Enabled = false;
                var disabled = Pixels();
                Assert.Contains(disabled, x => x.ToArgb() == Color.Gray.ToArgb());
                Assert.DoesNotContain(disabled, x => x.ToArgb() == Gui.TextColor.ToArgb());
            }
        }

        // Focus moving from one hooked text box to the next keeps the soft keyboard wanted after the close's half-second wait.
        [Fact]
        public void TheSoftKeyboardStaysWhenFocusMovesToTheNextField()
        {
            using (var form = new Form())
            {
                var first = new TextBox();
                var next = new TextBox();
                form.Controls.AddRange(new Control[] { first, next });
                SoftKeyControl.SetKeyboardEvent(form);

                typeof(Control).GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(first, new object[] { EventArgs.Empty });
                typeof(Control).GetMethod("OnGotFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(next, new object[] { EventArgs.Empty });
                System.Threading.Thread.Sleep(700);

                Assert.True((bool)typeof(SoftKeyControl).GetProperty("KeybordEnabled", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
            }
        }
    }
}
