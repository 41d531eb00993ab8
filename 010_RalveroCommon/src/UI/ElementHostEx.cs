using System.Windows.Forms.Integration;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Hosts a WPF element in a WinForms form.
    /// </summary>
    public class ElementHostEx : ElementHost
    {
    }
}
