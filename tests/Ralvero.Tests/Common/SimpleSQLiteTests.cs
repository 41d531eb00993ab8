/*
 * Round-trips a table through a throwaway SQLite file. A table is created and filled through a
 * data table, then read back three ways: by the schema queries, by a raw reader and by a LINQ
 * context mapped through Item's attributes.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using Ralvero.Common.Data;
using Xunit;

namespace Ralvero.Tests.Common
{
    public class SimpleSQLiteTests
    {
        [Table(Name = "items")]
        public class Item
        {
            [Column] public string Name { get; set; }
            [Column] public long Value { get; set; }
        }

        [Fact]
        public void TableIsWrittenAndReadBack()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            using (var db = new SimpleSQLite(path))
            {
                // Column names and their SQL types are parallel lists, matched by position.
                db.CreateTable("items", new List<string> { "Name", "Value" }, new List<string> { "TEXT PRIMARY KEY", "INTEGER" });
                using (var table = db.CreateDataTable("SELECT * FROM items"))
                {
                    table.Rows.Add("a", 1);
                    table.Rows.Add("b", 2);
                    table.Update();
                }
                Assert.True(db.ContainsTable("items"));
                Assert.Equal(new[] { "Name", "Value" }, db.GetFieldNames("items"));
                // ORDER BY Value puts "a" (Value 1) before "b" (Value 2).
                using (var reader = db.ExecReader("SELECT Name FROM items ORDER BY Value"))
                {
                    Assert.True(reader.Read());
                    Assert.Equal("a", reader.GetString(0));
                }
                var context = db.CreateContext();
                // Value > 1 keeps only row "b" (Value 2).
                Assert.Equal(new[] { "b" }, context.GetTable<Item>().Where(x => x.Value > 1).Select(x => x.Name).ToList());
            }
            // Runs only after the using block has disposed the database.
            File.Delete(path);
        }
    }
}
