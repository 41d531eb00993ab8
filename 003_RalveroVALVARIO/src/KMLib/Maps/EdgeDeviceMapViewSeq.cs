/*
 * Opens the edge device map dialog for one device's management info, but only after checking that
 * at least one of its stored locations is valid. The form is given this sequence object rather
 * than the info itself.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using System.Linq;
using System.Windows.Forms;
using static Ralvero.VALVARIO.KMLib.App;

namespace Ralvero.VALVARIO.KMLib.Maps
{
    /// <summary>
    /// エッジデバイス地図表示処理
    /// </summary>
    public class EdgeDeviceMapViewSeq
    {
        /// <summary>エッジデバイス地図表示画面</summary>
        EdgeDeviceMapViewForm Form { get; set; }

        /// <summary>認識済み設置位置情報</summary>
        public EdgeDeviceMngInfo Info { get; set; }

        /// <summary>
        /// Info is stored as given, and Show reads it before any form exists.
        /// </summary>
        public EdgeDeviceMapViewSeq(EdgeDeviceMngInfo info)
        {
            Info = info;
        }

        /// <summary>エッジデバイス地図表示処理</summary>
        public void Show(IWin32Window owner)
        {
            //保存された位置情報が存在しない場合は表示できず
            if (EdgeDeviceLocationTypeMixIn.GetAll().All(x => Info.GetLatLng(x).IsValid.Not()))
            {
                // Reached when every location type from EdgeDeviceLocationTypeMixIn.GetAll yields
                // a LatLng that is not valid. An empty GetAll result also lands here, because All
                // is true on an empty sequence.
                App.ThrowException(ResStr(1));
            }

            // Form is assigned only here, after the location check, so it is null before Show
            // first runs.
            Form = new EdgeDeviceMapViewForm(this);
            Form.ShowDialogAndDispose(owner);
        }

        /// <summary>リソース文字列の取得</summary>
        private static string ResStr(int no) => App.ResStr.Get(nameof(EdgeDeviceMapViewSeq), no);
    }
}
