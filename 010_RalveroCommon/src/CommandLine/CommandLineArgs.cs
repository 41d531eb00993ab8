/*
 * Parses command-line tokens into an ordered list of key/value pairs and answers lookups by key,
 * by key plus occurrence, or by position. A token starting with '/' becomes a key, and the text
 * after its first '=' becomes the value, so "/out=a=b" gives key "out" and value "a=b". Any other
 * token is stored with an empty key and the whole token as its value. Keys match case-sensitively
 * unless ConvertKeysToUpper is called after construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;

namespace Ralvero.Common.CommandLine
{
    public class CommandLineArgs
    {
        /// <summary>
        /// コマンドライン上のキーを示すプレフィックス
        /// </summary>
        private const char KeyPrefix = '/';

        /// <summary>
        /// キーと値を分けるセパレータ
        /// </summary>
        private const char KeySeparator = '=';

        #region プロパティ
        private KeyValueList<string, string> Items { get; }
        #endregion

        #region メソッド
        /// <summary>
        /// Skips the first element of Environment.GetCommandLineArgs, which is the program path, so
        /// only the user's arguments are parsed.
        /// </summary>
        public CommandLineArgs() : this(Environment.GetCommandLineArgs().Skip(1))
        {
        }

        public CommandLineArgs(IEnumerable<string> args)
        {
            this.Items = new KeyValueList<string, string>();

            foreach (var arg in args.Select(x => x.Trim()))
            {
                string key, value;

                if (arg.StartsWith(KeyPrefix.ToString()))
                {
                    var splits = arg.Split(KeySeparator);
                    key = splits[0].Mid(1);
                    // Every piece after the first '=' is joined back with '=', so values that
                    // contain '=' survive intact; a key written without '=' gets an empty value.
                    value = splits.Length >= 2 ? splits.Skip(1).JoinStr(KeySeparator.ToString()) : "";
                }
                else
                {
                    key = "";
                    value = arg;
                }

                key = key.Trim();
                value = value.Trim();

                // Duplicate keys are kept in input order, which is what lets the two-argument
                // indexer pick the n-th occurrence of a key.
                this.Items.Add(key, value);
            }
        }

        public void ConvertKeysToUpper()
        {
            var newItems = this.Items.Select(x => new KeyValuePair<string, string>(x.Key.ToUpper(), x.Value)).ToList();
            this.Items.Initialize(newItems);
        }

        /// <summary>
        /// インデクサ（キー）
        /// </summary>
        public string this[string key] => this.Items.First(x => x.Key == key).Value;

        /// <summary>
        /// インデクサ（キー、リスト順位 ※キーが同じで複数あった場合）
        /// </summary>
        public string this[string key, int index] => this.Items.Where(x => x.Key == key).ToList()[index].Value;

        /// <summary>
        /// インデクサ
        /// </summary>
        public KeyValuePair<string, string> this[int index] => this.Items[index];

        public bool ContainsKey(string key) => this.Items.ContainsKey(key);
        public bool ContainsValue(string value) => this.Items.ContainsValue(value);
        #endregion

        #region プロパティ
        public int Count => this.Items.Count;
        #endregion

        #region メソッド
        /// <summary>
        /// Returns the first value stored for the key; the one-argument indexer would throw from
        /// First when the key is absent.
        /// </summary>
        public string ValueOrDefault(string key, string defaultValue = "") =>
            ContainsKey(key) ? this[key] : defaultValue;
        #endregion
    }
}
