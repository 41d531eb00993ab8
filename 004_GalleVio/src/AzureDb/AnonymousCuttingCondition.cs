/*
 * A process begin date and a tool name, with no machine id attached.
 */
namespace GalleVio.AzureDb
{
    public class AnonymousCuttingCondition
    {
        public System.DateTime ProcessBeginDate { get; set; }
        public string ToolName { get; set; }
    }
}
