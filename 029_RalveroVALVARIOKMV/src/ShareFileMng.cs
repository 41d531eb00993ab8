using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.ShareConfigs;
using Ralvero.VALVARIO.KMV.Forms;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>
    /// Opens a shortcut file in the screen its TargetType names (.komv is encrypted, .koms is
    /// a plain ini).
    /// </summary>
    public static class ShareFileMng
    {
        /// <summary>Reads only the general part of a share file: which screen it is for.</summary>
        class HeaderConfig : DataShareConfigBase
        {
        }

        public static void OpenForm(string filePath)
        {
            using (var ini = filePath.EndsWith(ShareFileMngLib.WithoutEncryptionExt, System.StringComparison.OrdinalIgnoreCase)
                ? IniBase.NewStdIni(filePath)
                : new IniOnMemoryEncryption(filePath))
            {
                var header = new HeaderConfig();
                if (header.Read(ini) == false)
                {
                    Program.ThrowException();
                }

                switch (header.TargetType)
                {
                    case TargetFormType.HistoryDataSearch:
                        var config = new HistoryDataShareConfig();
                        if (config.Read(ini) == false)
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
}
