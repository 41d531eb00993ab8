/*
 * Stores edge devices in the base class's server, exports them through ManageEdgeDeviceSeq to a
 * workbook, and reads the workbook back with EdgeDeviceExcel. One test checks a round trip of PC
 * name, machine and disused flag. The other checks that a sheet without titles, a sheet with no
 * data rows, and a row with an empty PC name are refused.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using GalleVio.SqlServerModel;
using GalleVioServer;
using Newtonsoft.Json.Linq;
using Ralvero.Common;
using Ralvero.Common.Data.EPPlus;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.ManageEdgeDevices;
using Xunit;

namespace Ralvero.Tests.Core
{
    [Collection("WinForms")]
    public class EdgeDeviceTests : Ralvero.Tests.Core.ServerAppBase
    {
        /// <summary>
        /// The device id is the store key, so storing the same id again replaces the earlier
        /// record.
        /// </summary>
        private void StoreDevice(string id, string pcName, string mcId, bool disused) =>
            Server.Store.Put(nameof(EdgeDeviceMngInfo), id, JObject.FromObject(new EdgeDeviceMngInfo { Id = id, RunningPcName = pcName, McId = mcId, DeviceDisused = disused }));

        // The stored devices are written to a workbook and read back as the records an import sends.
        [Fact]
        public void ExportedDevicesReadBackAsImportRecords()
        {
            StoreDevice("d1", "PC-1", "mc1", false);
            StoreDevice("d2", "PC-2", "mc2", true);
            var path = Path.Combine(Dir, "devices.xlsx");

            Assert.True(ManageEdgeDeviceSeq.SearchAndOutputInfos(path));
            var read = EdgeDeviceExcel.ReadExcelToMngInfo(path);

            Assert.Equal(ExcelReadResult.ErrorType.None, read.Error);
            // The records are ordered by PC name before comparing, so the test does not rely on
            // the order in which rows are read.
            Assert.Equal(new[] { ("PC-1", "mc1", false), ("PC-2", "mc2", true) },
                read.MngInfos.OrderBy(x => x.RunningPcName).Select(x => (x.RunningPcName, x.McId, x.DeviceDisused)));
        }

        // A sheet without the column titles, one with titles only, and a row without a PC name (reported
        // by its sheet row) are refused.
        [Fact]
        public void SheetsWithoutTitlesDataOrPcNameAreRefused()
        {
            var foreign = Path.Combine(Dir, "foreign.xlsx");
            // The workbook holds only "x" in the first cell and no title row, which is read as a
            // format error rather than as missing data.
            ExcelEPPlus.Write(foreign, b => b.Worksheets.First().Cells[1, 1].Value = "x");
            Assert.Equal(ExcelReadResult.ErrorType.SheetFormatError, EdgeDeviceExcel.ReadExcelToMngInfo(foreign).Error);

            var titlesOnly = Path.Combine(Dir, "titles.xlsx");
            // Exported with no devices stored, the sheet holds only the title row, which reads as
            // no data.
            Assert.True(ManageEdgeDeviceSeq.SearchAndOutputInfos(titlesOnly));
            Assert.Equal(ExcelReadResult.ErrorType.DataNotFoundError, EdgeDeviceExcel.ReadExcelToMngInfo(titlesOnly).Error);

            // Storing a device with an empty PC name yields a sheet whose only data row lacks a PC
            // name.
            StoreDevice("d1", "", "mc1", false);
            var noName = Path.Combine(Dir, "noname.xlsx");
            Assert.True(ManageEdgeDeviceSeq.SearchAndOutputInfos(noName));
            var read = EdgeDeviceExcel.ReadExcelToMngInfo(noName);
            Assert.Equal(ExcelReadResult.ErrorType.DataFormatError, read.Error);
            // Errors are reported by sheet row: titles fill row 1, so the first device is row 2.
            Assert.Equal(new[] { 2 }, read.ErrorRowNo);
        }
    }
}
