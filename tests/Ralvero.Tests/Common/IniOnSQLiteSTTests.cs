/*
 * Checks that IniOnSQLiteST keeps values per section across closing and reopening the database
 * file, that a second SetValue overwrites the first, and that the date comes back without its
 * milliseconds.
 */
using System;
using System.IO;
using Ralvero.Common.Data;
using Xunit;

namespace Ralvero.Tests.Common
{
    public class IniOnSQLiteSTTests
    {
        [Fact]
        public void ValuesOfSeveralSectionsSurviveReopen_DateCutToSeconds()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            var date = new DateTime(2024, 5, 6, 7, 8, 9, 345);
            using (var ini = new IniOnSQLiteST(path))
            {
                // A new, empty database gives back the default passed in.
                Assert.Equal(7, ini.GetValue("Count", 7));
                ini.Section = "A"; ini.SetValue("Count", 3); ini.SetValue("Count", 4);
                ini.Section = "B"; ini.SetValue("Date", date, false);
            }
            using (var ini = new IniOnSQLiteST(path))
            {
                // Both sections are listed in the order written; section A holds the later value,
                // 4.
                Assert.Equal(new[] { "A", "B" }, ini.GetSections());
                ini.Section = "A"; Assert.Equal(4, ini.GetValue("Count", 0));
                // The stored date lost its 345 milliseconds, so it comes back cut to whole
                // seconds.
                ini.Section = "B"; Assert.Equal(date.AddMilliseconds(-345), ini.GetValue("Date", DateTime.MinValue));
            }
            File.Delete(path);
        }
    }
}
