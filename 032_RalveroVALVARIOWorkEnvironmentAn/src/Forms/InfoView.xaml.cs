/*
 * Draws one sensor row with its number, name, category, state colours and a small image, plus
 * WBGT, temperature, humidity and device id when DetailVisible is set. Draw caches the number and
 * display info that the mouse handler later passes back to Seq. A left click selects the info and
 * a right click opens its menu. Seq must be assigned before Draw runs or the row is clicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Ralvero.Common;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.Common.Wpf;
using Ralvero.Common.Data;
using GalleVio.SqlServerModel;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Forms
{
    /// <summary>
    /// InfoView.xaml の相互作用ロジック
    /// </summary>
    public partial class InfoView : UserControl
    {
        internal AndonSeq Seq { get; set; }
        /// <summary>
        /// Read by Draw, so changing it only takes effect on the next Draw call.
        /// </summary>
        internal bool DetailVisible { get; set; } = false;

        private int No { get; set; } = 0;
        /// <summary>
        /// Draw replaces this each time and falls back to a new instance when given null.
        /// </summary>
        private SensorDisplayInfo Disp { get; set; } = new SensorDisplayInfo();

        public InfoView()
        {
            InitializeComponent();

            if (Program.IsDesignMode) return;

            RenderOptions.SetBitmapScalingMode(McImage1, BitmapScalingMode.HighQuality);
            RenderOptions.SetBitmapScalingMode(McImage2, BitmapScalingMode.HighQuality);
        }

        private void MainBorder_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // In detail mode a left click does nothing, so it only selects from the list.
            if (!DetailVisible && e.ChangedButton == MouseButton.Left)
            {
                Seq.SetSelectedInfo(Disp.Info);
            }

            if (e.ChangedButton == MouseButton.Right)
            {
                Seq.ShowMenu(Disp.Info);
            }
        }

        internal void Draw(int no, SensorDisplayInfo disp)
        {
            Skin.ExceptionLog(() =>
            {
                No = no;
                Disp = disp ?? new SensorDisplayInfo();

                NoLabel.SetText(No.ToString());
                NameLabel.SetText(Disp.Info.Name);
                NameLabel.ToolTip = Disp.Info.Name;

                CategoryLabel.SetText(Disp.Mc.McStr(" - "));
                CategoryLabel.ToolTip = Disp.Mc.McStr(" - ");

                OperationBorder1.Background = Disp.BackColor.ToSolidColorBrush();
                // Both operation borders share the same brush.
                OperationBorder2.Background = OperationBorder1.Background;

                OperationLabel.Foreground = Disp.ForeColor.ToSolidColorBrush();
                OperationLabel.SetText(Disp.StateText);
                OperationLabel.ToolTip = Disp.StateText;

                // In list mode the image goes into McImage1. In detail mode McImage1 is hidden and
                // McImage2, inside McImageBorder, gets the brush.
                McImageBorder.SetVisible(DetailVisible);
                McImage1.SetVisible(DetailVisible.Not());

                (!DetailVisible ? McImage1 : (System.Windows.Shapes.Shape)McImage2)
                    .Fill = Seq.GetSmallImageBrush(Disp.Info);

                DetailGrid.SetVisible(DetailVisible);

                // Readings are written only in detail mode. In list mode the grid is hidden and
                // its labels keep whatever they last held.
                if (DetailVisible)
                {
                    WbgtLabel.SetText(Disp.Wbgt.WbgtAndUnitStr);
                    TempLabel.SetText(Disp.Wbgt.TempAndUnitStr);
                    HumiLabel.SetText(Disp.Wbgt.HumiAndUnitStr);

                    DeviceIdLabel.SetText(Disp.Info.DeviceId);
                }
            });
        }
    }
}
