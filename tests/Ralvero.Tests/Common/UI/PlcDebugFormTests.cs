/*
 * Fills a PLC's debug values and opens its debug form. It waits for the grid rows, checks how a
 * named word register is shown, then clicks a bit row and checks that the click toggles the stored
 * bit.
 */
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ralvero.Common.Device;
using Ralvero.Common.UI;
using Xunit;

namespace Ralvero.Tests.Common.UI
{
    [Collection("WinForms")]
    public class PlcDebugFormTests
    {
        [Fact]
        public void ListsTheRegistersAndAClickOnABitTogglesIt()
        {
            var plc = new PlcConcreteBase { Name = "PLC1" };
            plc.SetName("D0", "Count");
            plc.DebugValues.SetValue("M0", false);
            // 0x4142 is 16706 in decimal and 4142 in hex, as the row's cells show.
            plc.DebugValues.SetValue("D0", (short)0x4142);

            var form = plc.ShowDebugForm();
            try
            {
                var dgv = (DataGridViewEx)form.Controls.Find("dgv", true).Single();
                var sw = Stopwatch.StartNew();
                // Pumps messages for up to 5 s until both register rows appear.
                while (dgv.RowCount < 2 && sw.ElapsedMilliseconds < 5000) { Application.DoEvents(); }

                var word = dgv.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[0].Value.ToString() == "D0 Count");
                Assert.Equal(new object[] { "16706", "4142", "BA" }, new[] { word.Cells[1].Value, word.Cells[2].Value, word.Cells[3].Value });

                var bit = dgv.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[0].Value.ToString().StartsWith("M0"));
                // OnCellClick is protected, so it is invoked by reflection to click column 1 of
                // the M0 row.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dgv, new object[] { new DataGridViewCellEventArgs(1, bit.Index) });
                Assert.True(plc.DebugValues.CloneBitValues()["M0"]);
            }
            finally
            {
                // Closing in finally keeps a failed assertion from leaving the form open.
                form.Close();
            }
        }
    }
}
