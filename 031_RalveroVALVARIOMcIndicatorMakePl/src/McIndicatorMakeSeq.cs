/*
 * Opens an editor form that pairs an edit control for the config with a detail view of it. The
 * detail view is redrawn when the form is shown and each time the edit control loses focus. Each
 * call works on this sequence's own McIndicatorManageConfig.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.McIndicators;
using Ralvero.VALVARIO.McIndicatorMakePlugin.Ctrls;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.McIndicatorMakePlugin
{
    /// <summary>Edits one indicator's common settings beside a view of the whole config.</summary>
    public class McIndicatorMakeSeq
    {
        public List<MachineInfo> Mcs { get; private set; } = new List<MachineInfo>();

        public McIndicatorManageConfig Config { get; } = new McIndicatorManageConfig();

        public MachineInfo GetMcInfo(string mcId) => Mcs.Find(x => x.McId == mcId);

        public void ShowForm()
        {
            (Mcs, _) = Program.Viewer.DbManager.GetAllMcInfosAndFullAccessMcIds(true, false);
            // Mcs is filled just above, before detail.Init receives this sequence and before
            // either draw.
            var edit = new EditCommonConfigCtrl { Dock = DockStyle.Left };
            var detail = new DetailConfigViewCtrl { Dock = DockStyle.Fill };
            var form = new Form { Text = ViewerPlugin.ResStr.Get(nameof(McIndicatorMakeSeq), 1) };
            // The Fill view is added before the Left editor, so the editor is laid out first and
            // the view takes the remaining width.
            form.Controls.Add(detail);
            form.Controls.Add(edit);
            detail.Init(this);
            edit.Init(Config);
            edit.Leave += (s, e) => detail.Draw(Config);
            form.Shown += (s, e) => detail.Draw(Config);
            Program.Viewer.AddChildForm(form);
        }
    }
}
