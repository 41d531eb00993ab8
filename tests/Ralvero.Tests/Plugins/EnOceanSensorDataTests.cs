/*
 * Tests the EnOcean sensor plug-in against day operation files put in the viewer fixture's server
 * store, and supplies the file helpers that other plug-in tests also call. PutDayFile writes a
 * local operation file, then stores its bytes under the remote name the viewer cache asks for. The
 * tests then search through DataSeq, or through the plug-in's menu window, and check the
 * per-minute values, the dates read, the graph configs kept and the series drawn.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalleVio;
using Newtonsoft.Json.Linq;
using Ralvero.VALVARIO.EnOceanSensorDataPlugin;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.Tests.KMV;
using Xunit;
using KmvProgram = Ralvero.VALVARIO.KMV.Program;

namespace Ralvero.Tests.Plugins
{
    /// <summary>
    /// The xUnit collection shares one ViewerFixture with the other Viewer classes and runs them
    /// one after another, since they share KmvProgram's static state.
    /// </summary>
    [Collection("Viewer")]
    public class EnOceanSensorDataTests
    {
        private readonly ViewerFixture _viewer;

        public EnOceanSensorDataTests(ViewerFixture viewer) => _viewer = viewer;

        /// <summary>A day's operation file as the logger writes it, put on the server where the viewer's cache fetches it.</summary>
        internal static void PutOperations(ViewerFixture viewer, string mcId, DateTime date, params Operation[] ops) =>
            PutDayFile(viewer, mcId, date, file => { foreach (var op in ops) Assert.True(file.Write(op, 0, false, mcId, true)); });

        /// <summary>
        /// Writes through the callback into an OperationFile at a random path in the fixture's
        /// directory, then puts the file's bytes in the store as a File entry named by
        /// RemoteFiles.Operation.
        /// </summary>
        internal static void PutDayFile(ViewerFixture viewer, string mcId, DateTime date, Action<OperationFile> write)
        {
            var path = Path.Combine(viewer.Dir, Guid.NewGuid().ToString("N") + ".db");
            // The using block closes the file before its bytes are read below.
            using (var file = new OperationFile(false))
            {
                file.Open(path, date, false);
                write(file);
            }
            var name = RemoteFiles.Operation(mcId, date);
            viewer.Server.Store.Put("File", name, JObject.FromObject(new { Path = name, LastWriteDate = DateTime.Now, Data = File.ReadAllBytes(path) }));
        }

        /// <summary>
        /// One process operation carrying a single temperature; for example, Sensor(10:00, 60,
        /// 25.5) covers 10:00 to 11:00.
        /// </summary>
        internal static Operation Sensor(DateTime begin, double minutes, double temperature) =>
            new Operation(OperationType._1_Process, begin, begin.AddMinutes(minutes)) { Temperatures = { temperature } };

        /// <summary>A span search reads each day's operations; each minute step takes the value of the operation covering it.</summary>
        [Fact]
        public void SearchReadsEachDayOfTheSpanAndStepsTheSensorValues()
        {
            var day = new DateTime(2026, 3, 2);
            PutOperations(_viewer, "EO1", day.AddDays(-1), Sensor(day.AddDays(-1).AddHours(8), 60, 20));
            PutOperations(_viewer, "EO1", day, Sensor(day.AddHours(10), 60, 25.5));
            var seq = new DataSeq { McInfo = new MachineInfo { McId = "EO1" }, IsDayMode = false, BeginDate = day.AddDays(-1), EndDate = day };

            seq.Search();

            // Both days of the span are read, the day before included, each as its own item.
            Assert.Equal(new[] { day.AddDays(-1), day }, seq.Results.Items.Select(x => x.DateOnly));
            var type = Assert.Single(seq.Results.TrendTypes);
            var values = seq.Result.Items[type].Values;
            // 24 × 60 = 1440 steps, one for each minute of the day in seq.Result.
            Assert.Equal(1440, values.Count);
            // Step 630 is 10:30, inside the 10:00–11:00 operation, so it takes 25.5.
            Assert.Equal(25.5, values[10 * 60 + 30], 3);
            // Step 540 is 9:00, which no operation of that day covers, so the step has no value
            // (NaN).
            Assert.True(double.IsNaN(values[9 * 60]));
            Assert.Equal(type, Assert.Single(seq.GraphItemConfigs).TrendType);
        }

        /// <summary>Graph settings are kept between searches: a trend found again gets no second config.</summary>
        [Fact]
        public void DayModeSearchKeepsTheGraphSettings()
        {
            var day = new DateTime(2026, 3, 5);
            PutOperations(_viewer, "EO2", day, Sensor(day.AddHours(1), 30, 30));
            var seq = new DataSeq { McInfo = new MachineInfo { McId = "EO2" }, BeginDate = day, EndDate = day.AddDays(3) };
            seq.Search();
            seq.GraphItemConfigs[0].Visible = false;

            // A second search on the same seq; the config hidden above must be reused, not joined
            // by a new one.
            seq.Search();

            Assert.Single(seq.Results.Items);
            Assert.False(Assert.Single(seq.GraphItemConfigs).Visible);
            Assert.Empty(seq.VisibleGraphItemConfigs);
        }
    
        /// <summary>The menu's window lists the EnOcean machines; a span search draws each day's trend over one another.</summary>
        [Fact]
        public void MenuWindowSearchesTheSpanAndDrawsEachDay()
        {
            var day = new DateTime(2026, 3, 12);
            // Only EO3 is of the EnOcean type, so the window's machine list is expected to leave
            // EO4 out.
            KmvProgram.Service.SetEditMcList(new List<MachineInfoKey>
            {
                new MachineInfoKey { McId = "EO3", Name = "Room sensor", MajorType = MachineMajorType.EnOcean },
                new MachineInfoKey { McId = "EO4", Name = "Lathe", MajorType = MachineMajorType.Machine },
            });
            PutOperations(_viewer, "EO3", day.AddDays(-1), Sensor(day.AddDays(-1).AddHours(8), 60, 21));
            PutOperations(_viewer, "EO3", day, Sensor(day.AddHours(8), 60, 23));

            new ViewerPlugin().GetMenuItems().Single().Action();

            var form = Application.OpenForms.OfType<DataForm>().Last();
            var controls = All(form).ToList();
            var machines = controls.OfType<ComboBox>().Single();
            Assert.DoesNotContain(machines.Items.Cast<MachineInfo>(), x => x.McId == "EO4");
            machines.SelectedItem = machines.Items.Cast<MachineInfo>().Single(x => x.McId == "EO3");
            controls.OfType<CheckBox>().Single(x => x.Parent == machines.Parent).Checked = false;
            var pickers = controls.OfType<DateTimePicker>().ToList();
            pickers[0].Value = day.AddDays(-1);
            pickers[1].Value = day;
            controls.OfType<Ralvero.VALVARIO.KMLib.Controls.KmButton>().Single(x => x.Parent == machines.Parent).PerformClick();

            // Only the series with a custom vertical axis are counted as day trends, one for each
            // day of the span, titled with their month/day.
            var lines = controls.OfType<Ralvero.Common.UI.TChartEx>().First().Series.OfType<Steema.TeeChart.Styles.BaseLine>().Where(x => x.CustomVertAxis != null).ToList();
            Assert.Equal(2, lines.Count);
            Assert.EndsWith(" 3/11", lines[0].Title);
            Assert.EndsWith(" 3/12", lines[1].Title);
            form.Close();
        }

        /// <summary>
        /// Yields every control under c, recursively, each one before its own children.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }
}
