/*
 * Round-trips a ScheduleEditedDataList through a temp file and checks that the read copy keeps its
 * one edit and matches the load search it was saved from. EqualsLoadConfig is shown to ignore the
 * order of the machine ids but to reject a changed span end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GalleVio.AutomaticProductionLoads;
using Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.LoadDistribute;
using Xunit;

namespace Ralvero.Tests.Plugins
{
    public class ScheduleEditFileTests
    {
        /// <summary>A saved edit file reads back with its edits and belongs to the search it was saved from (machines in any order).</summary>
        [Fact]
        public void EditFileReadsBackForItsSearch()
        {
            var search = new LoadDistributeConfig { McIds = new List<string> { "M1", "M2" }, SpanStart = new DateTime(2026, 1, 1), SpanEnd = new DateTime(2026, 3, 1), ScheduleId = "S1" };
            var data = new ScheduleEditedDataList { ScheduleName = "plan" };
            data.EditList.Add(new ScheduleEditedData { McId = "M1", Date = new DateTime(2026, 2, 1), Count = 120, PartsNum = "P-1", ProcessName = "OP10" });
            // This copies the search's machines, span and schedule id onto the data before it is
            // written, so the file carries them for the EqualsLoadConfig checks below.
            data.CopyFromLoadConfig(search);
            var path = Path.GetTempFileName();
            try
            {
                Assert.True(data.Write(path));
                var read = new ScheduleEditedDataList();
                Assert.True(read.Read(path));
                Assert.Equal(120, Assert.Single(read.EditList).Count);
                Assert.True(read.EditList[0].EqualsEditedInfo(data.EditList[0]));
                search.McIds = new List<string> { "M2", "M1" };
                Assert.True(read.EqualsLoadConfig(search));
                search.SpanEnd = new DateTime(2026, 4, 1);
                Assert.False(read.EqualsLoadConfig(search));
            }
            finally { File.Delete(path); }
        }
    }
}
