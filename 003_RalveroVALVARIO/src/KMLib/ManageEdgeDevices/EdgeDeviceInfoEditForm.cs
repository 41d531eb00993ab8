/*
 * Shows one EdgeDeviceMngInfo in three controls and, on OK, sends the edited record to
 * App.Service.UpdateEdgeDeviceMngInfo under the caller's SessionId. The caller sets EditInfoSrc,
 * SessionId, NameList and IsNewDeviceAdd before the form loads. IsMaintenance and AdminList are
 * not read here. The PC name can be edited only when adding a new device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleVio;
using GalleVio.SqlServerModel;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.KMLib.ManageEdgeDevices
{
    /// <summary>
    /// Edits one device (or a new one) inside the caller's edit session: PC name, machine and the
    /// disused flag. OK checks the name (set, and for a new device not yet known) and sends the record.
    /// </summary>
    public class EdgeDeviceInfoEditForm : KmDialogBase
    {
        readonly TextBox tbxRunningPcName = new TextBox { Dock = DockStyle.Top };
        readonly TextBox tbxMcId = new TextBox { Dock = DockStyle.Top };
        readonly CheckBox chkDeviceDisused = new CheckBox { Dock = DockStyle.Top };

        public EdgeDeviceMngInfo EditInfoSrc { get; set; } = new EdgeDeviceMngInfo();
        public RemoteSessionId SessionId { get; set; }
        public List<string> NameList { get; set; } = new List<string>();
        public bool IsMaintenance { get; set; }
        public List<AdminInfo> AdminList { get; set; } = new List<AdminInfo>();
        public bool IsNewDeviceAdd { get; set; }

        public EdgeDeviceInfoEditForm()
        {
            Text = ResStr(1);
            Width = 400;
            Height = 200;
            pnlMain.Controls.AddRange(new Control[] { chkDeviceDisused, tbxMcId, tbxRunningPcName });
            var btnOk = new Button { Dock = DockStyle.Right, Text = "OK" };
            var btnCancel = new Button { Dock = DockStyle.Right, Text = "Cancel", DialogResult = DialogResult.Cancel };
            pnlMenu.Controls.AddRange(new Control[] { btnOk, btnCancel });
            btnOk.Click += (s, e) => Apply();
            Load += (s, e) =>
            {
                tbxRunningPcName.Text = EditInfoSrc.RunningPcName;
                tbxRunningPcName.ReadOnly = IsNewDeviceAdd.Not();
                tbxMcId.Text = EditInfoSrc.McId;
                chkDeviceDisused.Checked = EditInfoSrc.DeviceDisused;
            };
        }

        void Apply()
        {
            var name = tbxRunningPcName.Text.Trim();
            // && binds tighter than ||, so a blank name is always rejected, but the duplicate
            // check applies only to a new device. For example, " pc01 " is trimmed to "pc01" and
            // rejected if NameList holds "PC01".
            if (name.IsNullOrEmpty() || IsNewDeviceAdd && NameList.Any(x => x.EqualsIgnoreCase(name)))
            {
                App.ShowErrMsgBox(ResStr(2));
                return;
            }
            // The record sent is built by NameBasedConverter.Clone from EditInfoSrc, then given
            // the three edited fields, so fields the form doesn't show come from EditInfoSrc.
            var info = NameBasedConverter.Clone<EdgeDeviceMngInfo>(EditInfoSrc);
            info.RunningPcName = name;
            info.McId = tbxMcId.Text.Trim();
            info.DeviceDisused = chkDeviceDisused.Checked;
            App.Service.UpdateEdgeDeviceMngInfo(SessionId, new List<EdgeDeviceMngInfo> { info });
            // This line is reached only after the update call returns; an error message or a throw
            // leaves the dialog open.
            DialogResult = DialogResult.OK;
        }

        static string ResStr(int no) => App.ResStr.Get(nameof(EdgeDeviceInfoEditForm), no);
    }
}
