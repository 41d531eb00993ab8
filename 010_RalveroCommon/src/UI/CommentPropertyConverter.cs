using System.ComponentModel;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Shows an object's properties as an expandable entry in a property grid.
    /// </summary>
    public class CommentPropertyConverter : ExpandableObjectConverter
    {
    }
}
