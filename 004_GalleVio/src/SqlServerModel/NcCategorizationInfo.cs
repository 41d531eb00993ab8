namespace GalleVio.SqlServerModel
{
    /// <summary>
    /// NC controller categorization. The code of the "other controller" entry is named nowhere in the
    /// tree; it is the empty code here, which the edge-device list shows as the maker name alone,
    /// as it does for a device without a GUI code.
    /// </summary>
    public static class NcCategorizationInfo
    {
        public const string OtherControllerGuiCode = "";
    }
}
