/*
 * Holds every section in memory as a map of key/value strings, filled from "[Section]" and
 * "Key=Value" lines and turned back into such lines. GetValue, SetValue and GetItems work on the
 * section named by FullSection. SetValue sets IsModified only when a stored value really changes,
 * and Dispose writes the file only then, creating its folder first. FromStrings/ToStrings and
 * FromBytes/ToBytes move the same content through text or bytes without a file. Equals compares
 * two instances key by key and can log each difference.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// IniClass、全Section、全Keyを変数のように持っているだけです
    /// The file (Shift-JIS "[Section]" / "Key=Value" lines) is read when created and written back
    /// on Dispose when a value was changed.
    /// </summary>
    public partial class IniOnMemory : IniBase
    {
        /// <summary>
        /// Backslash text rather than a real line break, so a value holding it still fits on one
        /// "Key=Value" line.
        /// </summary>
        private const string CrLfMark = "\\r\\n";

        /// <summary>
        /// Section name to its key/value map; ToStrings writes them in the dictionary's enumeration
        /// order.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> Sections { get; } = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Set by a changing SetValue and by every FromStrings call; Dispose clears it after
        /// writing.
        /// </summary>
        public bool IsModified { get; private set; }

        /// <summary>
        /// Nothing is read here; the content comes only from FromStrings, FromBytes or SetValue.
        /// </summary>
        public IniOnMemory()
        {
        }

        public IniOnMemory(string path) : base(path)
        {
            // A missing file leaves Sections empty, and the file can then be created by Dispose
            // once a value is set.
            if (File.Exists(FilePath))
            {
                ReadAllInner();
                // FromStrings always sets IsModified, so it is cleared here: a freshly loaded file
                // is not written back unless a value changes.
                IsModified = false;
            }
        }

        protected virtual void ReadAllInner()
        {
            FromStrings(File.ReadAllLines(FilePath, SJis.Encoding));
        }

        protected virtual void WriteAllInner()
        {
            File.WriteAllLines(FilePath, ToStrings(), SJis.Encoding);
        }

        public override void Dispose()
        {
            if (HasFilePath && IsModified)
            {
                // GetFullPath comes first because GetDirectoryName of a bare name such as "a.ini"
                // is empty, and CreateDirectory would throw on an empty path.
                var dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
                Directory.CreateDirectory(dir);
                WriteAllInner();
                IsModified = false;
            }
        }

        /// <summary>
        /// A missing section and a missing key both give defaultValue; a stored empty value is
        /// still returned as it is.
        /// </summary>
        protected override void GetValue(string key, out string value, string defaultValue)
        {
            if (Sections.TryGetValue(FullSection, out var items) && items.TryGetValue(key, out value))
                return;
            value = defaultValue;
        }

        /// <summary>
        /// The section is created on the first write. Storing the value that is already there
        /// returns before IsModified is set, so saving an unchanged setting does not make Dispose
        /// rewrite the file.
        /// </summary>
        protected override void SetValue(string key, string value)
        {
            if (!Sections.TryGetValue(FullSection, out var items))
            {
                items = new Dictionary<string, string>();
                Sections.Add(FullSection, items);
            }
            if (items.TryGetValue(key, out var old) && old == value)
                return;
            items[key] = value;
            IsModified = true;
        }

        /// <summary>
        /// Returns a copy, so a caller's changes never reach Sections; an unknown section gives an
        /// empty dictionary.
        /// </summary>
        public override Dictionary<string, string> GetItems()
        {
            return Sections.TryGetValue(FullSection, out var items)
                ? new Dictionary<string, string>(items)
                : new Dictionary<string, string>();
        }

        public override List<string> GetSections() => Sections.Keys.ToList();

        /// <summary>
        /// Example: {"A": {"x": "1"}} gives "[A]", "x=1". Keys stored under section "" get a "[]"
        /// header, which FromStrings reads back as section "".
        /// </summary>
        public List<string> ToStrings()
        {
            var lines = new List<string>();
            foreach (var section in Sections)
            {
                lines.Add("[" + section.Key + "]");
                lines.AddRange(section.Value.Select(x => x.Key + "=" + x.Value));
            }
            return lines;
        }

        /// <summary>
        /// Replaces all content. A "[Name]" line starts a section, and repeated headers merge into
        /// one. Other lines are split at the first '=', so "a=b=c" gives key "a" and value "b=c".
        /// Lines without '=' are dropped. A later duplicate key wins, and no spaces are trimmed.
        /// </summary>
        public void FromStrings(IEnumerable<string> lines)
        {
            Sections.Clear();
            // Keys that appear before any header go into section "".
            var section = "";
            foreach (var raw in lines)
            {
                // Drops a trailing CR, which FromBytes leaves at each line end when it splits CRLF
                // text on '\n'.
                var line = raw.TrimEnd('\r');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2);
                    if (!Sections.ContainsKey(section))
                        Sections.Add(section, new Dictionary<string, string>());
                    continue;
                }
                var i = line.IndexOf('=');
                if (i < 0)
                    continue;
                if (!Sections.TryGetValue(section, out var items))
                {
                    items = new Dictionary<string, string>();
                    Sections.Add(section, items);
                }
                items[line.Substring(0, i)] = line.Substring(i + 1);
            }
            // Set even when the lines match the current content.
            IsModified = true;
        }

        public byte[] ToBytes() => SJis.Encoding.GetBytes(ToStrings().JoinStr("\r\n"));

        /// <summary>
        /// Splitting on '\n' keeps '\r' at each line end; FromStrings strips it.
        /// </summary>
        public void FromBytes(byte[] bytes) => FromStrings(SJis.Encoding.GetString(bytes).Split('\n'));

        /// <summary>
        /// Line breaks inside values become the two-character text "\r\n", so each value stays on
        /// one line; RestoreValueCRLF turns them back.
        /// </summary>
        public void ReplaceValueCRLF() => ChangeValues(x => x.Replace("\r\n", "\n").Replace("\n", CrLfMark));

        /// <summary>
        /// After ReplaceValueCRLF, both CRLF and bare LF line breaks come back as CRLF. A value
        /// that already held the marker text before escaping is also turned into a line break.
        /// </summary>
        public void RestoreValueCRLF() => ChangeValues(x => x.Replace(CrLfMark, "\r\n"));

        /// <summary>
        /// Keys are copied to a list first, so the dictionary is not changed while its Keys are
        /// enumerated. A null value is passed to change as "".
        /// </summary>
        private void ChangeValues(Func<string, string> change)
        {
            foreach (var items in Sections.Values)
            {
                foreach (var key in items.Keys.ToList())
                    items[key] = change(items[key] ?? "");
            }
        }

        /// <summary>
        /// Section names and keys are taken from both sides, so a key on one side only is compared
        /// with null and counts as a difference; a missing section equals an empty one. Without
        /// writeLog the first difference returns false at once. With it, every difference goes to
        /// Log.Add and the result comes at the end.
        /// </summary>
        public bool Equals(IniOnMemory other, bool writeLog)
        {
            var result = true;
            foreach (var section in Sections.Keys.Union(other.Sections.Keys))
            {
                Sections.TryGetValue(section, out var a);
                other.Sections.TryGetValue(section, out var b);
                a = a ?? new Dictionary<string, string>();
                b = b ?? new Dictionary<string, string>();
                foreach (var key in a.Keys.Union(b.Keys))
                {
                    a.TryGetValue(key, out var va);
                    b.TryGetValue(key, out var vb);
                    if (va == vb)
                        continue;
                    result = false;
                    if (!writeLog)
                        return false;
                    Log.Add("IniOnMemory", $"[{section}]{key} {va} <> {vb}");
                }
            }
            return result;
        }
    }
}
