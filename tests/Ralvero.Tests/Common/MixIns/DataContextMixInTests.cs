/*
 * Checks that CreateTable builds a SQLite table from the mapping attributes of a row class, that
 * ContainsTable sees the table only afterwards, and that GetTable reads rows inserted through raw
 * SQL.
 */
using System;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using Ralvero.Common.Data;
using Xunit;

namespace Ralvero.Tests.Common.MixIns {
    public class DataContextMixInTests {
        /// <summary>
        /// The table name "spans" given here is the one the raw SQL below uses.
        /// </summary>
        [Table(Name = "spans")]
        public class Span {
            [Column(IsPrimaryKey = true)] public long No { get; set; }
            /// <summary>
            /// CanBeNull = false is expected to make the column NOT NULL, so the insert below that
            /// gives no Name must throw.
            /// </summary>
            [Column(CanBeNull = false)] public string Name { get; set; }
        }

        [Fact]
        public void TableCreatedFromRowClass() {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            try {
                using (var db = new SimpleSQLite(path)) {
                    var context = db.CreateContext();
                    Assert.False(context.ContainsTable<Span>());
                    context.CreateTable<Span>();
                    Assert.True(context.ContainsTable<Span>());
                    db.Exec("INSERT INTO spans (No, Name) VALUES (1, 'a')");
                    Assert.Equal("a", context.GetTable<Span>().Single().Name);
                    Assert.ThrowsAny<Exception>(() => db.Exec("INSERT INTO spans (No) VALUES (2)"));
                }
            } finally {
                // Runs after the using block has disposed the database, so the file is deleted
                // even when an assert fails.
                File.Delete(path);
            }
        }
    }
}
