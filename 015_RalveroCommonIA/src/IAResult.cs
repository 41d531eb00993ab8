/*
 * Holds the results of a run of tasks, keyed by task name, and resolves text keys against them. A
 * key names a task and an item (parsed by IAResultKey), may end with a modifier, may use '#' to
 * select a numbered family of items, and may be an expression with several {key} parts. The parts
 * are looked up, aligned into index-keyed rows and converted to the requested type. Lookups that
 * do not yield exactly one row are recorded in FailedKeys. The same data can be flattened into
 * Images and Objects and written out as PNG files and an INI report, recursing into nested
 * IAResult objects.
 */
using OpenCvSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ralvero.Common.Data;
using System.Drawing;
using System.Text.RegularExpressions;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// IAResultクラス
    /// </summary>
    public class IAResult
    : Dictionary<string, IATaskResult>
    , IDisposable
    {
        /// <summary>
        /// 処理経過時間
        /// </summary>
        public TimeSpan Span { get; set; }
        /// <summary>
        /// Each inner list is one group of task keys; GetTaskOrdersStr and the TaskOrder INI
        /// section print the groups in list order.
        /// </summary>
        public List<List<string>> TaskOrders { get; private set; }
        /// <summary>
        /// Keys or expressions whose single-value lookup failed; appended by AddFailedKey while
        /// locking the list instance.
        /// </summary>
        public List<string> FailedKeys { get; set; }
        public IAResult()
        {
            Span = new TimeSpan();
            TaskOrders = new List<List<string>>();
            FailedKeys = new List<string>();
        }

        /// <summary>
        /// 画像を取得する
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, IplImage> Images
        {
            get
            {
                // Built fresh on each read: an item named 'mask' in task 'Bin' becomes 'Bin.mask',
                // and an item with a blank name takes the bare task key. Add throws if two entries
                // flatten to the same key.
                Dictionary<string, IplImage> ret = new Dictionary<string, IplImage>();
                foreach (string i in Keys)
                {
                    foreach (var j in this[i].Images)
                    {
                        string key = i;
                        if (StringMixIn.IsNullOrWhiteSpace(j.Key).Not())
                            key += "." + j.Key;
                        ret.Add(key, j.Value);
                    }
                }
                return ret;
            }
        }
        static public void SplitKey(string key, out string taskKey, out string itemKey)
        {
            List<IAResultKey> keys;
            string expression;

            // A braced expression can yield several keys. Their task keys and item keys are
            // combined separately, so '{A.x} + {B.y}' gives task 'A & B' and item 'x & y'.
            SplitKey(key, out keys, out expression);

            taskKey = keys.Select(x => x.TaskKey).ToList().RemoveOverlap().JoinStr(" & ");
            itemKey = keys.Select(x => x.ItemKey).ToList().RemoveOverlap().JoinStr(" & ");
        }
        internal static void SplitKey(string key, out List<IAResultKey> keys, out string expression)
        {
            keys = new List<IAResultKey>();

            // Any '{' followed later by '}' switches to expression parsing. A plain key yields one
            // IAResultKey and an empty expression, which ConvertObject treats as "use the first
            // value directly".
            if (key.IsMatch("{.*}"))
            {
                SplitExpression(key, out keys, out expression);
            }
            else
            {
                keys.Add(new IAResultKey(key));
                expression = "";
            }

        }
        internal static void SplitExpression(string srcExpression, out List<IAResultKey> keys, out string destExpression)
        {
            keys = new List<IAResultKey>();

            // Each pass takes one brace pair with no braces inside and records its trimmed content
            // as a key. It replaces the pair with the key's index wrapped in ' << ' and ' >> ', so
            // the regex cannot match it again. The markers become braces after the loop: '{A.x} *
            // 2 + {B.y}' yields keys A.x and B.y and the expression '{0} * 2 + {1}'.
            Regex r = new Regex("({)([^{}]*)(})");
            while (true)
            {
                Match m = r.Match(srcExpression);
                if (m.Success.Not())
                    break;

                keys.Add(new IAResultKey(m.Groups[2].Value.Trim()));
                srcExpression = srcExpression.Left(m.Index) + " << " + keys.LastIndex() + " >> " + srcExpression.Mid(m.Index + m.Length);

            }
            srcExpression = srcExpression.Replace(" << ", "{");
            srcExpression = srcExpression.Replace(" >> ", "}");

            destExpression = srcExpression;


        }

        /// <summary>
        /// 指定したキーのタスクキーを取得する
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string KeyToTaskKey(string key)
        {
            string taskKey, itemKey;
            SplitKey(key, out taskKey, out itemKey);
            return taskKey;
        }
        internal static List<string> KeyToTaskKeys(string key)
        {
            List<IAResultKey> keys;
            string expression;
            SplitKey(key, out keys, out expression);

            // Task keys of every part of the key, passed through RemoveOverlap, with blank task
            // keys dropped.
            return keys.Select(x => x.TaskKey).ToList().RemoveOverlap().RemoveNullOrWhiteSpace().ToList();
        }
        internal static List<string> ExpressionToTaskKeys(string expression)
        {
            List<IAResultKey> keys;
            string destExpression;
            SplitExpression(expression, out keys, out destExpression);

            // Same as KeyToTaskKeys, but the input is always parsed as an expression, so a string
            // without braces gives an empty list.
            return keys.Select(x => x.TaskKey).ToList().RemoveOverlap().RemoveNullOrWhiteSpace().ToList();
        }

        /// <summary>
        /// オブジェクトを取得する
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Objects
        {
            get
            {
                // Flattened the same way as Images; nested IAResult values appear here under their
                // flattened key.
                Dictionary<string, object> ret = new Dictionary<string, object>();
                foreach (string i in Keys)
                {
                    foreach (var j in this[i].Objects)
                    {
                        string key = i;
                        if (StringMixIn.IsNullOrWhiteSpace(j.Key).Not())
                            key += "." + j.Key;
                        ret.Add(key, j.Value);
                    }
                }
                return ret;
            }
        }

        public string GetComment(string key)
        {
            IAResultKey resultKey = new IAResultKey(key);
            // The Dictionary indexer throws KeyNotFoundException for an unknown task key. The
            // task-wide comment comes first and the item comment second, with blank parts dropped,
            // so 'NG' and 'area small' give 'NG area small'.
            return new List<string> {
                this[resultKey.TaskKey].Comment,
                this[resultKey.TaskKey].Comments.ValueOrDefault(resultKey.ItemKey, "")
            }.RemoveNullOrWhiteSpace().JoinStr(" ");
        }
        //
        // シンタックスを簡易化する
        //
        public IplImage GetImage(string key) { return GetObjectOrImage<IplImage>(key); }
        public T GetObject<T>(string key) { return GetObjectOrImage<T>(key); }
        public T GetObject<T>(IATag<T> tag) { return GetObjectOrImage<T>(tag); }
        public T GetObjectByExpression<T>(string expression) { return GetObjectOrImageByExpression<T>(expression); }
        public SortedList<int, IplImage> GetImages(string key) { return GetObjectOrImages<IplImage>(key); }
        public SortedList<int, T> GetObjects<T>(string key) { return GetObjectOrImages<T>(key); }
        public SortedList<int, T> GetObjects<T>(IATag<T> tag) { return GetObjectOrImages<T>(tag); }

        /// <summary>
        /// Unlike GetObjectOrImage, any number of rows is accepted. Each row keeps its index and is
        /// converted with the same expression.
        /// </summary>
        public SortedList<int, T> GetObjectOrImages<T>(string key)
        {
            List<IAResultKey> keys;
            string expressionT;

            SplitKey(key, out keys, out expressionT);

            var ret = GetObjectOrImages(keys);

            SortedList<int, T> retT = new SortedList<int, T>();
            foreach (var i in ret)
            {
                retT.Add(i.Key, ConvertObject<T>(i.Value, expressionT));
            }
            return retT;
        }
        public SortedList<int, T> GetObjectOrImages<T>(IATag<T> tag)
        {
            SortedList<int, T> ret = new SortedList<int, T>();
            // A tag with a blank key carries its value directly and yields a single row at index 0
            // without touching the results.
            if (tag.Key.IsNullOrWhiteSpace())
            {
                ret.Add(0, tag.Value);
            }
            else
            {
                ret = GetObjectOrImages<T>(tag.Key);
            }
            return ret;
        }
        private T GetObjectOrImage<T>(IATag<T> tag)
        {
            // A blank tag key returns the tag's own value, so no lookup or FailedKeys entry
            // happens.
            if (tag.Key.IsNullOrWhiteSpace())
            {
                return tag.Value;
            }
            else
            {
                return GetObjectOrImage<T>(tag.Key);
            }
        }
        private T GetObjectOrImage<T>(string key)
        {
            List<IAResultKey> keys;
            string expression;

            SplitKey(key, out keys, out expression);

            SortedList<int, List<object>> ret = GetObjectOrImages(keys);
            // Exactly one row is required. Zero rows (missing task or item) and several rows (a
            // '#' key matching many items) both fail, are recorded in FailedKeys and give
            // default(T).
            if (ret.Count != 1)
            {
                AddFailedKey(key);
                return default(T);
            }


            return ConvertObject<T>(ret.First().Value, expression);
        }

        private void AddFailedKey(string key)
        {
            // Appends are serialized on whatever list FailedKeys currently holds; assigning a new
            // list through the setter changes the lock object.
            lock (FailedKeys)
            {
                FailedKeys.Add(key);
            }
        }
        private T GetObjectOrImageByExpression<T>(string expression)
        {
            List<IAResultKey> keys;
            string destExpression;

            SplitExpression(expression, out keys, out destExpression);

            SortedList<int, List<object>> ret = GetObjectOrImages(keys);
            // Zero rows is accepted here: the expression is then evaluated with an empty value
            // list.
            if (ret.Count >= 2)
            {
                AddFailedKey(expression);
                return default(T);
            }


            return ConvertObject<T>(ret.Values.FirstOrDefault(new List<object>()), destExpression);
        }
        private SortedList<int, List<object>> GetObjectOrImages(List<IAResultKey> keys)
        {
            List<SortedList<int, object>> retList = new List<SortedList<int, object>>();
            foreach (var j in keys)
            {
                retList.Add(GetObjectOrImages(j));
            }

            // The row indexes come from the part with the most entries, the first one winning
            // ties. For example, parts with 3, 1 and 0 entries produce rows for the three indexes
            // of the first part, and all parts empty produce no rows.
            List<int> indexes = new List<int>();
            foreach (var i in retList)
            {
                if (i.Count > indexes.Count)
                {
                    indexes = i.Keys.ToList();
                }
            }

            SortedList<int, List<object>> ret = new SortedList<int, List<object>>();
            foreach (var index in indexes)
            {
                List<object> values = new List<object>();
                foreach (var objs in retList)
                {
                    // A part with no entry contributes the int 0, a single entry is repeated in
                    // every row, and a multi-entry part gives its value at this index or 0. For
                    // example, {A.Blob#} + {B.offset} with Blob1, Blob2 and one offset gives rows
                    // 1:[Blob1, offset] and 2:[Blob2, offset].
                    switch (objs.Count)
                    {
                        case 0:
                            values.Add((object)0);
                            break;
                        case 1:
                            values.Add(objs.First().Value);
                            break;
                        default:
                            values.Add(objs.ValueOrDefault(index, (object)0));
                            break;
                    }
                }
                ret.Add(index, values);
            }

            return ret;
        }
        private SortedList<int, object> GetObjectOrImages(IAResultKey key)
        {
            SortedList<int, object> dic = new SortedList<int, object>();

            // Each modifier flag is cleared before recursing, so the inner call does the plain
            // lookup. The constructor sets at most one flag, so recursion is one level deep. This
            // mutates the key, which SplitKey creates anew for every lookup.
            if (key.ResultIsList)
            {
                key.ResultIsList = false;
                // List collapses all matched values into one List<object> at index 0; Blob1 and
                // Blob2 become a single two-element list.
                dic.Add(0, (object)GetObjectOrImages(key).Values.ToList());
                return dic;
            }
            if (key.ResultIsUnlist)
            {
                key.ResultIsUnlist = false;
                var subDic = GetObjectOrImages(key);
                // Unlist expands the first matched value. An IDictionary keeps its keys as
                // indexes, and the foreach cast to int throws if they are not ints. Any other
                // value is cast to IEnumerable and numbered from 0. A null value or no match gives
                // no entries.
                if (subDic.Any())
                {
                    var obj = subDic.First().Value;
                    if (obj != null)
                    {
                        if (obj is System.Collections.IDictionary)
                        {
                            System.Collections.IDictionary dic2 = (System.Collections.IDictionary)obj;
                            foreach (int i in dic2.Keys)
                            {
                                dic.Add(i, dic2[i]);
                            }
                        }
                        else
                        {
                            foreach (var j in (System.Collections.IEnumerable)obj)
                            {
                                dic.Add(dic.Count, j);
                            }
                        }
                    }
                }
                return dic;
            }
            if (key.ResultIsExist)
            {
                key.ResultIsExist = false;
                // Exist yields a single bool at index 0, true when the plain lookup found
                // anything.
                dic.Add(0, (object)GetObjectOrImages(key).Any());
                return dic;
            }
            if (key.ResultIsNo)
            {
                key.ResultIsNo = false;
                // No replaces each matched value with its own index, so matches at 1 and 3 give
                // values 1 and 3.
                foreach (var i in GetObjectOrImages(key).Keys)
                {
                    dic.Add(i, (object)i);
                }
                return dic;
            }

            // These cases return no entries rather than throwing: more than one '#' in the item,
            // any '#' in the task key, or a task key absent from this result.
            if (key.ItemKey.Count(x => x == '#') >= 2)
                return dic;
            if (key.TaskKey.Contains('#'))
                return dic;

            if (ContainsKey(key.TaskKey).Not())
                return dic;

            if (key.ItemKey.Contains('#'))
            {
                // Regex.Escape turns '#' into '\#', which is then replaced by a signed-integer
                // group and the whole pattern anchored. 'Blob#' becomes '^Blob([-+]?[0-9]+)$', so
                // 'Blob12' gives index 12 and 'Blob-1' gives -1. The pattern is stored back into
                // the key object.
                key.ItemKey = Regex.Escape(key.ItemKey);
                key.ItemKey = key.ItemKey.Replace("\\#", "([-+]?[0-9]+)");
                key.ItemKey = "^" + key.ItemKey + "$";

                Regex rIndex = new Regex(key.ItemKey);

                // Objects and images are searched together; an image whose name is already used by
                // an object is skipped, so the object wins.
                Dictionary<string, object> objs = new Dictionary<string, object>(this[key.TaskKey].Objects);
                this[key.TaskKey].Images.ForEach((imgKey, img) =>
                {
                    if (objs.ContainsKey(imgKey))
                        return;

                    objs.Add(imgKey, img);
                });

                foreach (var i in objs)
                {
                    Match m = rIndex.Match(i.Key);
                    if (m.Success.Not())
                        continue;

                    int k = 0;
                    if (m.Groups.Count >= 2)
                        k = m.Groups[1].Value.ToInt();

                    // Two matching names that yield the same index abort the whole lookup with an
                    // exception built from resource message 1.
                    if (dic.ContainsKey(k))
                    {
                        throw new Exception(ResStr(1).FormatStr(k, key.ItemKey, i.Key, m.Groups.Count));
                    }
                    dic.Add(k, i.Value);
                }
                return dic;
            }

            // Without '#', the exact item name is looked up in objects first, then images, giving
            // at most one entry at index 0.
            if (this[key.TaskKey].Objects.ContainsKey(key.ItemKey))
            {
                dic.Add(0, this[key.TaskKey].Objects[key.ItemKey]);
            }
            else if (this[key.TaskKey].Images.ContainsKey(key.ItemKey))
            {
                dic.Add(0, this[key.TaskKey].Images[key.ItemKey]);
            }

            return dic;
        }
        private static string ResStr(int no) { return Program.ResStr.Get("IAResult", no); }
        private T ConvertObject<T>(List<object> objs, string expression)
        {
            // A non-empty expression is evaluated by StringMixIn.Calc with the row's values in
            // part order. For a Color target the result is computed as a string and parsed by
            // IniBase.StrToT.
            if (expression.Any())
            {
                if (typeof(T) == typeof(Color))
                {
                    return IniBase.StrToT<T>(StringMixIn.Calc<string>(expression, objs.ToArray()));
                }
                else
                {
                    return StringMixIn.Calc<T>(expression, objs.ToArray());
                }
            }

            // Without an expression, only the first value of the row is used. The checks below run
            // in order, so the Color conversions are tried before the null check.
            object obj = objs.First();
            if (obj is string && typeof(T) != typeof(string))
            {
                return IniBase.StrToT<T>((string)obj);
            }
            if (obj is double && typeof(T) == typeof(Color))
            {
                return IniBase.StrToT<T>(((double)obj).ToInt().ToString());
            }
            if ((obj is Color).Not() && typeof(T) == typeof(Color))
            {
                return IniBase.StrToT<T>(IniBase.TToStr(obj));
            }
            if (obj == null)
            {
                return default(T);
            }
            if (obj.GetType().IsEnum.Not() && typeof(T).IsEnum)
            {
                return IniBase.StrToT<T>(IniBase.TToStr(obj));
            }
            if (obj is IConvertible)
            {
                // Handles numeric conversion between types, e.g. the int placeholder 0 requested
                // as double becomes 0.0.
                return (T)Convert.ChangeType(obj, typeof(T));
            }
            return (T)obj;

        }

        /// <summary>
        /// 保持しているタスク結果を破棄する
        /// </summary>
        public void Dispose()
        {
            // Non-null task results are disposed, then all entries are removed so the disposed
            // results are no longer reachable through this dictionary.
            foreach (var i in Values)
            {
                //dispose
                if (i != null)
                    i.Dispose();
            }
            Clear();
        }

        /// <summary>
        /// TaskOrderを文字列にして返す
        /// </summary>
        /// <returns></returns>
        public string GetTaskOrdersStr(string separator1 = " > ", string separator2 = ",")
        {
            // TaskOrders [[A,B],[C]] with the default separators gives 'A,B > C'.
            return TaskOrders.Select(x => x.JoinStr(separator2)).ToList().JoinStr(separator1);
        }

        /// <summary>
        /// 画像フォルダと解析結果iniを出力する
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public bool WriteAllFiles(System.IO.DirectoryInfo dir)
        {
            //画像フォルダ出力
            if (WriteImageFiles(dir.FullName).Not())
                return false;

            //Result.ini出力
            if (WriteIniFile(dir.GetFile("Result.ini").FullName).Not())
                return false;

            // Reached only when both the images and 'Result.ini' in the same folder were written;
            // the INI is not attempted if image output fails.
            return true;
        }
        /// <summary>
        /// 画像フォルダを出力する
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public bool WriteImageFiles(string dir)
        {
            // Each non-null image goes to '<dir>\<flattened key>.png'. A failure on one image is
            // logged and skipped, so true is still returned. False comes only when creating the
            // folder or building Images throws.
            try
            {
                //フォルダを作成する
                System.IO.Directory.CreateDirectory(dir);
                foreach (var i in Images)
                {
                    try
                    {
                        if (i.Value == null)
                            continue;
                        IAFileWriteTask.Action(i.Value, dir + "\\" + i.Key + ".png");
                    }
                    catch (Exception ex)
                    {
                        Log.Add(ex.Message, false);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Add(ex.Message, false);
                return false;
            }
        }
        /// <summary>
        /// Iniを出力する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool WriteIniFile(string path)
        {
            try
            {
                //要らなそうだけど一応
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
                // Any existing file is deleted first so the INI is written from scratch.
                if (System.IO.File.Exists(path))
                    System.IO.File.Delete(path);

                using (IniOnMemory ini = new IniOnMemory(path))
                {
                    // Exceptions from the section writer are caught below, logged and turned into
                    // false.
                    return WriteIniFile(ini);
                }
            }
            catch (Exception ex)
            {
                Log.Add(ex.Message, false);
                return false;
            }
        }
        /// <summary>
        /// Iniを出力する
        /// </summary>
        /// <param name="ini"></param>
        /// <returns></returns>
        public bool WriteIniFile(IniBase ini)
        {
            //IAResultを出力する
            ini.Section = "Image";
            foreach (var img in Images)
            {
                string str = "";
                // Null or disposed images keep their key with an empty value. Live ones are
                // described as, for example, '640x480 Depth8 Ch3'.
                if (img.Value != null)
                {
                    if (img.Value.IsDisposed.Not())
                    {
                        str = "{0}x{1} Depth{2} Ch{3}".FormatStr(img.Value.Width, img.Value.Height, img.Value.Depth, img.Value.NChannels);
                    }
                }
                //画像を出力
                ini.SetValue(img.Key, str);
            }
            ini.Section = "Object";
            foreach (var obj in Objects)
            {
                // Nested IAResult objects are left out of this section and written as their own
                // sections at the end.
                var objRes = obj.Value as IAResult;
                if (objRes == null)
                {
                    string str = "";
                    if (obj.Value != null)
                    {
                        str = obj.Value.ToString();
                    }
                    //オブジェクトを出力
                    ini.SetValue(obj.Key, str);
                }
            }
            ini.Section = "Time";
            // The total span is written first, then per task its begin and end times from
            // ToHHMMSSFFF and its span in seconds.
            ini.SetValue("All", "{0:0.000}sec".FormatStr(this.Span.TotalSeconds));
            foreach (var i in this)
            {
                ini.SetValue(i.Key,
                    "{0}-{1} {2:0.000}sec".FormatStr(
                        i.Value.BeginDate.ToHHMMSSFFF(false),
                        i.Value.EndDate.ToHHMMSSFFF(false),
                        i.Value.Span.TotalSeconds
                    )
                );
            }
            ini.Section = "DisposeTime";
            foreach (var i in this)
            {
                ini.SetValue(i.Key,
                        i.Value.DisposeDate.ToHHMMSSFFF(false)
                );
            }
            ini.Section = "TaskOrder";
            // Each group is written under its list index with comma-joined task keys, e.g. key '0'
            // with value 'A,B'.
            foreach (var i in TaskOrders.Indexes())
            {
                ini.SetValue(i.ToString(), TaskOrders[i].JoinStr(","));
            }

            ini.Section = "FailedKeys";
            // Count is written alongside the failed keys, which are numbered from 0.
            ini.SetValue("Count", FailedKeys.Count);
            foreach (var i in FailedKeys.Indexes())
            {
                ini.SetValue(i.ToString(), FailedKeys[i]);
            }



            //親子関係は、再帰的に出力する
            foreach (var i in Objects)
            {
                // Section is set to the object's flattened key before DoChild runs the nested
                // writer. Nested results write their own nested results the same way, to any
                // depth.
                var subResult = i.Value as IAResult;
                if (subResult != null)
                {
                    ini.Section = i.Key;
                    ini.DoChild("", () => subResult.WriteIniFile(ini));
                }
            }

            // Always true; failures surface as exceptions, which the path overload catches.
            return true;
        }

        public int GetTaskIndex(string key)
        {
            IAResultKey resultKey = new IAResultKey(key);
            // Position of the task in the dictionary's enumeration, or -1 when absent; only the
            // task part of the key is used.
            return this.ToList().FindIndex(x => x.Key == resultKey.TaskKey);
        }
    }
}
