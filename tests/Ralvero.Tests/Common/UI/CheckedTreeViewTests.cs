/*
 * Checks that "check all" on a filtered tree selects only the leaves the filter shows. It also
 * checks that those selections survive once the filter is cleared and the selection is validated
 * again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.UI;
using Xunit;

namespace Ralvero.Tests.Common.UI
{
    [Collection("WinForms")]
    public class CheckedTreeViewTests
    {
        /// <summary>
        /// Searches nested controls too; Single throws unless exactly one control has the name.
        /// </summary>
        private static Control Find(Control parent, string name) => parent.Controls.Find(name, true).Single();

        [Fact]
        public void CheckAllSelectsOnlyTheFilteredLeavesAndKeepsThemWhenTheFilterIsCleared()
        {
            using (var form = new Form())
            {
                var view = new CheckedTreeView { Dock = DockStyle.Fill, MultiSelect = true };
                form.Controls.Add(view);
                // With the filter "MC", the leaves MC-01 and MC-02 show and Robot is hidden, so
                // select-all must skip Robot.
                view.Items = new Dictionary<string, object> { { "Line1", new List<string> { "MC-01", "MC-02" } }, { "Line2", new List<string> { "Robot" } } };
                view.SetFilter(new CheckedTreeViewFilterConfig { Use = true, Pin = true, Text = "MC" });
                form.Show();

                ((ButtonEx)Find(view, "btnAllSelect")).PerformClick();
                Assert.Equal(new[] { "MC-01", "MC-02" }, view.GetSelectedValues<string>().OrderBy(x => x));

                var filter = view.GetFilter();
                Assert.Equal("MC", filter.Text);
                filter.Text = "";
                view.SetFilter(filter);
                // After the filter is cleared, both MC leaves must still count as selected, so
                // SelectedCount stays 2.
                view.ValidateSelectedValues();
                Assert.Equal(2, view.SelectedCount);
            }
        }
    }
}
