using Ralvero.Common.Data;
using GalleVio.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

using Ralvero.Common;

using Ralvero.VALVARIO.KMLib;
using static Ralvero.VALVARIO.KMLib.App;
using Ralvero.VALVARIO.KMLib.Enums;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.NcLib
{
    /// <summary>
    /// NCﾛｸﾞ1行ﾃﾞｰﾀ
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(Ralvero.Common.UI.CommentPropertyConverter))]
    public class NcCsvRecord : INameAndValuesGetMethod
    {
        /// <summary>
        /// ﾃﾞｰﾀ収集ﾕｰｻﾞｰ
        /// </summary>
        public Ralvero.VALVARIO.KMLib.OperationType OpType { get; set; } = Ralvero.VALVARIO.KMLib.OperationType.NONE;

        /// <summary>
        /// ﾃﾞｰﾀﾀｸﾞ用よみこみ文字種
        /// </summary>
        public string DataTag { get; set; } = "";

        /// <summary>
        /// ﾒｲﾝﾌﾟﾛｸﾞﾗﾑ名称
        /// </summary>
        public string MainProgramName { get; set; } = "";

        /// <summary>
        /// 現在ﾌﾟﾚｰﾄ・ﾌﾟﾛｸﾞﾗﾑ名称
        /// </summary>
        public string CurrentProgramName { get; set; } = "";

        /// <summary>
        /// 品番
        /// </summary>
        public string PartsNum { get; set; } = "";

        /// <summary>
        /// 品番
        /// </summary>
        public string PartsName { get; set; } = "";

        /// <summary>
        /// 工程番号
        /// </summary>
        public string ProcessName { get; set; } = "";

        /// <summary>
        /// 工程番号サブ
        /// </summary>
        public string SubProcessName { get; set; } = "";

        /// <summary>
        /// 作業番号
        /// </summary>
        public string WorkId { get; set; } = "";

        /// <summary>
        /// 個人番号
        /// </summary>
        public string PersonId { get; set; } = "";

        /// <summary>
        /// 返答日時
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// 取込日時
        /// </summary>
        public DateTime ReadDate { get; set; }

        /// <summary>
        /// ｱﾗｰﾑ番号。存在しない場合は空。
        /// </summary>
        public List<int> AlarmNos { get; set; } = new List<int>();

        /// <summary>
        /// ｱﾗｰﾑになっているか
        /// </summary>
        public bool IsAlarm { get { return AlarmNos.Any(); } }

        /// <summary>
        /// ｱﾗｰﾑ内容
        /// </summary>
        public List<string> AlarmMsgs { get; set; } = new List<string>();

        /// <summary>
        /// 開始ﾃﾞｰﾀ
        /// </summary>
        public bool IsBegin { get; set; }

        /// <summary>
        /// 終了区分
        /// </summary>
        public int EndFlag { get; set; }

        /// <summary>
        /// 最後のﾃﾞｰﾀ
        /// </summary>
        public bool IsEnd { get; set; }

        /// <summary>
        /// ﾌﾞﾛｯｸ番号
        /// </summary>
        public int BlockNo { get; set; }

        /// <summary>
        /// 寸法ﾃﾞｰﾀ
        /// </summary>
        public FixedDictionary<int, double> DataNs { get; set; } = new OneBasedList<double>(CutResultTrendTypeMixIn.DataNCount.Times(() => 0.0)).AsFixed(); //D0はない。値０はダミー的に使用するだけ。

        /// <summary>
        /// 名称と値を返す
        /// </summary>
        public KeyValueList<string, string> GetNameAndValues()
        {
            var list = new KeyValueList<string, string>();
            // Property entries come first, and the Data columns are appended after them.
            list.AddRange(this.GetDumpKeyValueList());

            // Only the first ten entries are listed, whatever DataNCount is. Keys start at 1, so
            // the columns read "Data1" and upward. Values use the default double to string
            // conversion, which depends on the current culture: value 1.5 at key 3 gives ("Data3",
            // "1.5"), or "1,5" under a comma-decimal culture.
            foreach (var net in this.DataNs.Take(10)) list.Add("Data" + net.Key, net.Value + "");
            return list;
        }
    }
}
