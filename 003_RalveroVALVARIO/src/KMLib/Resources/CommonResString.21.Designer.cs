namespace Ralvero.VALVARIO.KMLib.Resources {
    using System;
    
    
    internal partial class CommonResString {
        
        /// <summary>
        ///   Looks up a localized string similar to 連番.
        /// </summary>
        internal static string ToolsSortConditionForm_6_EN {
            get {
                return ResourceManager.GetString("ToolsSortConditionForm_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 連番.
        /// </summary>
        internal static string ToolsSortConditionForm_6_JP {
            get {
                return ResourceManager.GetString("ToolsSortConditionForm_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seq.
        /// </summary>
        internal static string ToolsSortConditionForm_7_EN {
            get {
                return ResourceManager.GetString("ToolsSortConditionForm_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seq.
        /// </summary>
        internal static string ToolsSortConditionForm_7_JP {
            get {
                return ResourceManager.GetString("ToolsSortConditionForm_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to error.
        /// </summary>
        internal static string ToolsUnitedSearchResultType_1_EN {
            get {
                return ResourceManager.GetString("ToolsUnitedSearchResultType_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to errorじゃ.
        /// </summary>
        internal static string ToolsUnitedSearchResultType_1_JP {
            get {
                return ResourceManager.GetString("ToolsUnitedSearchResultType_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string ToolsUnitedSearchResultType_2_EN {
            get {
                return ResourceManager.GetString("ToolsUnitedSearchResultType_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OKじゃ.
        /// </summary>
        internal static string ToolsUnitedSearchResultType_2_JP {
            get {
                return ResourceManager.GetString("ToolsUnitedSearchResultType_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        internal static string ToolUnitedSearchForm_1_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to コード.
        /// </summary>
        internal static string ToolUnitedSearchForm_1_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result type.
        /// </summary>
        internal static string ToolUnitedSearchForm_10_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 結果区分.
        /// </summary>
        internal static string ToolUnitedSearchForm_10_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result.
        /// </summary>
        internal static string ToolUnitedSearchForm_11_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_11_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 診断結果.
        /// </summary>
        internal static string ToolUnitedSearchForm_11_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_11_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model.
        /// </summary>
        internal static string ToolUnitedSearchForm_12_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_12_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 機種.
        /// </summary>
        internal static string ToolUnitedSearchForm_12_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_12_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial.
        /// </summary>
        internal static string ToolUnitedSearchForm_13_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_13_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 機番.
        /// </summary>
        internal static string ToolUnitedSearchForm_13_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_13_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dealer.
        /// </summary>
        internal static string ToolUnitedSearchForm_14_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_14_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代理店.
        /// </summary>
        internal static string ToolUnitedSearchForm_14_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_14_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer.
        /// </summary>
        internal static string ToolUnitedSearchForm_15_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_15_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to お客様.
        /// </summary>
        internal static string ToolUnitedSearchForm_15_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_15_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Working hour.
        /// </summary>
        internal static string ToolUnitedSearchForm_16_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_16_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 稼働時間.
        /// </summary>
        internal static string ToolUnitedSearchForm_16_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_16_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operating rate.
        /// </summary>
        internal static string ToolUnitedSearchForm_17_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_17_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 全運転率.
        /// </summary>
        internal static string ToolUnitedSearchForm_17_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_17_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X2 mode operating rate.
        /// </summary>
        internal static string ToolUnitedSearchForm_18_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_18_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X2モード比率.
        /// </summary>
        internal static string ToolUnitedSearchForm_18_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_18_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging date 1.
        /// </summary>
        internal static string ToolUnitedSearchForm_19_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_19_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ロギング日付１.
        /// </summary>
        internal static string ToolUnitedSearchForm_19_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_19_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID No.
        /// </summary>
        internal static string ToolUnitedSearchForm_2_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 測定番号.
        /// </summary>
        internal static string ToolUnitedSearchForm_2_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging date 2.
        /// </summary>
        internal static string ToolUnitedSearchForm_20_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_20_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ロギング日付２.
        /// </summary>
        internal static string ToolUnitedSearchForm_20_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_20_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operation time.
        /// </summary>
        internal static string ToolUnitedSearchForm_21_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_21_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 運転時間.
        /// </summary>
        internal static string ToolUnitedSearchForm_21_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_21_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-operating time.
        /// </summary>
        internal static string ToolUnitedSearchForm_22_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_22_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 非運転時間.
        /// </summary>
        internal static string ToolUnitedSearchForm_22_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_22_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order.
        /// </summary>
        internal static string ToolUnitedSearchForm_23_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_23_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to オーダー.
        /// </summary>
        internal static string ToolUnitedSearchForm_23_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_23_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shop code.
        /// </summary>
        internal static string ToolUnitedSearchForm_24_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_24_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to メインコード.
        /// </summary>
        internal static string ToolUnitedSearchForm_24_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_24_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Comnt.
        /// </summary>
        internal static string ToolUnitedSearchForm_25_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_25_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ドキュメントコメント.
        /// </summary>
        internal static string ToolUnitedSearchForm_25_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_25_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnosis time.
        /// </summary>
        internal static string ToolUnitedSearchForm_3_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 診断時間.
        /// </summary>
        internal static string ToolUnitedSearchForm_3_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to KDSS protocol.
        /// </summary>
        internal static string ToolUnitedSearchForm_4_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to KDSS方式.
        /// </summary>
        internal static string ToolUnitedSearchForm_4_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CPU version 1.
        /// </summary>
        internal static string ToolUnitedSearchForm_5_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CPUバージョン１.
        /// </summary>
        internal static string ToolUnitedSearchForm_5_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CPU version 2.
        /// </summary>
        internal static string ToolUnitedSearchForm_6_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CPUバージョン２.
        /// </summary>
        internal static string ToolUnitedSearchForm_6_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CPU version 3.
        /// </summary>
        internal static string ToolUnitedSearchForm_7_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CPUバージョン３.
        /// </summary>
        internal static string ToolUnitedSearchForm_7_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information file.
        /// </summary>
        internal static string ToolUnitedSearchForm_8_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to インフォメーションファイル.
        /// </summary>
        internal static string ToolUnitedSearchForm_8_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comnt.
        /// </summary>
        internal static string ToolUnitedSearchForm_9_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to コメント.
        /// </summary>
        internal static string ToolUnitedSearchForm_9_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchForm_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Starting whether.
        /// </summary>
        internal static string ToolUnitedSearchSeq_1_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchSeq_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 起動可否.
        /// </summary>
        internal static string ToolUnitedSearchSeq_1_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchSeq_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start count.
        /// </summary>
        internal static string ToolUnitedSearchSeq_2_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchSeq_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 起動回数.
        /// </summary>
        internal static string ToolUnitedSearchSeq_2_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchSeq_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check of logging unusual.
        /// </summary>
        internal static string ToolUnitedSearchSeq_3_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchSeq_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ロギング異常チェック.
        /// </summary>
        internal static string ToolUnitedSearchSeq_3_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchSeq_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data update.
        /// </summary>
        internal static string ToolUnitedSearchSeq_4_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchSeq_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to データ更新.
        /// </summary>
        internal static string ToolUnitedSearchSeq_4_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchSeq_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPS area logging.
        /// </summary>
        internal static string ToolUnitedSearchSeq_5_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchSeq_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPSエリアロギング.
        /// </summary>
        internal static string ToolUnitedSearchSeq_5_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchSeq_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnosis result.
        /// </summary>
        internal static string ToolUnitedSearchSeq_6_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchSeq_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 診断結果.
        /// </summary>
        internal static string ToolUnitedSearchSeq_6_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchSeq_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Info and CPU and Version.
        /// </summary>
        internal static string ToolUnitedSearchSeq_7_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchSeq_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Info&CPU&バージョン.
        /// </summary>
        internal static string ToolUnitedSearchSeq_7_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchSeq_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Port.
        /// </summary>
        internal static string ToolUnitedSearchSeq_8_EN {
            get {
                return ResourceManager.GetString("ToolUnitedSearchSeq_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ポート.
        /// </summary>
        internal static string ToolUnitedSearchSeq_8_JP {
            get {
                return ResourceManager.GetString("ToolUnitedSearchSeq_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation speed (rpm).
        /// </summary>
        internal static string TorqueRevGraph_1_EN {
            get {
                return ResourceManager.GetString("TorqueRevGraph_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to エンジン回転数(rpm).
        /// </summary>
        internal static string TorqueRevGraph_1_JP {
            get {
                return ResourceManager.GetString("TorqueRevGraph_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output Torque (%).
        /// </summary>
        internal static string TorqueRevGraph_2_EN {
            get {
                return ResourceManager.GetString("TorqueRevGraph_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 出力トルク(%).
        /// </summary>
        internal static string TorqueRevGraph_2_JP {
            get {
                return ResourceManager.GetString("TorqueRevGraph_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation speed (rpm).
        /// </summary>
        internal static string TorqueRevGraph_3_EN {
            get {
                return ResourceManager.GetString("TorqueRevGraph_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to エンジン回転数(rpm).
        /// </summary>
        internal static string TorqueRevGraph_3_JP {
            get {
                return ResourceManager.GetString("TorqueRevGraph_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output Torque (%).
        /// </summary>
        internal static string TorqueRevGraph_4_EN {
            get {
                return ResourceManager.GetString("TorqueRevGraph_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 出力トルク(%).
        /// </summary>
        internal static string TorqueRevGraph_4_JP {
            get {
                return ResourceManager.GetString("TorqueRevGraph_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnosis Seq.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_1_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 診断Seq.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_1_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In person(force halt 3).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_10_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 受感者(強弾3).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_10_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weak(both).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_11_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_11_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 弱(両方).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_11_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_11_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In person(force halt 4).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_12_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_12_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 受感者(強弾4).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_12_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_12_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weak(alternator FR).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_13_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_13_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 弱(オルタFR).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_13_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_13_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In person(force halt 5).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_14_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_14_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 受感者(強弾5).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_14_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_14_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weak(both).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_15_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_15_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 弱(両方).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_15_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_15_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In person(force halt 6).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_16_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_16_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 受感者(強弾6).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_16_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_16_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weak(alternator FR).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_17_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_17_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 弱(オルタFR).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_17_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_17_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In person(force halt 7).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_18_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_18_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 受感者(強弾7).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_18_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_18_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weak(both).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_19_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_19_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 弱(両方).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_19_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_19_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PC logging date.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_2_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCﾛｷﾞﾝｸﾞ日付.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_2_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In person(force halt 8).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_20_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_20_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 受感者(強弾8).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_20_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_20_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weak(alternator FR).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_21_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_21_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 弱(オルタFR).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_21_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_21_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In person(force halt 9).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_22_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_22_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 受感者(強弾9).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_22_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_22_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weak(both).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_23_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_23_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 弱(両方).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_23_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_23_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In person(force halt 10).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_24_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_24_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 受感者(強弾10).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_24_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_24_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weak(alternator FR).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_25_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_25_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 弱(オルタFR).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_25_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_25_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In person(force halt 11).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_26_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_26_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 受感者(強弾11).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_26_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_26_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weak(both).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_27_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_27_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 弱(両方).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_27_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_27_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnose time.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_28_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_28_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 診断時間.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_28_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_28_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCOFF code.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_29_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_29_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCOFFコード.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_29_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_29_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weak(alternator slave).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_3_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 弱(オルタ従感)　.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_3_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCOFF1.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_30_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_30_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCOFF1.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_30_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_30_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCOFF2.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_31_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_31_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCOFF2.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_31_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_31_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCOFF3.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_32_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_32_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCOFF3.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_32_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_32_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % of time in PCOFF mode.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_33_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_33_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCOFFモード滞留比率.
        /// </summary>
        internal static string UnusualPcOffHistoryForm_33_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_33_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In person(force halt 1).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_4_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 受感者(強弾1).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_4_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weak(alternator FL).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_5_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 弱(オルタFL).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_5_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In person(force halt 2).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_6_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 受感者(強弾2).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_6_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weak(haft, pressute sensor).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_7_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 弱(ハプ、圧センサー).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_7_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In person(force halt 3).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_8_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 受感者(強弾3).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_8_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weak(alternator amplifier).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_9_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 弱(オルタAMP).
        /// </summary>
        internal static string UnusualPcOffHistoryForm_9_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistoryForm_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnosis Seq.
        /// </summary>
        internal static string UnusualPcOffHistorySeq_1_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistorySeq_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 診断Seq.
        /// </summary>
        internal static string UnusualPcOffHistorySeq_1_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistorySeq_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PC OFF log datetime.
        /// </summary>
        internal static string UnusualPcOffHistorySeq_2_EN {
            get {
                return ResourceManager.GetString("UnusualPcOffHistorySeq_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PCOFFﾛｷﾞﾝｸﾞ日時.
        /// </summary>
        internal static string UnusualPcOffHistorySeq_2_JP {
            get {
                return ResourceManager.GetString("UnusualPcOffHistorySeq_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attention.
        /// </summary>
        internal static string UpdateInfoForm_1_EN {
            get {
                return ResourceManager.GetString("UpdateInfoForm_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 注意.
        /// </summary>
        internal static string UpdateInfoForm_1_JP {
            get {
                return ResourceManager.GetString("UpdateInfoForm_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ignore.
        /// </summary>
        internal static string UpdateInfoForm_2_EN {
            get {
                return ResourceManager.GetString("UpdateInfoForm_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 無視.
        /// </summary>
        internal static string UpdateInfoForm_2_JP {
            get {
                return ResourceManager.GetString("UpdateInfoForm_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string UpdateInfoForm_3_EN {
            get {
                return ResourceManager.GetString("UpdateInfoForm_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string UpdateInfoForm_3_JP {
            get {
                return ResourceManager.GetString("UpdateInfoForm_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following settings and codings will be overwritten..
        /// </summary>
        internal static string UpdateInfoForm_4_EN {
            get {
                return ResourceManager.GetString("UpdateInfoForm_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 以下の設定、符号化が上書きされます.
        /// </summary>
        internal static string UpdateInfoForm_4_JP {
            get {
                return ResourceManager.GetString("UpdateInfoForm_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It may be the file has become a format which does not correspond
        ///to coding tools.
        ///Would you like to perform the encoding update of Route.txt of the link destination?.
        /// </summary>
        internal static string UpdateInfoForm_5_EN {
            get {
                return ResourceManager.GetString("UpdateInfoForm_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 符号化ツールに対応していないフォーマットとなっている可能性があります。
        ///リンク先のRoute.txtの符号化アップデートを行いますか？.
        /// </summary>
        internal static string UpdateInfoForm_5_JP {
            get {
                return ResourceManager.GetString("UpdateInfoForm_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string UserInfoCtrl_1_EN {
            get {
                return ResourceManager.GetString("UserInfoCtrl_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 氏名.
        /// </summary>
        internal static string UserInfoCtrl_1_JP {
            get {
                return ResourceManager.GetString("UserInfoCtrl_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LV.
        /// </summary>
        internal static string UserInfoCtrl_2_EN {
            get {
                return ResourceManager.GetString("UserInfoCtrl_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LV.
        /// </summary>
        internal static string UserInfoCtrl_2_JP {
            get {
                return ResourceManager.GetString("UserInfoCtrl_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Belongs.
        /// </summary>
        internal static string UserInfoCtrl_3_EN {
            get {
                return ResourceManager.GetString("UserInfoCtrl_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 本支店名.
        /// </summary>
        internal static string UserInfoCtrl_3_JP {
            get {
                return ResourceManager.GetString("UserInfoCtrl_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        internal static string UserInfoCtrl_4_EN {
            get {
                return ResourceManager.GetString("UserInfoCtrl_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to コメント.
        /// </summary>
        internal static string UserInfoCtrl_4_JP {
            get {
                return ResourceManager.GetString("UserInfoCtrl_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System.
        /// </summary>
        internal static string UserInfoCtrl_5_EN {
            get {
                return ResourceManager.GetString("UserInfoCtrl_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to システム.
        /// </summary>
        internal static string UserInfoCtrl_5_JP {
            get {
                return ResourceManager.GetString("UserInfoCtrl_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database.
        /// </summary>
        internal static string UserInfoCtrl_6_EN {
            get {
                return ResourceManager.GetString("UserInfoCtrl_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to データベース.
        /// </summary>
        internal static string UserInfoCtrl_6_JP {
            get {
                return ResourceManager.GetString("UserInfoCtrl_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report.
        /// </summary>
        internal static string UserInfoCtrl_7_EN {
            get {
                return ResourceManager.GetString("UserInfoCtrl_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 帳票.
        /// </summary>
        internal static string UserInfoCtrl_7_JP {
            get {
                return ResourceManager.GetString("UserInfoCtrl_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support user.
        /// </summary>
        internal static string UserInfoCtrl_8_EN {
            get {
                return ResourceManager.GetString("UserInfoCtrl_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web見える化利用ユーザー.
        /// </summary>
        internal static string UserInfoCtrl_8_JP {
            get {
                return ResourceManager.GetString("UserInfoCtrl_8_JP", resourceCulture);
            }
        }
    }
}
