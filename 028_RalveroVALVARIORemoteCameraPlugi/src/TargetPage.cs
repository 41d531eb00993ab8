/*
 * First wizard page of a setting: a two-column table of labels and editors for the name, camera
 * index, shooting timing and a tool button. Load copies the values from the sequence's Config into
 * the controls. GoForward writes them back, rejects a blank name and moves to the sequence's next
 * page. The timing lives on three separate config types, so GetTiming and SetTiming switch on the
 * concrete type. The tool button shows only when the sequence reports a tool, and DrawInner
 * updates it after SelectTool.
 */
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.Remotes;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.RemoteCameraPlugin
{
    /// <summary>First page of every setting: its name, camera, shooting timing and (tool wear) tool.</summary>
    internal class TargetPage : KmNavigationPage
    {
        readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
        readonly TextBox txtName = new TextBox { Width = 400 };
        /// <summary>
        /// Camera indexes run from 0 to 99; if Load assigns a CameraIndex outside this range,
        /// NumericUpDown throws.
        /// </summary>
        readonly NumericUpDown numCamera = new NumericUpDown { Minimum = 0, Maximum = 99 };
        readonly ComboBox cmbTiming = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 400 };
        readonly KmButton btnTool = new KmButton { AutoSize = true };

        ConfigEditSeqBase Seq => Tag as ConfigEditSeqBase;
        IImageJudgeConfig Config => Seq.Config;

        public TargetPage()
        {
            AddRow(1, txtName);
            AddRow(2, numCamera);
            AddRow(3, cmbTiming);
            AddRow(4, btnTool);
            pnlMain.Controls.Add(table);
            cmbTiming.Format += (_, e) => e.Value = e.ListItem is RemoteCameraTiming t ? t.Name() : "";
            btnTool.Click += (_, _) => Skin.ExceptionMsg(() => { Seq.SelectTool(FindForm()); DrawInner(); });
            Load += (_, _) =>
            {
                if (Program.IsDesignMode) return;
                txtName.Text = Config.Name;
                numCamera.Value = Config.CameraIndex;
                // The list is bound before SelectedItem is set, so the matching timing is already
                // there to select.
                cmbTiming.DataSource = RemoteCameraTimingMixIn.GetAll();
                cmbTiming.SelectedItem = GetTiming();
                DrawInner();
            };
        }

        void AddRow(int no, Control ctrl)
        {
            // The row labels take resource numbers 1 to 4 in the order AddRow is called, and the
            // two columns place each label beside its control.
            table.Controls.Add(new Label { Text = Program.IsDesignMode ? "" : ResStr(no), AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(ctrl);
        }

        public override bool CanUseNextButton => true;

        public override void GoForward()
        {
            Config.Name = txtName.Text;
            Config.CameraIndex = (int)numCamera.Value;
            // The values reach Config before the name check, so a rejected blank name still leaves
            // the other edits in Config.
            SetTiming((RemoteCameraTiming)cmbTiming.SelectedItem);
            if (Config.Name.IsNullOrWhiteSpace())
            {
                Program.ThrowException(ResStr(5));
            }
            NavigationFrame.Navigate(Seq.CreateNextPage(this));
        }

        protected override void DrawInner()
        {
            var tool = Seq.Tool;
            btnTool.Visible = tool != null;
            btnTool.Text = tool == null ? "" : $"T{tool.No}";
        }

        RemoteCameraTiming GetTiming() => Config switch
        {
            ToolWearConfig x => x.Timing,
            ChipDetectionConfig x => x.Timing,
            ImageAiAlarmConfig x => x.Timing,
            _ => default,
        };

        void SetTiming(RemoteCameraTiming timing)
        {
            switch (Config)
            {
                case ToolWearConfig x: x.Timing = timing; break;
                case ChipDetectionConfig x: x.Timing = timing; break;
                case ImageAiAlarmConfig x: x.Timing = timing; break;
            }
        }

        static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(TargetPage), no);
    }
}
