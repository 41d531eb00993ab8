/*
 * Builds the plug-in's menu window: a top-down column of buttons, one for each of three
 * image-judge kinds. Each click creates the settings sequence for that kind through
 * ConfigSeqBase.CreateObj and shows its form inside Skin.ExceptionMsg.
 */
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLL.Configs;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.RemoteCameraPlugin
{
    /// <summary>The plug-in's menu: one button a judgement kind, opening its settings window.</summary>
    internal class MenuForm : Form
    {
        public MenuForm()
        {
            Width = 400;
            Height = 300;
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            Controls.Add(panel);
            if (Program.IsDesignMode) return;
            Text = ResStr(1);
            // Each tuple pairs a judgement kind with the resource number of its button text, 2 to
            // 4; number 1 is the window title.
            foreach (var (type, no) in new[] { (ImageJudgeType.AiAlarm, 2), (ImageJudgeType.ToolWear, 3), (ImageJudgeType.ChipDetection, 4) })
            {
                var button = new KmButton { Text = ResStr(no), Width = 340, Height = 50 };
                button.Click += (_, _) => Skin.ExceptionMsg(() => ConfigSeqBase.CreateObj(type).ShowForm());
                panel.Controls.Add(button);
            }
        }

        static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(MenuForm), no);
    }
}
