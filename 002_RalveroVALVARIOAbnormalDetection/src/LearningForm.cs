/*
 * Hosts the learning pages of one LearningSeq in a navigation frame, starting on the start page,
 * with a page header and an info label in the side panel. When a page is navigated to, the frame's
 * Navigating event hands it the shared sequence, provided the page is a CommonLearningPageBase.
 * Draw runs on Load and on every 200 ms timer tick, so the header and the info text follow the
 * current page and sequence. GetNameAndValues exposes the sequence's config, result and search
 * config as key/value pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    partial class LearningForm : KMLib.Forms.MdiChildFormBase, INameAndValuesGetMethod
    {
        /// <summary>
        /// Set only by the constructor, after the design-mode check, so it stays null in design
        /// mode and through the obsolete parameterless constructor.
        /// </summary>
        private LearningSeq Seq { get; }
        /// <summary>シーケンスなしの板</summary>
        [Obsolete("Use another constructor!!!")]
        public LearningForm()
            : this(null)
        {
        }

        public LearningForm(LearningSeq seq)
        {
            InitializeComponent();
            // In design mode this returns before the header is initialised and Seq is assigned.
            if (ViewerPluginBase.Program.IsDesignMode)
                return;
            this.header.Init(false);
            KMLib.Controls.Gui.Init(this);
            this.ChangeFont();
            this.RefreshTabIndex();

            this.Text = ResStr(25);
            this.checkablePanel1.Text = ResStr(27);
            // Seq is assigned before the first Navigate, so the Navigating handler already passes
            // a real sequence to the first page.
            this.Seq = seq;
            this.navigationFrame.Navigate(new Pages.StartPage());
        }

        public override string MenuId => ViewerPlugin.LearningMenuId;

        /// <summary>
        /// The header is redrawn only for CommonLearningPageBase pages, but the info label is
        /// refreshed for every page.
        /// </summary>
        public void Draw()
        {
            if(navigationFrame.CurrentPage is Pages.CommonLearningPageBase page)
                this.header.Draw(page);
            this.lblInfo.Text = this.GetInfoStr();
        }
        private string GetInfoStr()
        {
            if (navigationFrame.CurrentPage is Pages.StartPage)
                return "";

            // Each entry becomes the key, a newline and the value indented by three spaces, and
            // entries are joined by newlines; for example {A:1},{B:2} gives "A\n   1\nB\n   2".
            return InfoStrings.Create(Seq).Select(x => x.Key + "\n   " + x.Value).JoinStr("\n");
        }

        private void LearningForm_Load(object sender, EventArgs e)
        {
            this.Draw();
        }
        private static string ResStr(int no) => ViewerPlugin.ResStr.Get("LearningForm", no);

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            this.Draw();
        }

        /// <summary>
        /// Pages that are not CommonLearningPageBase are skipped by the null-conditional call.
        /// </summary>
        private void navigationFrame_Navigating(object sender, Common.UI.NavigationFrame.NavigatingEventArgs e)
        {
            (e.Page as Pages.CommonLearningPageBase)?.OnNavigating(this.Seq);
        }

        /// <summary>
        /// The fixed summary entries come first, and an empty OK or NG key list yields "" rather
        /// than throwing; the prefixed dumps of Config, Result and SearchConfig follow.
        /// </summary>
        public KeyValueList<string, string> GetNameAndValues()
        {
            var kvs = new KeyValueList<string, string>
            {
                { "PrgSpansItemKey", Seq.Config.PrgSpansItemKey },
                { "PrgSpans.Count", Seq.Config.PrgSpans.Count.ToString() },
                { "OkItemKeys.First", Seq.Config.OkItemKeys.FirstOrDefault("") },
                { "NgItemKeys.First", Seq.Config.NgItemKeys.FirstOrDefault("") },
                { "CalculationName", Seq.Config.CalculationName },
                { "FirstCutResult.BeginDate", Seq.Result.FirstCutResult.BeginDate.ToString() },
            };
            kvs.AddRange(NameAndValuesGetHelper.GetNameAndValues(Seq.Config, "Config"));
            kvs.AddRange(Seq.Result.GetDumpKeyValueList("Result"));
            kvs.AddRange(NameAndValuesGetHelper.GetNameAndValues(Seq.SearchConfig, "SearchConfig"));
            return kvs;
        }

        public void NavigateFromStartToProcess()
        {
            // Does nothing unless the start page is current.
            if (!(navigationFrame.CurrentPage is Pages.StartPage page))
                return;
            page.NavigateToProcess();
        }
    }
}
