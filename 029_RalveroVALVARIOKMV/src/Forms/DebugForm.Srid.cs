namespace Ralvero.VALVARIO.KMV.Forms
{
    internal partial class DebugForm
    {
        /// <summary>The debug form's resource strings called by name (their texts are in the resource table).</summary>
        private enum SRID
        {
            DownloadFile,
            Confirm,
        }

        private static string ResStr(SRID id) => Program.ResStr.Get("DebugForm", id.ToString());
    }
}
