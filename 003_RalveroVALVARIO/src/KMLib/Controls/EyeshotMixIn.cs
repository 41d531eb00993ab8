using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    public static class EyeshotMixIn
    {
        /// <summary>The toolbar's rotate button (null when it has none).</summary>
        public static ToolBarButton RotateButton(ToolBar toolBar)
        {
            return toolBar.Buttons.OfType<RotateToolBarButton>().FirstOrDefault();
        }

        /// <summary>Sets the ambient colour of the materials the entities use to black.</summary>
        public static void ClearMaterialAmbient(this ViewportLayout viewportLayout, IEnumerable<Entity> entities)
        {
            foreach (var name in entities.Select(x => x.MaterialName).Where(x => x != null).Distinct())
            {
                if (viewportLayout.Materials.TryGetValue(name, out var material))
                {
                    material.Ambient = System.Drawing.Color.Black;
                }
            }
        }
    }
}
