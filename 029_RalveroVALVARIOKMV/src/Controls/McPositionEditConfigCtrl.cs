/*
 * A user control for correcting where a machine's pin sits on a map. InitLazily starts the map,
 * adds one draggable marker and then calls SetMc, which loads the machine's stored pin into that
 * marker. The buttons pick another machine, move the marker, save its coordinates through
 * Program.Service, delete the stored position or reload it. Every button handler works on Marker,
 * the first marker on the map, so it depends on the marker added in InitLazily. Draw enables the
 * five pin buttons only while the map has a target machine.
 */
using GalleVio;
using GalleVio.Mobile;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Plugin;
using Ralvero.VALVARIO.KMV;
using Ralvero.Valvario.KMC.Plugin;
using System;
using System.Windows.Forms;
using System.Linq;
using System.Threading.Tasks;

namespace Ralvero.VALVARIO.KMV.Controls {
    /// <summary>
    /// 地図上に表示されているマークの位置修正
    /// </summary>
    public partial class McPositionEditConfigCtrl : UserControl {
        /// <summary>
        /// Applied to the map on every SetMc call.
        /// </summary>
        public MapType DefaultMapType { get; set; }
        public MachineInfo TargetMc { get; set; } = new MachineInfo();
        /// <summary>
        /// Used only when ResetMarker is called with zoomReset true, which only SetMc does.
        /// </summary>
        public double DefaultZoom { get; set; } = 10;

        public McPositionEditConfigCtrl() {
            InitializeComponent();

            // In design mode this returns before Gui.Init and the resource lookups, so the
            // designer's placeholder texts stay.
            if (Program.IsDesignMode) {
                return;
            }

            Gui.Init(this);

            btnSelectMcs.Text = ResStr(13);
            btnResetPinPosition.Text = ResStr(16);
            btnMoveMapCenter.Text = ResStr(17);
            btnDelete.Text = ResStr(18);
            btnUpdate.Text = ResStr(19);
            btnPanToPin.Text = ResStr(20);
            label1.Text = ResStr(22);
        }

        private static string ResStr(int no) {
            return Program.ResStr.Get( nameof(McPositionEditConfigCtrl), no );
        }

        private void btnSelectMcs_Click(object sender, EventArgs e) {
            var mcs = Program.DbManager.GetMcList( true, true, false, false, true).ToList();
            var mc = mcs.SelectItem( this, map.TargetMc, true, null );
            // A null result leaves the current machine and map unchanged.
            if (mc is null)  return;

            SetMc(mc);
        }

        /// <summary>
        /// Draw follows map.SetTargetMc so the buttons reflect the new target; if ResetMarker
        /// throws because no pin exists, the map type is already set but Refresh is skipped.
        /// </summary>
        private void SetMc(MachineInfo mc) {
            TargetMc = mc;
            lblMc.Text = mc.McStr(",");
            map.SetTargetMc(mc);
            Draw();

            map.MapType = DefaultMapType;
            ResetMarker(true);
            map.Refresh();
        }

        private void btnMoveMapCenter_Click(object sender, EventArgs e) {
            Marker.MoveToCenter();
        }

        /// <summary>
        /// 現在、表示されているマーカー
        /// </summary>
        private MapMarker Marker => map.Map.Markers.FirstOrDefault();


        private void btnUpdate_Click(object sender, EventArgs e) {
            UpdatePinLocation();
        }

        private void UpdatePinLocation() {
            // Nothing is saved unless the user confirms with OK.
            var r = MsgBox.Show( ResStr(4), Program.Name, MsgBoxButtons.OKCancel);
            if (r == MsgBoxButtons.Cancel) return;

            // Longitude is passed before latitude here, while Marker.Move takes latitude first.
            Program.Service.UpdatePinLocation(map.TargetMc.McId, Marker.Longitude, Marker.Latitude);
            Toast.Show( ResStr(5));
        }

        private void btnPanToPin_Click(object sender, EventArgs e) {
            map.Map.MoveToMarker(Marker);
        }

        private void btnResetPinPosition_Click(object sender, EventArgs e) {
            ResetMarker(false);
        }

        private void ResetMarker(bool zoomReset) {
            ResetMapMarker(zoomReset);
        }

        private void ResetMapMarker(bool zoomReset) {
            var states = Program.Service.GetPinLocation(map.TargetMc);
            // ThrowException is raised when the service returns no entries, and again when none
            // matches the target's McId.
            if (0 == states.Count)  Program.ThrowException( ResStr(2));

            PinState state = states.FirstOrDefault( p => p.McId == map.TargetMc.McId);
            if (state == null) Program.ThrowException( ResStr(3));

            Marker.Move( state.Latitude, state.Longitude);
            if (zoomReset) {
                map.Map.MoveToMarker(Marker, DefaultZoom);
            }
            else {
                map.Map.MoveToMarker(Marker);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e) {
            var r = MsgBox.Show( ResStr(8), Program.Name, MsgBoxButtons.OKCancel);
            if (r == MsgBoxButtons.Cancel) return;

            Program.Service.DeleteMcPosition(map.TargetMc.McId);
            Toast.Show( ResStr(9));

            // Reloads the marker from the service after deletion, so the exceptions from
            // ResetMapMarker can follow here.
            ResetMarker(false);
        }

        /// <summary>
        /// 初回にマップを開いたとき、作成する
        /// </summary>
        public void InitLazily() {
            map.InitLazily().ContinueWith(async _ => {
                try {
                // Awaiting the finished init task rethrows its failure, so it reaches the catch
                // and is shown as a toast on the UI thread.
                await _;
                // スレッドの問題で一旦クロージャを書いている
                await this.InvokeAndCast(async () => {
                    // Placed at 0,0; this becomes the marker the Marker property returns, and
                    // SetMc then moves it to the stored pin.
                    map.Map.AddBasicMarker(0, 0);
                    Marker.SetDraggable(true);
                    await Task.Delay(1000);
                    // A check that fails here (a machine without a pin) is shown, and the floor plans
                    // are still added.
                    Ralvero.Common.Data.Skin.ExceptionMsg(() => SetMc(TargetMc));

                    var floorPlans = Program.Service.GetFloorPlanInfos(false, null);
                    foreach (var floorPlan in floorPlans) {
                        map.Map.AddFloorPlan(floorPlan);
                    }
                });
                } catch (Exception ex) {
                    BeginInvoke(new Action(() => Toast.Show(ex.Message)));
                }
            });

            // Runs at once, before the continuation, so the buttons start from the map's current
            // target state.
            Draw();
        }

        private void Draw() {
            btnDelete.Enabled = map.HasTargetMc;
            btnUpdate.Enabled = map.HasTargetMc;
            btnMoveMapCenter.Enabled = map.HasTargetMc;
            btnPanToPin.Enabled = map.HasTargetMc;
            btnResetPinPosition.Enabled = map.HasTargetMc;
        }
    }
}
