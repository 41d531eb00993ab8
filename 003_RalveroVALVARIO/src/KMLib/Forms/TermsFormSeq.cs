/*
 * Uploads a terms-agreement record saved locally in a "Terms" folder under the app's temp
 * directory. SendTermsAgreement returns quietly when the service is offline or no record exists.
 * Otherwise it reads the record, sends it, and renames the file.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using GalleVio;
using System.IO;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    public static class TermsFormSeq
    {
        static DirectoryInfo Dir
        {
            get
            {
                var ret = App.TempDir.ToDir().GetDirectory("Terms");
                // Create runs on every access, so callers always get an existing folder.
                ret.Create();
                return ret;
            }
        }

        public static FileInfo AgreementFile
        {
            get
            {
                return Dir.GetFile("TermsAgreement.db");
            }
        }


        public static void SendTermsAgreement()
        {
            Skin.ExceptionIgnore(() =>
            {
                if (!App.Service.IsConnected)
                {
                    return;
                }

                if (!AgreementFile.Exists)
                {
                    return;
                }

                var info = new TermsAgreementInfo();
                info.Read(AgreementFile);
                App.Service.AgreeTerms(info);
                // The trailing underscore changes the name, so later calls find no AgreementFile
                // and skip resending.
                AgreementFile.Rename(AgreementFile.FullName + "_", true);
            });
        }


    

    }
}
