using System.Drawing;

namespace Ralvero.VALVARIO.KMLib.Menu
{
    /// <summary>
    /// メニュー項目の情報 (what MenuInfo stores of a MenuItem)
    /// </summary>
    public class MenuItemInfo
    {
        public string Text { get; set; } = "";
        public Bitmap Icon { get; set; }
        public double PriorityNo { get; set; }
        public MenuCategory Category { get; set; }
        public string Identifier { get; set; } = "";
    }
}
