using System.ComponentModel;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Lets a settings object open as its properties in a PropertyGrid.
    /// </summary>
    public class CommentPropertyConverter : ExpandableObjectConverter
    {
    }
}
