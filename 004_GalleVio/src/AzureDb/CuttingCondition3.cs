/*
 * Machine id, process begin date and tool name of one cutting condition.
 */
namespace GalleVio.AzureDb
{
    public class CuttingCondition3
    {
        public string McId { get; set; }
        public System.DateTime ProcessBeginDate { get; set; }
        public string ToolName { get; set; }
    }
}
