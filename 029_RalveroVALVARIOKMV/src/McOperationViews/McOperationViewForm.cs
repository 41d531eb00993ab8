using System.Linq;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.ShareConfigs;
using Ralvero.VALVARIO.KMV.Controls;

namespace Ralvero.VALVARIO.KMV.McOperationViews
{
    /// <summary>The realtime operating status screen: the operation view of the machine chosen at the top.</summary>
    public class McOperationViewForm : MdiChildFormBase
    {
        readonly ComboBox cboMc = new ComboBox { Dock = DockStyle.Left, Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly OperationView view = new OperationView { Dock = DockStyle.Fill };

        public McOperationViewForm(OperationViewSeq seq)
        {
            Seq = seq;
            ConfigPanelVisible = false;
            pnlMain.Controls.Add(view);
            pnlTool.Controls.Add(cboMc);
            if (Program.IsDesignMode) return;

            Gui.Init(this);
            Text = TargetFormType.RealtimeOperatingStatus.Name();
            view.Result = seq.Result;
            view.ConfigChanged += _ => view.Redraw();
            cboMc.Items.AddRange(Program.DbManager.GetMcList(false, true, false, false, true).ToArray());
            cboMc.DisplayMember = nameof(MachineInfo.Name);
            cboMc.SelectedIndexChanged += (s, e) =>
            {
                seq.Result.Config.TargetMc = (MachineInfo)cboMc.SelectedItem;
                view.Draw();
            };
        }

        public OperationViewSeq Seq { get; }

        public static string GetMenuId() => "RealtimeOperatingStatus";

        public override string MenuId => GetMenuId();

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            view.OnClosed();
            base.OnFormClosed(e);
        }
    }
}
