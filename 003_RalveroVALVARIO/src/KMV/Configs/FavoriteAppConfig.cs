using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMV.Configs
{
    /// <summary>
    /// The viewer's favourite apps (menu item identifiers, in desktop order) and the size of the
    /// desktop grid that shows them.
    /// </summary>
    public class FavoriteAppConfig : ConfigBase
    {
        public List<string> Favorites { get; set; } = new List<string>();

        /// <summary>Columns and rows of the desktop grid, from CalcDesktopColRowCount.</summary>
        public int DesktopColCount { get; private set; } = 1;
        public int DesktopRowCount { get; private set; } = 1;

        private IniFlow<FavoriteAppConfig> Flow { get; }

        public FavoriteAppConfig()
        {
            Flow = new IniFlow<FavoriteAppConfig>(this);
            Flow.Add(x => x.Favorites);
        }

        public List<string> GetFavorites() => Favorites.ToList();

        public void AddToFavorite(string id)
        {
            if (!Favorites.Contains(id)) { Favorites.Add(id); }
        }

        public void RemoveFromFavorite(string id) => Favorites.Remove(id);

        /// <summary>As many button-sized cells as fit on the primary screen's working area.</summary>
        public void CalcDesktopColRowCount(System.Drawing.Size buttonSize)
        {
            var area = Screen.PrimaryScreen.WorkingArea;
            DesktopColCount = System.Math.Max(1, area.Width / System.Math.Max(1, buttonSize.Width));
            DesktopRowCount = System.Math.Max(1, area.Height / System.Math.Max(1, buttonSize.Height));
        }

        /// <summary>Drops empty and repeated identifiers.</summary>
        public override void Validate()
        {
            Favorites = Favorites.Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList();
        }

        /// <summary>Also drops the identifiers of apps that are not among ids.</summary>
        public void Validate(List<string> ids)
        {
            Validate();
            Favorites.RemoveAll(x => !ids.Contains(x));
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
