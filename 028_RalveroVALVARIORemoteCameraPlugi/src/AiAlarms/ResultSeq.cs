/*
 * Fetches the learning result of one AI alarm setting by its ID from the viewer's service and
 * shows it modally in an 800 by 600 property grid.
 */
using System.Drawing;
using System.Windows.Forms;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.RemoteCameraPlugin.AiAlarms
{
    /// <summary>Shows the learning result of a trained AI alarm, as the service returns it.</summary>
    internal class ResultSeq
    {
        public void ShowForm(ImageAiAlarmConfig config, MachineInfo mcInfo)
        {
            var result = Program.Viewer.Service.GetImageAiAlarmResult(config.Id);
            var form = new Form { Text = ResStr(1), Size = new Size(800, 600), StartPosition = FormStartPosition.CenterParent };
            form.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = result, ToolbarVisible = false });
            // Added after the grid, so docking gives the label the top strip and the grid the
            // rest; a null machine leaves only the setting name.
            form.Controls.Add(new Label { Dock = DockStyle.Top, Height = 30, Text = $"{mcInfo?.Name} {config.Name}" });
            form.ShowDialogAndDispose();
        }

        static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(ResultSeq), no);
    }
}
