/*
 * Edit sequence for one tool-wear setting: it narrows the base Config to ToolWearConfig, lets the
 * user pick the tool by typing its number, saves through the viewer service and lists four wizard
 * pages. It caches the bitmap of the config's photo together with its key. RefreshImage swaps in a
 * new bitmap only when the base helper reports a change, and Clear disposes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.ViewerPluginBase;
using Ralvero.VALVARIO.RemoteCameraPlugin.ToolWears;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.RemoteCameraPlugin
{
    /// <summary>Edit state of one tool-wear setting: its tool and the cached photo of the tool.</summary>
    internal class ToolWearEditSeq : ConfigEditSeqBase
    {
        public new ToolWearConfig Config
        {
            get => base.Config as ToolWearConfig;
            set => base.Config = value;
        }

        public Bitmap PhotoImage { get; private set; }
        string PhotoImageKey { get; set; } = "";

        protected override IImageJudgeConfig CreateConfig() => new ToolWearConfig();

        /// <summary>
        /// A new Tool is built from ToolNo on each read, so TargetPage's button shows the number
        /// Config holds at that moment.
        /// </summary>
        public override Tool Tool => Config == null ? null : new Tool { No = Config.ToolNo };

        /// <summary>The tool is chosen by its number.</summary>
        public override void SelectTool(IWin32Window owner)
        {
            var text = InputBox.Show(Config.ToolNo.ToString(), ResStr(1));
            // Cancelled or non-numeric input leaves ToolNo unchanged.
            if (int.TryParse(text, out var no))
            {
                Config.ToolNo = no;
            }
        }

        protected override void UpdateConfigs(IImageJudgeConfig config) =>
            Program.Viewer.Service.UpdateToolWearConfigs(new UpdateToolWearConfigArgs() { Configs = new List<ToolWearConfig> { config as ToolWearConfig } });

        protected override void Clear()
        {
            base.Clear();
            PhotoImage?.Dispose();
            PhotoImage = null;
            PhotoImageKey = "";
        }

        public Bitmap RefreshImage()
        {
            var r = RefreshImage(Config.PhotoId, PhotoImage, PhotoImageKey);
            if (r.changed)
            {
                // The old bitmap is disposed only when it is replaced, so the sequence holds one
                // cached bitmap at a time.
                PhotoImage?.Dispose();
                PhotoImage = r.image;
                PhotoImageKey = r.imageKey;
            }
            return r.image;
        }

        /// <summary>
        /// The pages run in this order: target, photo history, area points, parameters. Their
        /// header texts are resource numbers 2 to 5.
        /// </summary>
        public override List<(Type pageType, string headerText)> GetPages() => new List<(Type pageType, string headerText)>
        {
            (typeof(TargetPage), ResStr(2)),
            (typeof(HistoryPage), ResStr(3)),
            (typeof(AreaPtsPage), ResStr(4)),
            (typeof(ParamPage), ResStr(5)),
        };

        static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(ToolWearEditSeq), no);
    }
}
