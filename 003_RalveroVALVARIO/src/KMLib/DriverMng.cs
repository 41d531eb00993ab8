/*
 * Downloads a driver's server folder into a local temp directory, writes every file there, and
 * returns the local path of the file whose name matches the driver's ExeName.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.Valvario.KMC;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.Mobile;
using System;
using System.Collections.Generic;
using System.IO;

namespace Ralvero.VALVARIO.KMLib {
    public static class DriverMng {
        /// <summary>
        /// A null driver, an empty temp path, no downloaded files or no matching executable each go
        /// to App.ThrowException. Every error is recorded and turns into false with exePath "".
        /// </summary>
        public static bool GetDriverExePath(DriverInfo driverInfo, string driverTempPath, out string exePath) {
            exePath = "";
            try {
                List<ServerFileReadData2> readDatas = null;

                if (driverInfo == null) {
                    App.ThrowException(ResStr(1));
                }
                if (driverTempPath.IsNullOrEmpty()) {
                    App.ThrowException(ResStr(2));
                }
                // A download error is recorded here but not rethrown, so it reaches the
                // empty-result check below and reports resource string 4.
                try {
                    Skin.Progress(ResStr(3), () => {
                        readDatas = App.Service.ReadDriverFolder(driverInfo.RootFolder);
                    });
                }
                catch (Exception ex) {
                    App.SetErr(ex);
                }

                if (readDatas == null || readDatas.Count <= 0) {
                    App.ThrowException(ResStr(4));
                }

                exePath = "";
                // All files are written even after a match. The name match ignores case, and when
                // several files match, the last one wins; its path joins driverTempPath with the
                // server-relative path.
                foreach (ServerFileReadData2 data in readDatas) {
                    WebService.CreateFileFromFileData(driverTempPath.ToDir(), data, false);
                    if (Path.GetFileName(data.Info.Path).Equals(driverInfo.ExeName, StringComparison.CurrentCultureIgnoreCase)) {
                        exePath = Path.Combine(driverTempPath, data.Info.Path);
                    }
                }
                if (exePath.IsNullOrEmpty()) {
                    App.ThrowException(ResStr(5));
                }
                return true;
            }
            catch (Exception e) {
                App.SetErr(e);
                return false;
            }
        }

        private static string ResStr(int no) {
            return App.ResStr.Get("DriverMng", no);
        }
    }
}
