using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.ShareConfigs;
using Ralvero.VALVARIO.KMV.Forms;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>Opens a shortcut file (.komv) in the screen its TargetType names.</summary>
    public static class ShareFileMng
    {
        /// <summary>Reads only the general part of a share file: which screen it is for.</summary>
        class HeaderConfig : DataShareConfigBase
        {
        }

        public static void OpenForm(string filePath)
        {
            var header = new HeaderConfig();
            if (header.Read(filePath) == false)
            {
                Program.ThrowException();
            }

            switch (header.TargetType)
            {
                case TargetFormType.HistoryDataSearch:
                    var config = new HistoryDataShareConfig();
                    if (config.Read(filePath) == false)
                    {
                        Program.ThrowException();
                    }
                    HistoryDataSearchForm.Show(config);
                    break;
                default:
                    Program.ThrowException(header.TargetType.Name());
                    break;
            }
        }
    }
}
