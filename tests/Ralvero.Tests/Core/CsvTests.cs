using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Enums;
using Xunit;

namespace Ralvero.Tests.Core
{
    public class CsvTests
    {
        // The events the CSV output lists: every member once in declared order, keyed by its name, each with a
        // display name; only work start and end are work events; a value outside the list has no name.
        [Fact]
        public void EventsAreListedWithKeysNamesAndWorkFlags()
        {
            var all = CsvOutEventEnumMixin.GetAll();

            Assert.Equal(Enum.GetNames(typeof(CsvOutEventEnum)), all.Select(x => x.Key()));
            Assert.All(all, x => Assert.NotNull(x.Name()));
            Assert.Equal(new[] { "WorkStart", "WorkEnd" }, all.Where(x => x.IsWork()).Select(x => x.Key()));
            Assert.Throws<ArgumentOutOfRangeException>(() => ((CsvOutEventEnum)99).Name());
        }

        // The CSV data columns are numbered from 1, one for each DataN trend in order, all starting at 0; no
        // column can be added.
        [Fact]
        public void CsvDataColumnsAreTheDataNTrendsFromOne()
        {
            var data = new CsvData();

            Assert.Equal(CutResultTrendTypeMixIn.DataNs, data.DataNs.Keys.OrderBy(x => x).Select(CutResultTrendTypeMixIn.GetDataN));
            Assert.All(data.DataNs.Values, x => Assert.Equal(0.0, x));
            Assert.False(data.DataNs.ContainsKey(0));
            data.DataNs[1] = 2.5;
            Assert.Equal(2.5, data.DataNs[1]);
            Assert.Throws<NotSupportedException>(() => ((IDictionary<int, double>)data.DataNs).Add(0, 1));
        }
    }
}
