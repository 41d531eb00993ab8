/*
 * Models one edge-device row for a management grid: each public property carries a
 * GridDisplayAttribute with a header resource number or literal text, a column order, a visibility
 * flag and sometimes a number format, and raw values sit beside read-only display properties
 * derived from them. Static reflection gathers the visible properties, ordered by ColumnOrder, and
 * that list drives the grid headers, the Excel headers and values, and the index mapping for
 * parsing a copied row. ConvertFromRow reverses the display formatting. Header and flag text come
 * from the "EdgeDeviceMngColumn" resource section, which the static header list reads during type
 * initialization.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Columns;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.Enums;
using GalleVio.SqlServerModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Ralvero.VALVARIO.KMLib.ManageEdgeDevices
{
    /// <summary>
    /// Raw values have defaults that the display properties show as empty: dates before
    /// ValidDateTime, -1 for the CPU and memory max/avg pairs, zero or less for NetworkUsageByte,
    /// under 1 for ImageCount, and false for DeviceDisused. Changing a default, a ColumnOrder or
    /// IsDisplay changes both what the grid shows and how pasted rows line up in ConvertFromRow.
    /// </summary>
    public class EdgeDeviceMngColumn
    {
        /// <summary>
        /// Marked visible, but MaintenanceOnlyClmNames removes it from AllDisplayProperties, the
        /// headers, the Excel output and the paste mapping.
        /// </summary>
        [GridDisplayAttribute(Resource = 47, ColumnOrder = 1, IsDisplay = true)]
        public bool IsSelected { get; set; } = false;

        /// <summary>
        /// ID
        /// </summary>
        [GridDisplayAttribute(Resource = "", ColumnOrder = 1, IsDisplay = false)]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// 稼働PC名
        /// </summary>
        [GridDisplayAttribute(Resource = 1, ColumnOrder = 1, IsDisplay = true)]
        public string RunningPcName { get; set; } = "";

        /// <summary>
        /// PCメーカー
        /// </summary>
        [GridDisplayAttribute(Resource = 2, ColumnOrder = 2, IsDisplay = true)]
        public string PcManufacture { get; set; } = "";

        /// <summary>
        /// PCモデル
        /// </summary>
        [GridDisplayAttribute(Resource = 3, ColumnOrder = 3, IsDisplay = true)]
        public string PcModel { get; set; } = "";

        /// <summary>
        /// PC SKU番号
        /// </summary>
        [GridDisplayAttribute(Resource = 4, ColumnOrder = 4, IsDisplay = true)]
        public string PcSkuNumber { get; set; } = "";

        /// <summary>
        /// 資産番号
        /// </summary>
        [GridDisplayAttribute(Resource = 5, ColumnOrder = 5, IsDisplay = true)]
        public string AssetNumber { get; set; } = "";

        // No25.0.6-1
        /// <summary>
        /// Azure側は0:稼働、1:廃棄　KMLib側は false:稼働、true:廃棄
        /// </summary>
        [GridDisplayAttribute(Resource = 6, ColumnOrder = 6, IsDisplay = true, IsCenter = true)]
        public string DeviceDisusedStr => DeviceDisused == false ? "" : ResStr(7);

        /// <summary>
        /// IPC200の廃盤通知 No.012 Azure側は0:稼働、1:廃棄　KMLib側は false:稼働、true:廃棄
        /// </summary>
        [GridDisplayAttribute(Resource = 8, ColumnOrder = 6, IsDisplay = false)]
        public bool DeviceDisused { get; set; } = false;

        /// <summary>
        /// 初回アクセス日
        /// </summary>
        [GridDisplayAttribute(Resource = 9, ColumnOrder = 7, IsDisplay = true)]
        public string FirstAccessDateStr
        {
            get
            {
                // Uses the clock time in the value's own offset, with no UTC conversion, so the
                // text matches the stored local time.
                DateTime dt = FirstAccessDate.DateTime;
                // Anything earlier than 2001-01-01, including an unset default DateTimeOffset,
                // shows empty. For example, 2000-12-31 23:59 gives "", while 2001-01-01 00:00 is
                // not less than the cutoff and is formatted.
                return dt < ValidDateTime ? "" : dt.ToYYYYMMDD_HHMMSS();
            }
        }

        /// <summary>
        /// 初回アクセス日
        /// </summary>
        [GridDisplayAttribute(Resource = 10, ColumnOrder = 7, IsDisplay = false)]
        public DateTimeOffset FirstAccessDate { get; set; }

        // No25.0.6-1
        /// <summary>
        /// 稼働状態書き込み時刻
        /// </summary>
        [GridDisplayAttribute(Resource = 11, ColumnOrder = 8, IsDisplay = true)]
        public string OperationWriteTimeStr
        {
            get
            {
                string st = OperationWriteTime;
                string ret = "";

                // The raw value is text, so it is parsed with the current culture first. Empty or
                // unparseable text leaves the result empty instead of throwing.
                if (DateTime.TryParse(st, out DateTime dt))
                {
                    // A parsed value that IsDefault flags is also shown empty. Otherwise the value
                    // is reformatted, so "2021-3-5 7:08" and "2021/03/05 07:08:00" display
                    // identically.
                    ret = dt.IsDefault() ? "" : dt.ToYYYYMMDD_HHMMSS();
                }
                return ret;
            }
        }

        /// <summary>
        /// 稼働状態書き込み時刻
        /// </summary>
        [GridDisplayAttribute(Resource = 12, ColumnOrder = 8, IsDisplay = false)]
        public string OperationWriteTime { get; set; } = "";

        /// <summary>
        /// 稼働状態書き込み時刻
        /// </summary>
        [GridDisplayAttribute(Resource = "", ColumnOrder = 8, IsDisplay = false)]
        public string OperationWriteUtcTime { get; set; } = "";

        /// <summary>
        /// PC撤去日
        /// </summary>
        [GridDisplayAttribute(Resource = 13, ColumnOrder = 9, IsDisplay = true)]
        public string PcRemovalDateUTC
        {
            get
            {
                // Converts to UTC first, unlike FirstAccessDateStr. A removal date stored as
                // 2020-05-01 09:00 +09:00 therefore shows the clock time 2020-05-01 00:00.
                var dto = PcRemovalDate.ToUniversalTime();
                DateTime dt = dto.DateTime;

                // The same 2001-01-01 cutoff is applied after the UTC conversion, so an unset
                // PcRemovalDate (offset zero) displays empty.
                return dt < ValidDateTime ? "" : dt.ToYYYYMMDD_HHMMSS();
            }
        }

        /// <summary>
        /// Holds the raw removal date. ConvertFromRow stores pasted text here with offset zero, so
        /// the displayed clock time round-trips unchanged.
        /// </summary>
        [GridDisplayAttribute(Resource = 14, ColumnOrder = 9, IsDisplay = false)]
        public DateTimeOffset PcRemovalDate { get; set; }

        /// <summary>
        /// 設置部署
        /// </summary>
        [GridDisplayAttribute(Resource = 15, ColumnOrder = 10, IsDisplay = true)]
        public string DeviceDepartment { get; set; } = "";

        /// <summary>
        /// 貸出先
        /// </summary>
        [GridDisplayAttribute(Resource = 16, ColumnOrder = 11, IsDisplay = true)]
        public string DeviceLoaner { get; set; } = "";

        /// <summary>
        /// メモ
        /// </summary>
        [GridDisplayAttribute(Resource = 17, ColumnOrder = 12, IsDisplay = true)]
        public string Memo { get; set; } = "";

        /// <summary>
        ///機器製造番号
        /// </summary>
        [GridDisplayAttribute(Resource = 18, ColumnOrder = 13, IsDisplay = true)]
        public string DeviceSerialNo { get; set; } = "";

        /// <summary>
        /// 導入日時
        /// </summary>
        [GridDisplayAttribute(Resource = 19, ColumnOrder = 14, IsDisplay = true)]
        public string IntroductionDateStr
        {
            get
            {
                DateTime dt = IntroductionDate.DateTime;
                // Shows the date only, with the same cutoff. Pasting this text back gives midnight
                // of that day, so the time of day does not survive a copy and paste.
                return dt < ValidDateTime ? "" : dt.ToYYYYMMDD();
            }
        }

        /// <summary>
        /// 導入日時
        /// </summary>
        [GridDisplayAttribute(Resource = 20, ColumnOrder = 14, IsDisplay = false)]
        public DateTimeOffset IntroductionDate { get; set; }

        /// <summary>
        /// 購入管理者
        /// </summary>
        [GridDisplayAttribute(Resource = 21, ColumnOrder = 15, IsDisplay = true)]
        public string PurchasingManager { get; set; } = "";

        /// <summary>
        /// SELSAREN-WARE9 No.5103 No.39 本体使用時間
        /// </summary>
        [GridDisplayAttribute(Resource = 22, ColumnOrder = 15, IsDisplay = true, Format = "0.0")]
        public double LoggerOperatingHours { get; set; }

        /// <summary>
        /// SELSAREN-WARE9 No.5103 No.40 SELSAREN-WAREデバイス使用時間
        /// </summary>
        [GridDisplayAttribute(Resource = "", ColumnOrder = 15, IsDisplay = false)]
        public double TotalDeviceUsageTime { get; set; }

        /// <summary>
        /// SELSAREN-WARE9 No.5103 No.40 SELSAREN-WAREデバイス使用時間
        /// </summary>
        [GridDisplayAttribute(Resource = 44, ColumnOrder = 15, IsDisplay = true, Format = "#0.0#;-;-")]
        [DgvDbValueType]
        public double TotalDeviceUsageTimeStr => TotalDeviceUsageTime;

        /// <summary>
        /// HDD状態
        /// </summary>
        [GridDisplayAttribute(Resource = 49, ColumnOrder = 15, IsDisplay = true)]
        public string PcStorageHealthStatus { get; set; } = "";

        /// <summary>
        /// OSインストール日
        /// </summary>
        [GridDisplayAttribute(Resource = 45, ColumnOrder = 15, IsDisplay = true)]
        public string OsInstallDateStr
        {
            get
            {
                // Converted to UTC before the cutoff check, so the shown day can differ from the
                // stored local day. For example, 2019-04-02 03:00 +09:00 becomes 2019-04-01 18:00
                // UTC and shows 2019-04-01.
                var dto = OsInstallDate.ToUniversalTime();
                DateTime dt = dto.DateTime;
                return dt < ValidDateTime ? "" : dt.ToYYYYMMDD();
            }
        }
        /// <summary>
        /// Defaults to ValidDateTime. As a DateTime of unspecified kind, it becomes a
        /// DateTimeOffset at the machine's local offset through the implicit conversion.
        /// </summary>
        [GridDisplayAttribute(Resource = "", ColumnOrder = 15, IsDisplay = false)]
        public DateTimeOffset OsInstallDate { get; set; } = ValidDateTime;

        /// <summary>
        /// 電話番号 No.5103 No.42 ログインユーザ電話番号
        /// </summary>
        [GridDisplayAttribute(Resource = 23, ColumnOrder = 16, IsDisplay = true)]
        public string PhoneNumber { get; set; } = "";

        /// <summary>
        /// ネットワーク転送容量(バイト) 
        /// No48.5 現行運用ではネットワーク転送容量(KB)単位で収集しているので。バイト単位で処理する
        /// </summary>
        [GridDisplayAttribute(Resource = "", ColumnOrder = 32, IsDisplay = false)]
        public long NetworkUsageByte { get; set; } = 0;

        /// <summary>
        /// Counts of zero or less become -1, which the format's blank negative section hides.
        /// Positive counts are divided by 1000, so 1,234,567 bytes becomes 1234.567 and displays as
        /// "1,235" under "#,0".
        /// </summary>
        [GridDisplayAttribute(Resource = 48, ColumnOrder = 16, IsDisplay = true, Format = "#,0; ; ")]
        public double NetworkUsageByteStr =>
            NetworkUsageByte <= 0 ? -1 : NetworkUsageByte / 1000.0;

        /// <summary>
        /// 車台番号(AMR) 
        /// 拠点コード(ASM)
        /// 機械No.(AFD)
        /// に該当する項目を出力する
        /// </summary>
        [GridDisplayAttribute(Resource = 24, ColumnOrder = 17, IsDisplay = true)]
        public string McId { get; set; } = "";

        /// <summary>
        /// 国
        /// </summary>
        [GridDisplayAttribute(Resource = 25, ColumnOrder = 18, IsDisplay = true)]
        public string Country { get; set; } = "";

        /// <summary>
        /// 会社
        /// </summary>
        [GridDisplayAttribute(Resource = 26, ColumnOrder = 19, IsDisplay = true)]
        public string Company { get; set; } = "";

        /// <summary>
        /// 工場
        /// </summary>
        [GridDisplayAttribute(Resource = 27, ColumnOrder = 20, IsDisplay = true)]
        public string Factory { get; set; } = "";

        /// <summary>
        /// 建屋
        /// </summary>
        [GridDisplayAttribute(Resource = 28, ColumnOrder = 21, IsDisplay = true)]
        public string Building { get; set; } = "";

        /// <summary>
        /// ライン名称
        /// </summary>
        [GridDisplayAttribute(Resource = 29, ColumnOrder = 22, IsDisplay = true)]
        public string LineName { get; set; } = "";

        /// <summary>
        /// 名称 (機械名称)
        /// </summary>
        [GridDisplayAttribute(Resource = 30, ColumnOrder = 24, IsDisplay = true)]
        public string Name { get; set; } = "";

        /// <summary>
        /// 備考
        /// </summary>
        [GridDisplayAttribute(Resource = 31, ColumnOrder = 25, IsDisplay = true)]
        public string Remarks { get; set; } = "";

        /// <summary>
        /// 外部制御装置名称
        /// </summary>
        [GridDisplayAttribute(Resource = 33, ColumnOrder = 26, IsDisplay = false)]
        public string ControllerGuiName { get; set; } = "";

        /// <summary>
        /// 外部制御装置コード
        /// </summary>
        [GridDisplayAttribute(Resource = 34, ColumnOrder = 26, IsDisplay = false)]
        public string ControllerGuiCode { get; set; } = "";

        /// <summary>
        /// SELSAREN5100 No.59 (01)保守用リモート接続情報①(保守用vpn情報) GUIの名称＋ "-" + 制御機メーカー名
        /// PhoneHomeでのGUIコード、GUI名称が得られないので「ユーザーID-制御機械メーカー名」 での表記」
        /// </summary>
        [IgnoreDataMember, NonDb]
        [GridDisplayAttribute(Resource = 32, ColumnOrder = 26, IsDisplay = true)]
        public string ControllerNameWithGui
        {
            // This value is computed only: IgnoreDataMember keeps it out of data-contract
            // serialization, and ConvertFromRow splits its text back into ControllerGuiName and
            // MachineMaker. For example, GUI name "ABC" with a non-other code and maker "XYZ"
            // gives "ABC-XYZ".
            get
            {
                // その他の制御機ならメーカー名のみ表示する
                if (ControllerGuiCode == NcCategorizationInfo.OtherControllerGuiCode)
                    return MachineMaker;

                // GUI名称が設定されていなければメーカー名のみしかだせない
                if (ControllerGuiCode.IsNullOrEmpty() || ControllerGuiName.IsNullOrEmpty())
                {
                    // The prefix needs both a code and a name. A name without a code still gives
                    // only the maker.
                    return MachineMaker;
                }
                // "-" 付きで GUI名称＋ "-" + 制御機メーカー名を返す
                return $"{ControllerGuiName}-{MachineMaker}";
            }
        }

        /// <summary>
        /// 制御機メーカー名
        /// </summary>
        [GridDisplayAttribute(Resource = 35, ColumnOrder = 26, IsDisplay = false)]
        public string MachineMaker { get; set; } = "";

        /// <summary>
        /// 機械の詳細型式
        /// </summary>
        [GridDisplayAttribute(Resource = 36, ColumnOrder = 27, IsDisplay = true)]
        public string McType { get; set; } = "";

        /// <summary>
        /// NC5-No.60 機械タイプ識別ID
        /// </summary>
        [GridDisplayAttribute(Resource = 37, ColumnOrder = 27, IsDisplay = false)]
        public int? McTypeId { get; set; } = 0;

        /// <summary>
        /// フォーカスタイプ
        /// </summary>
        [GridDisplayAttribute(Resource = 38, ColumnOrder = 28, IsDisplay = true)]
        public string FocusType { get; set; } = "";

        /// <summary>
        /// NC本体のMCアドレス情報
        /// </summary>
        [GridDisplayAttribute(Resource = 39, ColumnOrder = 29, IsDisplay = true)]
        public string NcMacAddress { get; set; } = "";

        /// <summary>
        /// 目標稼働率
        /// </summary>
        [GridDisplayAttribute(Resource = 40, ColumnOrder = 30, IsDisplay = true, Format = "0.0")]
        public double TargetOperationRate { get; set; }

        /// <summary>
        /// SubVer
        /// </summary>
        [GridDisplayAttribute(Resource = 41, ColumnOrder = 31, IsDisplay = true)]
        public string SubVer { get; set; } = "";

        /// <summary>
        ///　※　回線区分
        /// WIFI
        /// 有線
        /// 携帯（LTE）
        /// 携帯（3G）
        /// 携帯（Air）
        /// 携帯（PHS）
        /// SAKURAvpn経由
        /// その他
        /// </summary>
        [GridDisplayAttribute(Resource = 42, ColumnOrder = 32, IsDisplay = true)]
        public string CommType { get; set; } = "";

        /// <summary>
        /// ログインユーザー名
        /// </summary>
        [GridDisplayAttribute(Resource = 43, ColumnOrder = 32, IsDisplay = false)]
        public string LastUserName { get; set; } = "";

        /// <summary>
        /// ※　アクセス可能ユーザー名 AZUREだとSQLリスト型のデータを取得できないのでカンマで区切って１カラムにして送信します
        /// </summary>
        [GridDisplayAttribute(Resource = 46, ColumnOrder = 33, IsDisplay = true)]
        public string AccessibleUsersStr => AccessibleUsers?.JoinStr(" , ") ?? "";

        /// <summary>
        /// アクセス可能ユーザー名
        /// </summary>
        [GridDisplayAttribute(Resource = "", ColumnOrder = 33, IsDisplay = false)]
        public List<string> AccessibleUsers { get; set; } = new List<string>();

        /// <summary>
        /// コピー機能にのみ必要な情報のため画面表示は行わない
        /// </summary>
        [GridDisplayAttribute(Resource = 55, ColumnOrder = 33, IsDisplay = false)]
        public int Uwf_Enabled { get; set; } = -1;

        /// <summary>
        /// コピー機能にのみ必要な情報のため画面表示は行わない → No48.一覧機能拡張-2に追加されたため、一覧画面に表示する必要がある
        /// </summary>
        [GridDisplayAttribute(Resource = 56, ColumnOrder = 33, IsDisplay = true)]
        public string Uwf_Enabled_Str => MachineInfoKey.ToUwf_String(Uwf_Enabled);

        /// <summary>
        /// バージョン情報(NC本体へのインストール は Efour のみ)
        /// </summary>
        [GridDisplayAttribute(Resource = 50, ColumnOrder = 33, IsDisplay = true)]
        public string LoggerVersion { get; set; } = "";

        /// <summary>
        /// バージョン情報(OS) NC本体へのインストール は Efour のみ
        /// </summary>
        [GridDisplayAttribute(Resource = 51, ColumnOrder = 33, IsDisplay = true)]
        public string PcOsVersion { get; set; } = "";

        /// <summary>
        /// サーバー接続区分
        /// </summary>
        [GridDisplayAttribute(Resource = "", ColumnOrder = 33, IsDisplay = false)]
        public ServerConnectionType ServerConnectionType { get; set; }

        /// <summary>
        /// サーバー接続区分
        /// </summary>
        [GridDisplayAttribute(Resource = 52, ColumnOrder = 33, IsDisplay = true)]
        public string ServerConnectionTypeStr => ServerConnectionType.Name();

        /// <summary>
        /// TIR_FUSION(安全制御)画像数
        /// </summary>
        [GridDisplayAttribute(Resource = "", ColumnOrder = 33, IsDisplay = false)]
        public int ImageCount { get; set; } = 0;

        /// <summary>
        /// TIR_FUSION(安全制御)画像数
        /// </summary>
        [GridDisplayAttribute(Resource = 53, ColumnOrder = 33, IsDisplay = true)]
        public string ImageCountStr => ImageCount < 1 ? "" :
            ResStr(54).FormatStr(ImageCount); // 枚数 ;

        /// <summary>
        /// データ取得成功率(%)
        /// </summary>
        [GridDisplayAttribute(IsDetail = true, Resource = 57, ColumnOrder = 34, IsDisplay = true, IsSortEnable = true, Format = "0.00; ;0.00;")]
        public double DataGetSuccessPercent { get; set; } = -1;

        /// <summary>
        /// CPU使用率
        /// </summary>
        [GridDisplayAttribute(IsDetail = true, Resource = 58, ColumnOrder = 35, IsDisplay = true, IsSortEnable = false)]
        public string CpuUsageStr => GetUsageStr(CpuUsageMax, CpuUsageAvg);

        /// <summary>
        /// CPU使用率
        /// </summary>
        [GridDisplayAttribute(IsDetail = true, Resource = "", ColumnOrder = 34, IsDisplay = false, IsSortEnable = true, Format = "0.00; ;0.00;")]
        public double CpuUsageMax { get; set; } = -1;
        /// <summary>
        /// CPU使用率
        /// </summary>
        [GridDisplayAttribute(IsDetail = true, Resource = "", ColumnOrder = 34, IsDisplay = false, IsSortEnable = true, Format = "0.00; ;0.00;")]
        public double CpuUsageAvg { get; set; } = -1;

        /// <summary>
        /// CPU使用率において80%以上使用している割合（＝動作継続するのが危ぶまれるような動作になっている割合）
        ///  値が10.0という場合、運転状態の時間全体に対してCPUの挙動が80%超時になる割合が1割という意味。
        /// </summary>
        [GridDisplayAttribute(IsDetail = true, Resource = 59, ColumnOrder = 36, IsDisplay = true, IsSortEnable = true, Format = "0.00; ;0.00;")]
        public double CpuUsageOverRatioInProcess { get; set; }

        /// <summary>
        /// メモリー空き割合
        /// </summary>
        [GridDisplayAttribute(IsDetail = true, Resource = 60, ColumnOrder = 37, IsDisplay = true, IsSortEnable = false)]
        public string MemoryUsageStr => GetUsageStr(MemoryUsageMax, MemoryUsageAvg);

        /// <summary>
        /// メモリー空き割合
        /// </summary>
        [GridDisplayAttribute(IsDetail = true, Resource = "", ColumnOrder = 36, IsDisplay = false, IsSortEnable = true, Format = "0.00; ;0.00;")]
        public double MemoryUsageMax { get; set; } = -1;

        /// <summary>
        /// メモリー空き割合
        /// </summary>
        [GridDisplayAttribute(IsDetail = true, Resource = "", ColumnOrder = 36, IsDisplay = false, IsSortEnable = true, Format = "0.00; ;0.00;")]
        public double MemoryUsageAvg { get; set; } = -1;

        /// <summary>
        /// メモリー使用率において80%以上使用している割合（＝動作継続するのが危ぶまれるような動作になっている割合）
        ///  値が10.0という場合、運転状態の時間全体に対してメモリー使用率の挙動が80%超時になる割合が1割という意味。
        /// </summary>
        [GridDisplayAttribute(IsDetail = true, Resource = 61, ColumnOrder = 38, IsDisplay = true, IsSortEnable = true, Format = "0.00; ;0.00;")]
        public double MemoryUsageOverRatioInProcess { get; set; }

        public EdgeDeviceMngColumn()
        {
        }
        /// <summary>
        /// Combines max and average into "max , avg" with two decimals, so 85.5 and 40 give "85.50
        /// , 40.00". The cell is blank only when both values are negative. If just one is at -1, it
        /// still prints, as in "-1.00 , 40.00".
        /// </summary>
        private static string GetUsageStr(double max, double avg)
        {
            if (max < 0 && avg < 0)
                return "";
            return max.ToString("0.00") + " , " + avg.ToString("0.00");
        }
        /// <summary>
        /// 画面に表示しない項目を定義
        /// </summary>
        public static List<string> MaintenanceOnlyClmNames => new List<string>
        {
            nameof(IsSelected),
            nameof(AccessibleUsersStr),
            nameof(AccessibleUsers),
        };

        /// <summary>
        /// Excel出力に含めない項目を定義
        /// </summary>
        public static List<string> NonOutputExcelClmNames => new List<string>
        {
            nameof(AccessibleUsersStr),
            nameof(IsSelected),
        };

        /// <summary>
        /// 画面表示をする項目を取得する
        /// </summary>
        private static List<PropertyInfo> GetAllDisplayPropertyNames()
        {
            // Keeps properties whose GridDisplayAttributeBase has IsDisplay set and whose name is
            // not maintenance-only, then sorts them by ColumnOrder. OrderBy is stable, but
            // GetProperties promises no order, so the columns sharing ColumnOrder 15 or 33 follow
            // whatever order reflection returns. Static properties have no grid attribute and drop
            // out at the null check.
            return typeof(EdgeDeviceMngColumn).GetProperties()
                                  .Select(p => (p, GetAttribute<GridDisplayAttributeBase>(p)))
                                  .Where(x => x.Item2 != null && x.Item2.IsDisplay && MaintenanceOnlyClmNames.Contains(x.p.Name).Not())
                                  .OrderBy(x => x.Item2.ColumnOrder)
                                  .Select(x => x.p)
                                  .ToList();
        }

        /// <summary>
        /// Built once at type initialization. ConvertFromRow indexes pasted values by position in
        /// this list, so the copied values must come in exactly this order.
        /// </summary>
        public static List<PropertyInfo> AllDisplayProperties { get; } = GetAllDisplayPropertyNames();

        /// <summary>
        /// Azure側に保存するための数値・順位をもつもの
        /// </summary>
        public static List<PropertyInfo> GetAllValuePropertyNames()
        {
            // Returns only properties tagged DgvDbValueType. In this class that is
            // TotalDeviceUsageTimeStr, which exposes the raw double rather than text.
            return typeof(EdgeDeviceMngColumn).GetProperties()
                                 .Select(p => (p, GetAttribute<DgvDbValueTypeAttribute>(p)))
                                 .Where(x => x.Item2 != null)
                                 .Select(x => x.p)
                                 .ToList();
        }

        /// <summary>
        /// ヘッダー文字列をリソース読み込みした配列で返す
        /// </summary>
        public static List<(string StrJP, string StrEN)> GetAllDisplayHeaders()
        {
            return GetAllDisplayPropertyNames()
                        .Select(GetAttribute<GridDisplayAttributeBase>)
                        .Select(a =>
                        {
                            var r = a.Resource;
                            // An integer Resource is looked up in both JP and EN, while a string
                            // Resource is used as-is for both. Every visible property here has an
                            // integer Resource, so resource lookups produce all the headers.
                            return r is int i ? ResStrJpAndEn(i) : (r.ToString(), r.ToString());
                        })
                         .ToList();
        }

        /// <summary>
        /// Cached at type initialization, which triggers the resource lookups. GetAllDisplayHeaders
        /// recomputes the list on every call.
        /// </summary>
        public static List<(string StrJP, string StrEN)> AllDisplayHeaders { get; } = GetAllDisplayHeaders();

        /// <summary>
        /// Excel出力用リソースから全てのヘッダー文字列を返す
        /// </summary>
        public static List<string> GetOutputHeaders()
        {
            // Builds headers in the current resource language from the same GetOutputPropertyNames
            // sequence that GetOutputValues walks, so Excel headers and values stay aligned
            // position by position.
            return GetOutputPropertyNames()
                     .Select(GetAttribute<GridDisplayAttributeBase>)
                     .Select(a =>
                     {
                         var r = a.Resource;
                         return r is int i ? ResStr(i) : r.ToString();
                     })
                     .ToList();
        }

        /// <summary>
        /// Excel出力用のすべての値を返す
        /// </summary>
        public List<DataGridValueInfo> GetOutputValues()
        {
            // Reads each output property's current value by reflection and pairs it with its
            // Format string. Computed display properties are evaluated at this moment, so they
            // reflect the raw values as they stand now.
            return GetOutputPropertyNames().Select(p => (p, GetAttribute<GridDisplayAttributeBase>(p)))
                        .ToList(x => new DataGridValueInfo(x.p.GetValue(this), x.Item2.Format));
        }

        /// <summary>
        /// Excel出力を行う項目を取得する
        /// </summary>
        private static IEnumerable<PropertyInfo> GetOutputPropertyNames()
        {
            // Applies NonOutputExcelClmNames on top of the display filter. The result is
            // recomputed on every call rather than cached.
            return GetAllDisplayPropertyNames().Where(x => NonOutputExcelClmNames.Contains(x.Name).Not());
        }

        /// <summary>
        /// 属性取得
        /// </summary>
        private static T GetAttribute<T>(MemberInfo member) where T : Attribute =>
            Attribute.GetCustomAttribute(member, typeof(T)) as T;

        /// <summary>
        /// クライアントからサーバー保存するデータはシリアライズ可能な基本型のみ。それ以外を外し、かつ型も変える
        /// </summary>
        public EdgeDeviceMngInfo ToMngInfo()
        {
            // Delegates the whole conversion to the Clone extension, which decides which members
            // carry over.
            var info = this.Clone<EdgeDeviceMngInfo>();
            return info;
        }

        /// <summary>
        /// ClipBoardコピー不可エリア
        /// コピー不可のため該当プロパティは空欄にする
        /// </summary>
        private static List<string> ConvertDisableProps =>
            new List<string>()
            {
                nameof(MemoryUsageStr),
                nameof(CpuUsageStr),
            };
        /// <summary>
        /// DataGridView から文字列としてコピーするタブ区切りの行IDataGridViewRowをEdgeDeviceMngColumnに変換する。
        /// </summary>
        public static (bool result, EdgeDeviceMngColumn col) ConvertFromRow(List<string> rowValues)
        {
            // 全項目を持っていないと正しくないのでエラー
            if (rowValues.Count < AllDisplayProperties.Count)
                return (false, null);

            // A fresh instance starts from the property defaults, so any column that is empty,
            // skipped or unmatched keeps its default. Id gets a new GUID because it is not a
            // displayed column.
            EdgeDeviceMngColumn c = new EdgeDeviceMngColumn();
            // i is both the position in AllDisplayProperties and the index into rowValues.
            // Trailing values beyond the display count are ignored.
            foreach (var (p, i) in AllDisplayProperties.AndIndex())
            {
                // MemoryUsageStr and CpuUsageStr are not read back, so the max and average fields
                // behind them keep -1 and their cells show blank.
                if (p.Name.EqualsAny(ConvertDisableProps.ToArray()).Not())
                {
                    switch (p.Name)
                    {
                        case nameof(FirstAccessDateStr):
                            // Every date column follows one rule: parsed text is stored, empty
                            // text leaves the default, and any other text rejects the whole row
                            // with (false, null). Parsing uses the current culture.
                            if (DateTime.TryParse(rowValues[i], out DateTime fd))
                                c.FirstAccessDate = fd;
                            else if (rowValues[i].IsNullOrEmpty().Not())
                                return (false, null);
                            break;
                        case "OperationWriteTimeStr":
                            // Stores the parsed time reformatted through ToYYYYMMDD_HHMMSS rather
                            // than the raw pasted text, giving OperationWriteTime the format its
                            // getter parses.
                            if (DateTime.TryParse(rowValues[i], out DateTime ws))
                                c.OperationWriteTime = ws.ToYYYYMMDD_HHMMSS();
                            else if (rowValues[i].IsNullOrEmpty().Not())
                                return (false, null);
                            break;
                        case nameof(PcRemovalDateUTC):
                            // Marking the parsed clock time as UTC gives the implicit
                            // DateTimeOffset an offset of zero, so PcRemovalDateUTC shows the
                            // pasted time unchanged. Without SpecifyKind, the local offset would
                            // be applied and the UTC display would shift.
                            if (DateTime.TryParse(rowValues[i], out DateTime pr))
                                c.PcRemovalDate = DateTime.SpecifyKind(pr, DateTimeKind.Utc);
                            else if (rowValues[i].IsNullOrEmpty().Not())
                                return (false, null);
                            break;
                        case nameof(DeviceDisusedStr):
                            // Compares the trimmed text with the same resource text that
                            // DeviceDisusedStr shows. Any other text, including empty, sets false.
                            c.DeviceDisused = rowValues[i].Trim() == ResStr(7);
                            break;
                        case nameof(IntroductionDateStr): // 一覧での表示順と、編集画面への配置順と、貼り付け時の順を合わせておく
                            // Parsed as local clock time. Because the display is date-only, the
                            // pasted value lands at midnight of that day.
                            if (DateTime.TryParse(rowValues[i], out DateTime id))
                                c.IntroductionDate = id;
                            else if (rowValues[i].IsNullOrEmpty().Not())
                                return (false, null);
                            break;
                        case nameof(TotalDeviceUsageTimeStr):
                            // 表示書式で0以下は "-" となるため、数値でなければ既定値のままとする
                            if (double.TryParse(rowValues[i], out double du))
                                c.TotalDeviceUsageTime = du;
                            break;
                        // These columns are set through reflection. For example, "12.5" sets 12.5,
                        // "" keeps 0, and "abc" rejects the row with (false, null).
                        case nameof(LoggerOperatingHours):
                        case nameof(TargetOperationRate):
                        case nameof(TotalDeviceUsageTime):
                            // 編集ダイアログによる読み込みではないため、提示されるすべての情報について編集できるように
                            if (double.TryParse(rowValues[i], out double lo))
                                p.SetValue(c, lo);
                            else if (rowValues[i].IsNullOrEmpty().Not())
                                return (false, null);
                            break;
                        case nameof(ControllerNameWithGui):
                            // [2017/11/30] 互換性としてControllerNameWithGuiにControllerNameがセットされるようにしておく
                            // この部分は前との互換性を保つためのものです
                            var v = rowValues[i].Split('-').ToList();
                            // A single part means no GUI name was shown, which mirrors the
                            // getter's maker-only output.
                            if (v.Count == 1)
                            {
                                c.MachineMaker = v[0];
                            }
                            else if (v.Count > 1)
                            {
                                // Only the first dash separates name from maker; the remaining
                                // parts are rejoined. So "GUI-AB-C" gives name "GUI" and maker
                                // "AB-C".
                                c.ControllerGuiName = v[0];
                                c.MachineMaker = v.Skip(1).JoinStr("-");
                            }
                            break;
                        default:
                            // 基本的には文字列は上書きする
                            if (p.CanWrite && p.PropertyType == typeof(string))
                                p.SetValue(c, rowValues[i]);
                            break;
                    }
                }
            }
            // Succeeds even if every column was empty. Only a short row, or unparseable date or
            // numeric text, returns false.
            return (true, c);
        }

        #region リソース文字列
        /// <summary>
        /// Sets the cutoff for every date display property: earlier values show empty.
        /// OsInstallDate also starts at this value. Its kind is unspecified, so conversions to
        /// DateTimeOffset treat it as local time.
        /// </summary>
        private static readonly DateTime ValidDateTime = new DateTime(2001, 1, 1); // 初期値をここにする

        /// <summary>
        /// リソース文字列を得る
        /// </summary>
        private static string ResStr(int no)
        {
            // Looks up the "EdgeDeviceMngColumn" section by resource number, without a language
            // argument, unlike ResStrJpAndEn.
            return App.ResStr.Get("EdgeDeviceMngColumn", no);
        }
        /// <summary>
        /// リソース文字列を得る(JP＋EN版)
        /// </summary>
        private static (string, string) ResStrJpAndEn(int no)
        {
            // Makes two lookups with explicit "JP" and "EN" arguments, so each header is available
            // in both languages at once.
            return (App.ResStr.Get("EdgeDeviceMngColumn", no, "JP"), App.ResStr.Get("EdgeDeviceMngColumn", no, "EN"));
        }
        #endregion リソース文字列
    }
}
