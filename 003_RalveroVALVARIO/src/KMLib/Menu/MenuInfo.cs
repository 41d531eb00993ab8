/*
 * Reads and writes the list of MenuItemInfo through an ini file: a Count key at the root, then
 * each item's Text, PriorityNo, Category and Identifier under a sub key named by its index,
 * starting at 0.
 */
using System.Collections.Generic;
using System.IO;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Menu
{
    /// <summary>
    /// メニュー構成ファイル (the viewer's menu items, in the application data folder)
    /// </summary>
    public class MenuInfo : ConfigBase
    {
        public List<MenuItemInfo> Items { get; set; } = new List<MenuItemInfo>();

        protected override string DefaultFilePath => Path.Combine(App.AppDataPath, "MenuInfo.ini");

        protected override bool ReadInner(IniBase ini)
        {
            // The list is cleared first so that a repeated read replaces it; a missing Count gives
            // 0 and an empty list.
            Items.Clear();
            var count = ini.GetValue("Count", 0);
            for (var i = 0; i < count; i++)
            {
                ini.SubKey = i.ToString();
                Items.Add(new MenuItemInfo
                {
                    Text = ini.GetValue("Text", ""),
                    PriorityNo = ini.GetValue("PriorityNo", 0d),
                    Category = ini.GetValue("Category", default(MenuCategory)),
                    Identifier = ini.GetValue("Identifier", ""),
                });
            }
            // SubKey is set back to the root so that later reads on this ini are not left in the
            // last item's section.
            ini.SubKey = "";
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            // Icon is neither written nor read, so items read back have no icon.
            ini.SetValue("Count", Items.Count);
            for (var i = 0; i < Items.Count; i++)
            {
                ini.SubKey = i.ToString();
                ini.SetValue("Text", Items[i].Text);
                ini.SetValue("PriorityNo", Items[i].PriorityNo);
                ini.SetValue("Category", Items[i].Category);
                ini.SetValue("Identifier", Items[i].Identifier);
            }
            ini.SubKey = "";
            return true;
        }
    }
}
