namespace Ralvero.VALVARIO.ToolLifeMonitor
{
    /// <summary>
    /// 工具寿命モニタの並べ替え項目と順序 (kept in ToolLifeMonitorShareConfig; nothing in the tree
    /// names a value, so only the default one exists)
    /// </summary>
    public enum ToolSortItem
    {
    }

    public enum ToolSortOrderItem
    {
    }
}
