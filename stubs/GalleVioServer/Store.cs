// Stand-in for the GalleVio web service's SQL Server database (not available here): records kept
// as JSON by kind and id, saved to one file a kind in the data folder, searched by field match.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GalleVioServer
{
    public class Store
    {
        private readonly string _dir;
        private readonly Dictionary<string, Dictionary<string, JToken>> _kinds = new Dictionary<string, Dictionary<string, JToken>>();

        /// <summary> Loads every &lt;kind&gt;.json of the folder (an object of id to record, or an array of records with "Id"). </summary>
        public Store(string dir)
        {
            _dir = dir;
            Directory.CreateDirectory(dir);
            foreach (var file in Directory.GetFiles(dir, "*.json"))
            {
                var json = JToken.Parse(File.ReadAllText(file));
                var records = Kind(Path.GetFileNameWithoutExtension(file));
                if (json is JArray array)
                    foreach (var item in array) records[(string)item["Id"] ?? Guid.NewGuid().ToString("N")] = item;
                else
                    foreach (var p in ((JObject)json).Properties()) records[p.Name] = p.Value;
            }
        }

        private Dictionary<string, JToken> Kind(string kind)
        {
            if (!_kinds.TryGetValue(kind, out var records)) _kinds[kind] = records = new Dictionary<string, JToken>();
            return records;
        }

        private void Save(string kind) =>
            File.WriteAllText(Path.Combine(_dir, kind + ".json"), JsonConvert.SerializeObject(_kinds[kind], Formatting.Indented));

        public JToken Get(string kind, string id) => Kind(kind).TryGetValue(id ?? "", out var item) ? item : null;

        /// <summary> Writes the record and returns its id (a new one when none is given). </summary>
        public string Put(string kind, string id, JToken item)
        {
            if (string.IsNullOrEmpty(id)) id = Guid.NewGuid().ToString("N");
            Kind(kind)[id] = item;
            Save(kind);
            return id;
        }

        public bool Delete(string kind, string id)
        {
            if (!Kind(kind).Remove(id ?? "")) return false;
            Save(kind);
            return true;
        }

        public List<KeyValuePair<string, JToken>> Find(string kind, JObject filter) =>
            Kind(kind).Where(x => Matches(x.Value, filter)).ToList();

        /// <summary>
        /// A record matches when every set field of the filter agrees with it: "MinX"/"XFrom"/"StartX"
        /// is at most and "MaxX"/"XTo"/"EndX" at least the record's "X" (for a time: else the field of
        /// the same name, else the record's first time); else the field of the same name is equal (or
        /// in the list given); else a list "[Selected]Xs"/"[Selected]XList" holds the record's "X".
        /// "XFilterEnabled": false turns off the fields naming X; a field {Enabled, Info} is the list
        /// Info when Enabled, else off. Fields the record lacks, and empty values and lists, are ignored,
        /// but for the machines given ("McIds"): an empty list of them matches no machine.
        /// </summary>
        public static bool Matches(JToken item, JObject filter)
        {
            if (filter == null || !(item is JObject obj)) return true;
            var off = filter.Properties().Where(x => x.Name.EndsWith("FilterEnabled") && x.Value.Type == JTokenType.Boolean && !(bool)x.Value)
                .Select(x => x.Name.Substring(0, x.Name.Length - 13)).ToList();
            foreach (var p in filter.Properties())
            {
                var v = p.Value;
                if (off.Any(x => x.Length > 0 && p.Name.Contains(x))) continue;
                if (v is JObject f && f["Enabled"]?.Type == JTokenType.Boolean)
                {
                    if (!(bool)f["Enabled"]) continue;
                    v = f["Info"];
                }
                if (v.Type == JTokenType.Null || v.Type == JTokenType.String && (string)v == "" || v is JArray none && none.Count == 0 && p.Name != "McIds"
                    || v.Type == JTokenType.Date && ((DateTime)v == DateTime.MinValue || (DateTime)v == DateTime.MaxValue)) continue;
                var (name, min) = Bound(p.Name);
                if (v is JValue bv && name != null
                    && (obj[name] ?? (v.Type == JTokenType.Date ? obj[p.Name] ?? obj.Properties().FirstOrDefault(x => x.Value.Type == JTokenType.Date)?.Value : null)) is JValue tv && tv.Type != JTokenType.Null)
                {
                    var c = tv.CompareTo(bv);
                    if (min ? c < 0 : c > 0) return false;
                    continue;
                }
                if (obj.TryGetValue(p.Name, out var field))
                {
                    if (v is JArray list && !(field is JArray) ? !list.Any(x => JToken.DeepEquals(x, field)) : !JToken.DeepEquals(v, field)) return false;
                    continue;
                }
                var n = p.Name.StartsWith("Selected") ? p.Name.Substring(8) : p.Name;
                var single = n.EndsWith("List") ? n.Substring(0, n.Length - 4) : n.TrimEnd('s');
                if (v is JArray values && obj.TryGetValue(single, out field) && !values.Any(x => JToken.DeepEquals(x, field))) return false;
            }
            return true;
        }

        private static (string name, bool min) Bound(string n)
        {
            foreach (var (pre, min) in new[] { ("Min", true), ("Start", true), ("From", true), ("Max", false), ("End", false), ("To", false) })
            {
                if (n.StartsWith(pre) && n.Length > pre.Length) return (n.Substring(pre.Length), min);
                if (n.EndsWith(pre) && n.Length > pre.Length) return (n.Substring(0, n.Length - pre.Length), min);
            }
            return (null, false);
        }
    }
}
