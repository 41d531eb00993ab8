/*
 * Diffs the before and after line lists of each child program in a job and checks the aligned
 * rows. Unchanged children drop out. A changed line shows as DELETE before, facing a NONE gap
 * after, then as a NONE gap before, facing INSERT after, so both sides keep equal length. Row
 * numbers index the original lists, while gaps carry -1 and empty text.
 */
using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.KMLib.McPrgChangeFuncs;
using Ralvero.VALVARIO.KMLL.PrgDiffFuncs;
using Xunit;

namespace Ralvero.Tests.KMLL
{
    public class PgDiffCreatorTests
    {
        [Fact]
        public void ChangedLineGivesAlignedRowsWithTheLineBefore()
        {
            var job = new DiffJobInfo { MainPrgName = "O1", PathNo = 1 };
            job.Children.Add(new DiffJobChild { Name = "O2", BefoPgList = new List<string> { "G0 X0", "G1 X1", "M30" }, AftPgList = new List<string> { "G0 X0", "G1 X2", "M30" } });
            // O3's lists are identical, so it yields no entry and Infos holds only O2.
            job.Children.Add(new DiffJobChild { Name = "O3", BefoPgList = new List<string> { "M30" }, AftPgList = new List<string> { "M30" } });

            var ret = PgDiffCreator.CreateDiff(job);

            var child = Assert.Single(ret.Infos);
            Assert.Equal("O2", child.Name);
            // One changed line thus takes two aligned rows: delete-then-gap before and
            // gap-then-insert after, with M30 keeping its row number 2.
            Assert.Equal(new[] { "NONE_CHANGE:0:G0 X0", "DELETE:1:G1 X1", "NONE:-1:", "NONE_CHANGE:2:M30" }, child.BefoRows.Select(r => $"{r.ChangeType}:{r.RowNo}:{r.Row}"));
            Assert.Equal(new[] { "NONE_CHANGE:0:G0 X0", "NONE:-1:", "INSERT:1:G1 X2", "NONE_CHANGE:2:M30" }, child.AftRows.Select(r => $"{r.ChangeType}:{r.RowNo}:{r.Row}"));
        }

        [Fact]
        public void LineBetweenTwoChangesIsListedOnce()
        {
            var job = new DiffJobInfo { MainPrgName = "O1", PathNo = 1 };
            // G4 at index 2 lies between two changes; it must appear once on each side rather than
            // once per change.
            job.Children.Add(new DiffJobChild { Name = "O2", BefoPgList = new List<string> { "G0 X0", "G1 X1", "G4", "G1 Y1", "M30" }, AftPgList = new List<string> { "G0 X0", "G1 X2", "G4", "G1 Y2", "M30" } });

            var child = Assert.Single(PgDiffCreator.CreateDiff(job).Infos);

            Assert.Equal(new[] { "NONE_CHANGE:0:G0 X0", "DELETE:1:G1 X1", "NONE:-1:", "NONE_CHANGE:2:G4", "DELETE:3:G1 Y1", "NONE:-1:", "NONE_CHANGE:4:M30" }, child.BefoRows.Select(r => $"{r.ChangeType}:{r.RowNo}:{r.Row}"));
            Assert.Equal(new[] { "NONE_CHANGE:0:G0 X0", "NONE:-1:", "INSERT:1:G1 X2", "NONE_CHANGE:2:G4", "NONE:-1:", "INSERT:3:G1 Y2", "NONE_CHANGE:4:M30" }, child.AftRows.Select(r => $"{r.ChangeType}:{r.RowNo}:{r.Row}"));
        }
    }
}
