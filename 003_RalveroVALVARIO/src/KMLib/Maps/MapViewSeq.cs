/*
 * Shows a map dialog for one coordinate. The constructor fixes Location, and Show builds a
 * MapViewForm around this object, so Message should be set before Show is called.
 */
using Ralvero.Common.UI;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.Maps
{
    /// <summary>
    /// 地図表示処理
    /// </summary>
    public class MapViewSeq
    {
        /// <summary>地図表示画面</summary>
        MapViewForm Form { get; set; }

        /// <summary>地図座標</summary>
        internal LatLng Location { get; private set; }

        /// <summary>GPS無効時のJSメッセージ</summary>
        public string Message { get; set; } = "";

        public MapViewSeq(LatLng location)
        {
            Location = location;
        }

        /// <summary>地図表示</summary>
        public void Show(IWin32Window owner)
        {
            // A new form is created on each Show call and handed this sequence object.
            Form = new MapViewForm(this);
            Form.ShowDialogAndDispose(owner);
        }
    }
}
