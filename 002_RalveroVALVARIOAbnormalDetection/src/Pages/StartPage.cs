/*
 * First wizard page. Choosing cut results sets the source type and goes to the process page.
 * Choosing CSV files turns the chosen files directly into the items and goes straight to the
 * result page.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.Controls;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin.Pages
{
    /// <summary>学習開始: what the items are made of, cut results (processes) or CSV files.</summary>
    internal class StartPage : CommonLearningPageBase
    {
        private readonly KmButton btnCutResult = new KmButton { Dock = DockStyle.Top, Height = 60 };
        private readonly KmButton btnCsv = new KmButton { Dock = DockStyle.Top, Height = 60 };

        public StartPage()
        {
            Text = ResStr(1);
            btnCutResult.Text = ResStr(2);
            btnCsv.Text = ResStr(3);
            // The CSV button is added first, so the cut-result button, added last, docks at the
            // top.
            pnlMain.Controls.Add(btnCsv);
            pnlMain.Controls.Add(btnCutResult);
            btnCutResult.Click += (s, e) => NavigateToProcess();
            btnCsv.Click += btnCsv_Click;
        }

        /// <summary>
        /// Needs Seq, which is set only after OnNavigating has run.
        /// </summary>
        public void NavigateToProcess()
        {
            Seq.Config.SrcDataType = LearningSrcDataType.CutResult;
            NavigationFrame.Navigate(new ProcessPage());
        }

        /// <summary>Each CSV file chosen is an item.</summary>
        private void btnCsv_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Multiselect = true, Filter = "CSV|*.csv" })
            {
                // Cancelling leaves the source type and items untouched and stays on this page.
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                Seq.Config.SrcDataType = LearningSrcDataType.Csv;
                Seq.Items.Clear();
                // Each chosen path becomes one item. Earlier items are cleared first, and OK keys
                // are not set here.
                Seq.Items.AddRange(dlg.FileNames.Select(x => new LearningItemForViewer(new System.IO.FileInfo(x))));
            }
            NavigationFrame.Navigate(new ResultPage());
        }

        private static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(StartPage), no);
    }
}
