/*
 * Wizard page where the user picks a machine and a date span, searches the ended processes, and
 * turns them into learning items in the shared sequence. Next is enabled once a search has
 * produced an item, and it leads to the result page. Each search replaces the items and marks
 * every new item as OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleVio.AzureDb.SearchConditions;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin.Pages
{
    /// <summary>
    /// 工程選択: the processes of a machine ended in the period become the items (cut as SearchConfig says),
    /// all of them learnt as OK.
    /// </summary>
    internal class ProcessPage : CommonLearningPageBase
    {
        private readonly KmButton btnMc = new KmButton { Dock = DockStyle.Top, Height = 40 };
        /// <summary>
        /// The default span runs from seven days before today to the start of tomorrow, so today is
        /// included.
        /// </summary>
        private readonly DateTimePicker dtpFrom = new DateTimePicker { Dock = DockStyle.Top, Value = DateTime.Today.AddDays(-7) };
        private readonly DateTimePicker dtpTo = new DateTimePicker { Dock = DockStyle.Top, Value = DateTime.Today.AddDays(1) };
        private readonly KmButton btnSearch = new KmButton { Dock = DockStyle.Top, Height = 40 };
        private readonly Label lblCount = new Label { Dock = DockStyle.Top };
        /// <summary>
        /// Null until a machine is picked; search does nothing while it is null.
        /// </summary>
        private MachineInfo mc;

        public ProcessPage()
        {
            Text = ResStr(1);
            btnSearch.Text = ResStr(2);
            // Top-docked controls stack in reverse order of adding, so btnMc sits at the top and
            // lblCount at the bottom.
            pnlMain.Controls.AddRange(new Control[] { lblCount, btnSearch, dtpTo, dtpFrom, btnMc });
            btnMc.Click += btnMc_Click;
            btnSearch.Click += btnSearch_Click;
        }

        public override bool CanUseNextButton => Seq.Items.Any();

        public override void GoForward() => NavigationFrame.Navigate(new ResultPage());

        private void btnMc_Click(object sender, EventArgs e)
        {
            // A null from the picker keeps the machine picked before.
            mc = MachineInfo.GetMachineInfos().SelectItem(FindForm(), mc) ?? mc;
            btnMc.Text = mc?.Name ?? "";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (mc == null)
                return;
            var condition = new ProcessEndSearchCondition
            {
                McIdFilterEnabled = true,
                SelectedMcIdList = new List<string> { mc.McId },
                FromDate = dtpFrom.Value,
                ToDate = dtpTo.Value,
            };
            // A limit of int.MaxValue with offset 0 asks for every match in one call.
            var ends = App.Service.SearchDwhProcessEnd(condition, int.MaxValue, 0).ResultList;
            // Set from the searched machine so the config matches the machine the items come from.
            Seq.Config.MajorType = mc.MajorType;
            Seq.Items.Clear();
            // One process may yield several items, depending on how SearchConfig cuts it.
            Seq.Items.AddRange(ends.SelectMany(x => LearningItemForViewer.NewItems(x, Seq.SearchConfig)));
            // Replaces the OK keys with the keys of all new items; NgItemKeys is left as it was.
            Seq.Config.OkItemKeys = Seq.Items.Select(x => x.Key).ToList();
            lblCount.Text = Seq.Items.Count.ToString();
        }

        private static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(ProcessPage), no);
    }
}
