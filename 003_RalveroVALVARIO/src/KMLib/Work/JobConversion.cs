/*
 * Rewrites the lines of welder machine programs using rules from a configuration file, so they
 * read better when the UI language is not Japanese. The rules are loaded once by the static
 * constructor and can be reloaded with ReadConfig. Each Exec overload walks down one level (cut
 * result, change data, row list, program code) to the per-line rewrite, which applies every
 * matching rule in order and then collapses whitespace.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.McPrgChangeFuncs;
using Ionic.Zlib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using ITL = Ralvero.VALVARIO.KMLib;
using IML = Ralvero.VALVARIO.KMLib.Mc;
using DSQ = GalleVio.SqlServerModel;
using KDM = Ralvero.Common.Data.KeyValuePairMixIn;
using CMM = Ralvero.Common.Data;
using KDMM = Ralvero.Common.Data.KeyValuePairMixIn;
using KIMM = Ralvero.Common.Data.ICollectionMixIn;
using MM = GalleVio.MachineMajorTypeMixIn;

namespace Ralvero.VALVARIO.KMLib.Work
{
    /// <summary>
    /// 多言語対応により日本語以外の処理の場合に施策を読みやすくする機構を提供します
    /// </summary>
    public static class JobConversion
    {
        #region Config

        static JobConversionConfig Config { get; }

        /// <summary>
        /// The default configuration is read the first time the class is used. ReadConfig replaces
        /// it later from a chosen file.
        /// </summary>
        static JobConversion()
        {
            Config = new JobConversionConfig();
            Config.Read();
        }

        public static void ReadConfig(FileInfo file)
        {
            Config.Read(file);
        }

        #endregion

        #region Exec

        /// <summary>
        /// 設備制御のプログラムが施策で使いにくい場合に機械的に修正処理を入れます。
        /// (日本語表記を含むプログラムを表示するのが嫌な人がいるので)
        /// </summary>
        public static void Exec(CutResult? result)
        {
            if (result == null)
            {
                return;
            }
            if (MM.IsWelderGroup(result.MachineMajorType).Not())
            {
                return;
            }
            if (Ralvero.Common.ResString.Language == "JP")
            {
                return;
            }
            if (Config.IsNullOrEmpty())
            {
                return;
            }
            foreach (var (pIndex, pcs) in result.PrgCodes)
            {
                foreach (var (key, value) in pcs.Items)
                {
                    Exec(value);
                }
            }
        }

        /// <summary>
        /// Rewrites both the before rows and the after rows of each change entry.
        /// </summary>
        public static void Exec(McPrgChangeData config)
        {
            foreach (var item in config.Infos)
            {
                Exec(item.BefoRows);
                Exec(item.AftRows);
            }
        }

        private static void Exec(List<McPrgChangeDataRow> rows)
        {
            foreach (var item in rows)
            {
                item.Row = Exec(item.Row);
            }
        }

        public static void Exec(McPrgCode code)
        {
            // Every line is mapped first and the code is then replaced in one Set call.
            var ls = code.Select(x => Exec(x)).ToList();
            code.Set(ls);
        }
        /// <summary>
        /// A rule applies when its Command is empty (every non-blank line), when the first token
        /// equals Command and SubCommand is empty, or when the first two tokens equal Command and
        /// SubCommand. Tokens are taken from the original line, so earlier replacements do not
        /// change which later rules apply. A blank line skips all rules.
        /// </summary>
        static string Exec(string srcLine)
        {
            var tg = srcLine.Split(' ').RemoveNullOrWhiteSpace().ToList();
            var srcLn = srcLine;
            foreach (var item in Config)
            {
                if (tg.IsNullOrEmpty().Not())
                {
                    var isHit = item.Command.IsNullOrEmpty();
                    if (tg.ValueOrDefault(0) == item.Command && item.SubCommand.IsNullOrEmpty())
                    {
                        isHit = true;
                    }
                    if (tg.ValueOrDefault(0) == item.Command && tg.ValueOrDefault(1) == item.SubCommand)
                    {
                        isHit = true;
                    }
                    if (isHit.Not())
                    {
                        continue;
                    }

                    if (item.IsRegex)
                    {
                        // Capture groups of the first match (group 0 excluded) fill the En
                        // template. That one formatted text then replaces every match of the
                        // pattern in the line.
                        var m = srcLn.Match(item.Jp);
                        if (m.Success)
                        {
                            var args = m.Groups.Cast<Group>().Select(x => x.Value).Skip(1).Cast<Object>().ToArray();
                            var lineTrg = item.En.FormatStr(args);
                            srcLn = srcLn.ReplaceByRegex(item.Jp, lineTrg);
                        }
                    }
                    else
                    {
                        srcLn = srcLn.Replace(item.Jp, item.En);
                    }
                }
            }
            // Runs of whitespace left by the replacements become single spaces.
            srcLn = srcLn.ReplaceByRegex("\\s+", " ");
            return srcLn;
        }
        #endregion
    }

}
