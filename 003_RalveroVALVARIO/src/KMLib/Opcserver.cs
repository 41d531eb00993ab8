/*
 * Checks whether an OPC server is installed, downloads and runs its installer, and finds the
 * program tied to .dxp files. Install keeps the installer in the temp directory, downloads it
 * again only when it is missing or more than a day old, then runs it and waits until it exits.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib
{
    public static class OpcServer
    {
        public static bool GetInstalled()
        {
            // A case-insensitive substring match against the display names of installed
            // applications.
            return InstalledApp.GetApps().Any( x => x.DisplayName.ContainsIgnoreCase( "DeviceXPlorer OPC Server" ) );
        }
        //
        public static void Install()
        {
            //インストーラダウンロード
            var file = App.TempDir.ToDir().GetFile( "Plc\\OpcServerInstaller.exe" );
            // For example, an installer written 25 hours ago is downloaded again, while one
            // written 23 hours ago is reused.
            if (file.Exists.Not() || file.LastWriteTime < TimeSpanMixIn.Ago( IntMixIn.Day( 1 ) ))
            {
                Skin.Progress( ResStr( 1 ), () =>
                {
                    // The Plc subfolder may not exist yet, so it is created before the installer
                    // is written into it.
                    file.Directory.Create();
                    App.Service.ReadOpcServerInstaller( file );
                } );
            }
            //インストール
            using (var p = Process.Start( file.FullName ))
            {
                // Blocks the calling thread until the installer exits.
                p.WaitForExit();
            }
        }
        //
        public static FileInfo GetExe()
        {
            // Returns the executable that Windows has tied to the .dxp extension.
            return ".dxp".ToFile().GetAssociatedExe();
        }
        //
        private static string ResStr( int no )
        {
            return App.ResStr.Get( "OpcServer", no );
        }

    }
}
