/*
 * Checks that a ConfigBase subclass writes its values to a file and reads them back unchanged, for
 * each of four storage kinds, and that reading a missing file leaves the defaults its flow
 * declares. Settings chooses the storage in its CreateIni override from Kind, so the reading
 * instance must be given the same Kind before Read. Settings and Child both route Read and Write
 * through one IniFlow, so the keys are declared in one place. That flow lists plain values, a list
 * of numbers, one nested Child and a list of Child items.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ralvero.Common.Data;
using Xunit;

namespace Ralvero.Tests.Common
{
    public class ConfigBaseTests
    {
        /// <summary>
        /// A nested config, used both as the single Main child and as each entry of Items; it keeps
        /// its own flow, so it reads and writes only Name and Value.
        /// </summary>
        public class Child : ConfigBase
        {
            public string Name { get; set; } = "";
            public int Value { get; set; }

            /// <summary>
            /// Built anew on every get and bound to this instance, so ReadInner and WriteInner
            /// always act on the current object with the same key list.
            /// </summary>
            private IniFlow<Child> Flow
            {
                get
                {
                    var flow = new IniFlow<Child>(this);
                    flow.AddSection(Current.TypeName);
                    flow.Add(x => x.Name, "");
                    flow.Add(x => x.Value, 0);
                    return flow;
                }
            }

            protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
            protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
        }

        public class Settings : ConfigBase
        {
            public string Kind { get; set; } = "";
            public string Title { get; set; } = "";
            public double Rate { get; set; }
            public DateTimeOffset Date { get; set; }
            public List<int> Ids { get; set; } = new List<int>();
            /// <summary>
            /// Main and Items have no setters: the flow is given these instances, and Read must
            /// fill them in place, which WriteAndReadBack checks through dst.Main.Name and
            /// dst.Items[1].Value.
            /// </summary>
            public Child Main { get; } = new Child();
            public List<Child> Items { get; } = new List<Child>();

            private IniFlow<Settings> Flow
            {
                get
                {
                    var flow = new IniFlow<Settings>(this);
                    flow.AddSection(Current.TypeName);
                    // The second argument is the value used when the key is absent;
                    // MissingFileGivesTheFlowDefaults expects "none" and 1.5 to replace whatever
                    // was set before Read.
                    flow.Add(x => x.Title, "none");
                    flow.Add(x => x.Rate, 1.5);
                    flow.Add(x => x.Date, default(DateTimeOffset));
                    flow.Add(x => x.Ids, new List<int>());
                    flow.AddChildConfig(Main, nameof(Main));
                    flow.AddChildConfigList(Items, nameof(Items));
                    return flow;
                }
            }

            /// <summary>
            /// "plain", or any Kind not listed, falls through to base.CreateIni.
            /// </summary>
            protected override IniBase CreateIni(string path) =>
                Kind == "gzip" ? new IniOnMemoryGZip(path) :
                Kind == "encryption" ? new IniOnMemoryEncryption(path) :
                Kind == "sqlite" ? new IniOnSQLite(path) : base.CreateIni(path);

            protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
            protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
        }

        [Theory]
        [InlineData("plain")]
        [InlineData("gzip")]
        [InlineData("encryption")]
        [InlineData("sqlite")]
        public void WriteAndReadBack(string kind)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            // The title holds non-ASCII text and the date carries a +9 hour offset, so the round
            // trip must keep both the characters and the moment.
            var src = new Settings { Kind = kind, Title = "設定 A", Rate = 0.25, Date = new DateTimeOffset(2024, 5, 6, 7, 8, 9, TimeSpan.FromHours(9)) };
            src.Ids.AddRange(new[] { 3, 1 });
            src.Main.Name = "main";
            src.Items.Add(new Child { Name = "a", Value = 1 });
            src.Items.Add(new Child { Name = "b", Value = 2 });
            Assert.True(src.Write(path));

            // Kind has to match the writer's, or CreateIni would open the file with a different
            // storage.
            var dst = new Settings { Kind = kind };
            Assert.True(dst.Read(path));
            // Deleted before the comparisons, so a failed comparison below does not leave the temp
            // file behind.
            File.Delete(path);

            Assert.True(src.Equals(dst));
            Assert.Equal("設定 A", dst.Title);
            Assert.Equal(new[] { 3, 1 }, dst.Ids);
            Assert.Equal("main", dst.Main.Name);
            Assert.Equal(2, dst.Items[1].Value);
            // DateTimeOffset equality compares the instant, so this shows the moment survives, not
            // that the offset does.
            Assert.Equal(src.Date, dst.Date);
        }

        [Fact]
        public void MissingFileGivesTheFlowDefaults()
        {
            var dst = new Settings { Title = "x" };
            // Read of a file that does not exist still reports true, and Title "x" is replaced by
            // the flow default.
            Assert.True(dst.Read(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini")));
            Assert.Equal("none", dst.Title);
            Assert.Equal(1.5, dst.Rate);
        }
    }
}
