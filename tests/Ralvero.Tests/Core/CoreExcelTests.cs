using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.CutResults;
using Ralvero.VALVARIO.KMLib.Work;
using Xunit;

namespace Ralvero.Tests.Core
{
    [Collection("WinForms")]
    public class CoreExcelTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "xl" + Guid.NewGuid().ToString("N"));

        public CoreExcelTests() { Directory.CreateDirectory(_dir); }

        public void Dispose() => Directory.Delete(_dir, true);

        private static CutResult FftResult(int min, int max)
        {
            var result = new CutResult { FftRangeMin = min, FftRangeMax = max };
            result.PathResults[0] = new PathResult { TrendInterval = 100 };
            result.BeginDate = new DateTime(2024, 1, 1, 8, 0, 0);
            return result;
        }

        private static List<List<float>> Rows(params float[][] rows) => rows.Select(x => x.ToList()).ToList();

        private static void Read(string path, Action<ExcelWorkbook> check) => Assert.True(ExcelEPPlus.Read(path, check));

        // Each channel gets its sheet FFT_CH<n> (the book's blank first sheet becomes channel 1): a header of one
        // column a whole Hz from the range's minimum to its maximum, then one row a sample, dated from the
        // result's start by its trend interval.
        [Fact]
        public void FftChannelsAreWrittenOneSheetEach()
        {
            var path = Path.Combine(_dir, "fft.xlsx");
            var data = new CsvFftData(new[] { Rows(new float[] { 1, 2, 3 }, new float[] { 4, 5, 6 }), Rows(new float[] { 7, 8, 9 }) });

            CsvFftExcel.Out(path, FftResult(10, 12), data);

            Read(path, wb =>
            {
                Assert.Equal(new[] { "FFT_CH1", "FFT_CH2" }, wb.Worksheets.Select(x => x.Name));
                var ch1 = wb.Worksheets["FFT_CH1"];
                Assert.Equal(new object[] { "10 Hz", "11 Hz", "12 Hz" }, new[] { 2, 3, 4 }.Select(c => ch1.Cells[1, c].Value));
                Assert.Null(ch1.Cells[1, 5].Value);
                Assert.Equal(new DateTime(2024, 1, 1, 8, 0, 0, 100), ch1.Cells[3, 1].GetValue(default(DateTime)));
                Assert.Equal(new[] { 4.0, 5, 6 }, new[] { 2, 3, 4 }.Select(c => Convert.ToDouble(ch1.Cells[3, c].Value)));
                Assert.Equal(9.0, Convert.ToDouble(wb.Worksheets["FFT_CH2"].Cells[2, 4].Value));
            });
        }

        // A range whose minimum lies above its maximum gives no Hz columns; the samples are still written.
        [Fact]
        public void AnInvertedFftRangeWritesNoHzColumns()
        {
            var path = Path.Combine(_dir, "fft.xlsx");

            CsvFftExcel.Out(path, FftResult(12, 10), new CsvFftData(new[] { Rows(new float[] { 1, 2 }) }));

            Read(path, wb =>
            {
                var sheet = wb.Worksheets.Single();
                Assert.Null(sheet.Cells[1, 2].Value);
                Assert.Equal(2.0, Convert.ToDouble(sheet.Cells[2, 3].Value));
            });
        }

        /// <summary>Answers the next modal dialog (the save dialog) with its accept or its cancel button.</summary>
        private static void AnswerDialog(bool ok)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal);
                if (dialog == null) { return; }
                timer.Dispose();
                (ok ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
            };
            timer.Start();
        }

        private static DataGridViewEx Grid(Form form, string name)
        {
            var dgv = new DataGridViewEx { AllowUserToAddRows = false };
            dgv.Columns.Add("Name", "Name");
            dgv.Columns.Add("Qty", "Qty");
            dgv.Columns.Add("Hidden", "Hidden");
            dgv.Columns["Hidden"].Visible = false;
            dgv.Rows.Add(name, 3, "x");
            form.Controls.Add(dgv);
            return dgv;
        }

        // The grid is written, as shown, to the file chosen in the save dialog (proposed as the default file):
        // the visible columns with their titles, numbers as numbers.
        [Fact]
        public void TheGridIsWrittenToTheChosenFile()
        {
            var file = new FileInfo(Path.Combine(_dir, "grid.xlsx"));
            using (var form = new Form())
            {
                var dgv = Grid(form, "bolt");
                form.Show();
                AnswerDialog(true);

                new DataGridViewToExcel().SelectAndWrite(dgv, file);
            }

            Read(file.FullName, wb =>
            {
                var sheet = wb.Worksheets.Single();
                Assert.Equal(new object[] { "Name", "Qty", null }, new[] { 1, 2, 3 }.Select(c => sheet.Cells[1, c].Value));
                Assert.Equal("bolt", sheet.Cells[2, 1].Value);
                Assert.Equal(3.0, Convert.ToDouble(sheet.Cells[2, 2].Value));
            });
        }

        // Several grids go to one book, a sheet each named by its key, and the chosen path is returned; a missing
        // grid writes nothing and asks nothing; a cancelled dialog cancels the job before anything is written.
        [Fact]
        public void SeveralGridsGoToNamedSheetsAndCancelWritesNothing()
        {
            var file = new FileInfo(Path.Combine(_dir, "grids.xlsx"));
            var excel = new DataGridViewToExcel();
            using (var form = new Form())
            {
                var grids = new Dictionary<string, DataGridViewEx> { { "First", Grid(form, "a") }, { "Second", Grid(form, "b") } };
                form.Show();

                Assert.Equal("", excel.SelectAndWrites(new Dictionary<string, DataGridViewEx> { { "First", grids["First"] }, { "None", null } }, file));
                excel.SelectAndWrite(null, file);
                Assert.False(file.Exists);

                AnswerDialog(false);
                Assert.Throws<CanceledException>(() => excel.SelectAndWrites(grids, file));
                Assert.False(File.Exists(file.FullName));

                AnswerDialog(true);
                Assert.Equal(file.FullName, excel.SelectAndWrites(grids, file));
            }

            Read(file.FullName, wb =>
            {
                Assert.Equal(new[] { "First", "Second" }, wb.Worksheets.Select(x => x.Name));
                Assert.Equal("b", wb.Worksheets["Second"].Cells[2, 1].Value);
            });
        }
    }
}
