/*
 * Tests the indicator-making plug-in in the started viewer. Show registers one editable machine
 * with the viewer's service, sets the sequence's machine and indicator name, opens the form, and
 * waits for the detail view to be drawn. The tests then find controls by name to check what the
 * detail view and the editor show, and tick aggregate boxes to check the sequence's config.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using GalleVio;
using GalleVio.McIndicators;
using Ralvero.VALVARIO.McIndicatorMakePlugin;
using Ralvero.VALVARIO.McIndicatorMakePlugin.Ctrls;
using Ralvero.Tests.KMV;
using Xunit;
using KmvProgram = Ralvero.VALVARIO.KMV.Program;

namespace Ralvero.Tests.Plugins
{
    [Collection("Viewer")]
    public class McIndicatorMakeTests
    {
        /// <summary>
        /// Taking the fixture makes xUnit start the shared viewer before these tests run.
        /// </summary>
        public McIndicatorMakeTests(ViewerFixture viewer) { }

        private static DetailConfigViewCtrl Detail(Form form) => form.Controls.OfType<DetailConfigViewCtrl>().Single();

        private static EditCommonConfigCtrl Edit(Form form) => form.Controls.OfType<EditCommonConfigCtrl>().Single();

        /// <summary>
        /// The true argument searches nested controls too, and Single throws if the name is missing
        /// or found twice.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>The menu's window: the indicator's machine (from the viewer's DB manager) and settings shown beside the editor.</summary>
        private static (McIndicatorMakeSeq seq, Form form) Show()
        {
            KmvProgram.Service.SetEditMcList(new List<MachineInfoKey> { new MachineInfoKey { McId = "MI1", Name = "Lathe 1", Factory = "F1" } });
            var seq = new McIndicatorMakeSeq();
            seq.Config.McId = "MI1";
            seq.Config.IndicatorName = "spindle load";
            seq.ShowForm();
            // Takes the most recently opened form that holds a detail view.
            var form = Application.OpenForms.Cast<Form>().Last(x => x.Controls.OfType<DetailConfigViewCtrl>().Any());
            // Pumps window messages until the detail view's root panel is visible, for at most 5
            // seconds, then returns anyway.
            for (var sw = Stopwatch.StartNew(); !Find<Control>(Detail(form), "pnlRoot").Visible && sw.ElapsedMilliseconds < 5000;) Application.DoEvents();
            return (seq, form);
        }

        [Fact]
        public void ShowFormShowsTheIndicatorBesideItsEditor()
        {
            var (seq, form) = Show();

            // The label joins the registered factory and name as "F1, \nLathe 1".
            Assert.Equal("F1, \nLathe 1", Find<Label>(Detail(form), "lblMc").Text);
            Assert.Equal("spindle load", Find<Label>(Detail(form), "lblIndicatorName").Text);
            Assert.Equal("spindle load", Find<TextBox>(Edit(form), "tbxIndicatorName").Text);
            form.Close();
        }

        /// <summary>
        /// Ticking Min then Max makes Max the aggregate (Mean, Max, Min order) while the alert keeps Min, and the detail view shows
        /// the Min cutoff; unticking Min moves the alert to the first chosen type; with none ticked the aggregate stays.
        /// </summary>
        [Fact]
        public void AggregateChoicesSetTheAggregateTheAlertAndTheCutoffRow()
        {
            var (seq, form) = Show();
            var edit = Edit(form);

            Find<CheckBox>(edit, "chkAggMin").Checked = true;
            Find<CheckBox>(edit, "chkAggMax").Checked = true;
            // Draw is called directly so the detail view reflects the ticked types before the
            // cutoff row is checked.
            Detail(form).Draw(seq.Config);

            // Min was ticked first, yet the list follows the Mean, Max, Min order.
            Assert.Equal(new[] { IndicatorAggregateType.Max, IndicatorAggregateType.Min }, seq.Config.AggregateTypes.ToArray());
            Assert.Equal(IndicatorAggregateType.Max, seq.Config.AggregateType);
            Assert.Equal(IndicatorAggregateType.Min, seq.Config.NotifyAggregateType);
            Assert.True(Find<Control>(Detail(form), "lpMinCutoffValue").Visible);
            Find<CheckBox>(edit, "chkAggMin").Checked = false;
            // With Min unticked, Max is the only type left, so the alert moves to it.
            Assert.Equal(IndicatorAggregateType.Max, seq.Config.NotifyAggregateType);
            Find<CheckBox>(edit, "chkAggMax").Checked = false;
            Assert.Empty(seq.Config.AggregateTypes);
            Assert.Equal(IndicatorAggregateType.Max, seq.Config.AggregateType);
            form.Close();
        }
    }
}
