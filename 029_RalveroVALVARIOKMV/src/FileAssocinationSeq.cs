/*
 * Starts the FileAssociation.exe helper from the FileAssoc subfolder of the program folder with
 * administrator rights, passing it this application's executable path and product name. Any error
 * from the launch goes to Program.SetErr and is not rethrown.
 */
using System;
using System.Diagnostics;

namespace Ralvero.VALVARIO.KMV
{
    class FileAssocinationSeq
    {
        protected static string LocalFolder => Program.ExePath;

        static string ExePath => $@"{SoftwareFolder}\FileAssociation.exe";
        static string SoftwareFolder => $@"{LocalFolder}\FileAssoc";

        public static void Start()
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = ExePath;
                // Both values are wrapped in quotes, so paths or names with spaces reach the
                // helper as single arguments.
                info.Arguments = "/ExePath=\"" + System.Windows.Forms.Application.ExecutablePath + "\" /ProdName=\"" + Program.Name + "\"";
                Common.Data.ProcessStartInfoMixIn.SetAdministrator(info, true);
                Process.Start(info);

            }
            catch (Exception e)
            {
                Program.SetErr(e);
            }
        }
    }
}
