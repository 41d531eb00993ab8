namespace Ralvero.VALVARIO.KMLib.Resources {
    using System;
    
    
    /// <summary>
    ///   ユニークな、型指定されたリソース クラスなどを検索するために使用されます。
    /// </summary>
    internal partial class CommonResString {

        /// <summary>
        ///   Export (csv/pdf/print)
        ///   を検索します。
        /// </summary>
        internal static string KmMapView_2_EN {
            get {
                return ResourceManager.GetString("KmMapView_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エクスポート(csv/pdf/印刷)
        ///   を検索します。
        /// </summary>
        internal static string KmMapView_2_JP {
            get {
                return ResourceManager.GetString("KmMapView_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reload
        ///   を検索します。
        /// </summary>
        internal static string KmMapView_3_EN {
            get {
                return ResourceManager.GetString("KmMapView_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再表示
        ///   を検索します。
        /// </summary>
        internal static string KmMapView_3_JP {
            get {
                return ResourceManager.GetString("KmMapView_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Click
        ///   を検索します。
        /// </summary>
        internal static string KmMapView_4_EN {
            get {
                return ResourceManager.GetString("KmMapView_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Click
        ///   を検索します。
        /// </summary>
        internal static string KmMapView_4_JP {
            get {
                return ResourceManager.GetString("KmMapView_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ﾏｯﾌﾟGPS演算中
        ///   を検索します。
        /// </summary>
        internal static string KmMapView_5_EN {
            get {
                return ResourceManager.GetString("KmMapView_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ﾏｯﾌﾟGPS演算中
        ///   を検索します。
        /// </summary>
        internal static string KmMapView_5_JP {
            get {
                return ResourceManager.GetString("KmMapView_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save
        ///   を検索します。
        /// </summary>
        internal static string KmSaveFileDialog_1_EN {
            get {
                return ResourceManager.GetString("KmSaveFileDialog_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存
        ///   を検索します。
        /// </summary>
        internal static string KmSaveFileDialog_1_JP {
            get {
                return ResourceManager.GetString("KmSaveFileDialog_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Confirm
        ///   を検索します。
        /// </summary>
        internal static string KmSelectForm_1_EN {
            get {
                return ResourceManager.GetString("KmSelectForm_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   確認
        ///   を検索します。
        /// </summary>
        internal static string KmSelectForm_1_JP {
            get {
                return ResourceManager.GetString("KmSelectForm_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No
        ///   を検索します。
        /// </summary>
        internal static string KmSelectForm_2_EN {
            get {
                return ResourceManager.GetString("KmSelectForm_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   いいえ
        ///   を検索します。
        /// </summary>
        internal static string KmSelectForm_2_JP {
            get {
                return ResourceManager.GetString("KmSelectForm_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Yes
        ///   を検索します。
        /// </summary>
        internal static string KmSelectForm_3_EN {
            get {
                return ResourceManager.GetString("KmSelectForm_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   はい
        ///   を検索します。
        /// </summary>
        internal static string KmSelectForm_3_JP {
            get {
                return ResourceManager.GetString("KmSelectForm_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cancel
        ///   を検索します。
        /// </summary>
        internal static string KmSelectForm_4_EN {
            get {
                return ResourceManager.GetString("KmSelectForm_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キャンセル
        ///   を検索します。
        /// </summary>
        internal static string KmSelectForm_4_JP {
            get {
                return ResourceManager.GetString("KmSelectForm_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   mm
        ///   を検索します。
        /// </summary>
        internal static string KmWebBrowser_1_EN {
            get {
                return ResourceManager.GetString("KmWebBrowser_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   mm
        ///   を検索します。
        /// </summary>
        internal static string KmWebBrowser_1_JP {
            get {
                return ResourceManager.GetString("KmWebBrowser_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Failed to read the current page.
        ///   を検索します。
        /// </summary>
        internal static string KmWebBrowser_2_EN {
            get {
                return ResourceManager.GetString("KmWebBrowser_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   参照しているページを読み取れませんでした。
        ///   を検索します。
        /// </summary>
        internal static string KmWebBrowser_2_JP {
            get {
                return ResourceManager.GetString("KmWebBrowser_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   言語選択
        ///   を検索します。
        /// </summary>
        internal static string LanguageSelectForm_1_EN {
            get {
                return ResourceManager.GetString("LanguageSelectForm_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   言語選択
        ///   を検索します。
        /// </summary>
        internal static string LanguageSelectForm_1_JP {
            get {
                return ResourceManager.GetString("LanguageSelectForm_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete
        ///   を検索します。
        /// </summary>
        internal static string LearningRatioPage_10_EN {
            get {
                return ResourceManager.GetString("LearningRatioPage_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除
        ///   を検索します。
        /// </summary>
        internal static string LearningRatioPage_10_JP {
            get {
                return ResourceManager.GetString("LearningRatioPage_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trans Press (kN)
        ///   を検索します。
        /// </summary>
        internal static string LearningRatioPage_3_EN {
            get {
                return ResourceManager.GetString("LearningRatioPage_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   トランスプレス(kN)
        ///   を検索します。
        /// </summary>
        internal static string LearningRatioPage_3_JP {
            get {
                return ResourceManager.GetString("LearningRatioPage_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Change Detect 1 Low (kN)
        ///   を検索します。
        /// </summary>
        internal static string LearningRatioPage_4_EN {
            get {
                return ResourceManager.GetString("LearningRatioPage_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   重量変化検知１-Low(kN)
        ///   を検索します。
        /// </summary>
        internal static string LearningRatioPage_4_JP {
            get {
                return ResourceManager.GetString("LearningRatioPage_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Change Detect 2 Low (kN)
        ///   を検索します。
        /// </summary>
        internal static string LearningRatioPage_5_EN {
            get {
                return ResourceManager.GetString("LearningRatioPage_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   重量変化検知２-Low(kN)
        ///   を検索します。
        /// </summary>
        internal static string LearningRatioPage_5_JP {
            get {
                return ResourceManager.GetString("LearningRatioPage_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鋼索切れ警告ログ
        ///   を検索します。
        /// </summary>
        internal static string LearningRatioPage_7_EN {
            get {
                return ResourceManager.GetString("LearningRatioPage_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鋼索切れ警告ログ
        ///   を検索します。
        /// </summary>
        internal static string LearningRatioPage_7_JP {
            get {
                return ResourceManager.GetString("LearningRatioPage_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cycle Time Alarm
        ///   を検索します。
        /// </summary>
        internal static string LearningRatioPage_8_EN {
            get {
                return ResourceManager.GetString("LearningRatioPage_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サイクルタイム警報
        ///   を検索します。
        /// </summary>
        internal static string LearningRatioPage_8_JP {
            get {
                return ResourceManager.GetString("LearningRatioPage_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Write
        ///   を検索します。
        /// </summary>
        internal static string LearningRatioPage_9_EN {
            get {
                return ResourceManager.GetString("LearningRatioPage_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   書込む
        ///   を検索します。
        /// </summary>
        internal static string LearningRatioPage_9_JP {
            get {
                return ResourceManager.GetString("LearningRatioPage_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Skip
        ///   を検索します。
        /// </summary>
        internal static string LearningResultInfoMixIn_1_EN {
            get {
                return ResourceManager.GetString("LearningResultInfoMixIn_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未読込
        ///   を検索します。
        /// </summary>
        internal static string LearningResultInfoMixIn_1_JP {
            get {
                return ResourceManager.GetString("LearningResultInfoMixIn_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Normal 
        ///   を検索します。
        /// </summary>
        internal static string LightColor_1_EN {
            get {
                return ResourceManager.GetString("LightColor_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   正常
        ///   を検索します。
        /// </summary>
        internal static string LightColor_1_JP {
            get {
                return ResourceManager.GetString("LightColor_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Under
        ///   を検索します。
        /// </summary>
        internal static string LightColor_2_EN {
            get {
                return ResourceManager.GetString("LightColor_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   下限
        ///   を検索します。
        /// </summary>
        internal static string LightColor_2_JP {
            get {
                return ResourceManager.GetString("LightColor_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Upper
        ///   を検索します。
        /// </summary>
        internal static string LightColor_3_EN {
            get {
                return ResourceManager.GetString("LightColor_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   上限
        ///   を検索します。
        /// </summary>
        internal static string LightColor_3_JP {
            get {
                return ResourceManager.GetString("LightColor_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Aggravation
        ///   を検索します。
        /// </summary>
        internal static string LightColor_4_EN {
            get {
                return ResourceManager.GetString("LightColor_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   悪化
        ///   を検索します。
        /// </summary>
        internal static string LightColor_4_JP {
            get {
                return ResourceManager.GetString("LightColor_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Improvement
        ///   を検索します。
        /// </summary>
        internal static string LightColor_5_EN {
            get {
                return ResourceManager.GetString("LightColor_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   改善
        ///   を検索します。
        /// </summary>
        internal static string LightColor_5_JP {
            get {
                return ResourceManager.GetString("LightColor_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unknown
        ///   を検索します。
        /// </summary>
        internal static string LightColor_6_EN {
            get {
                return ResourceManager.GetString("LightColor_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未検知
        ///   を検索します。
        /// </summary>
        internal static string LightColor_6_JP {
            get {
                return ResourceManager.GetString("LightColor_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Normal condition
        ///   を検索します。
        /// </summary>
        internal static string LightState_1_EN {
            get {
                return ResourceManager.GetString("LightState_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   正常
        ///   を検索します。
        /// </summary>
        internal static string LightState_1_JP {
            get {
                return ResourceManager.GetString("LightState_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   All lower limit
        ///   を検索します。
        /// </summary>
        internal static string LightState_2_EN {
            get {
                return ResourceManager.GetString("LightState_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   全１下限
        ///   を検索します。
        /// </summary>
        internal static string LightState_2_JP {
            get {
                return ResourceManager.GetString("LightState_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   All upper limit
        ///   を検索します。
        /// </summary>
        internal static string LightState_3_EN {
            get {
                return ResourceManager.GetString("LightState_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   全１上限
        ///   を検索します。
        /// </summary>
        internal static string LightState_3_JP {
            get {
                return ResourceManager.GetString("LightState_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Deterioration of load weight
        ///   を検索します。
        /// </summary>
        internal static string LightState_4_EN {
            get {
                return ResourceManager.GetString("LightState_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   負荷重量悪化
        ///   を検索します。
        /// </summary>
        internal static string LightState_4_JP {
            get {
                return ResourceManager.GetString("LightState_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No cargo weight degradation
        ///   を検索します。
        /// </summary>
        internal static string LightState_5_EN {
            get {
                return ResourceManager.GetString("LightState_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   積荷なし重量悪化
        ///   を検索します。
        /// </summary>
        internal static string LightState_5_JP {
            get {
                return ResourceManager.GetString("LightState_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Weight force deterioration
        ///   を検索します。
        /// </summary>
        internal static string LightState_6_EN {
            get {
                return ResourceManager.GetString("LightState_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   重量力悪化
        ///   を検索します。
        /// </summary>
        internal static string LightState_6_JP {
            get {
                return ResourceManager.GetString("LightState_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Weight force improvement
        ///   を検索します。
        /// </summary>
        internal static string LightState_7_EN {
            get {
                return ResourceManager.GetString("LightState_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   積荷なし重量改善
        ///   を検索します。
        /// </summary>
        internal static string LightState_7_JP {
            get {
                return ResourceManager.GetString("LightState_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Weight Power Improvement
        ///   を検索します。
        /// </summary>
        internal static string LightState_8_EN {
            get {
                return ResourceManager.GetString("LightState_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   重量力改善
        ///   を検索します。
        /// </summary>
        internal static string LightState_8_JP {
            get {
                return ResourceManager.GetString("LightState_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lumber Discharged
        ///   を検索します。
        /// </summary>
        internal static string LoadResult_1_EN {
            get {
                return ResourceManager.GetString("LoadResult_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   材料排出
        ///   を検索します。
        /// </summary>
        internal static string LoadResult_1_JP {
            get {
                return ResourceManager.GetString("LoadResult_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Material loaded
        ///   を検索します。
        /// </summary>
        internal static string LoadResult_2_EN {
            get {
                return ResourceManager.GetString("LoadResult_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   材料荷役
        ///   を検索します。
        /// </summary>
        internal static string LoadResult_2_JP {
            get {
                return ResourceManager.GetString("LoadResult_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Other
        ///   を検索します。
        /// </summary>
        internal static string LoadResult_3_EN {
            get {
                return ResourceManager.GetString("LoadResult_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   その他
        ///   を検索します。
        /// </summary>
        internal static string LoadResult_3_JP {
            get {
                return ResourceManager.GetString("LoadResult_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Soil Exhaustion
        ///   を検索します。
        /// </summary>
        internal static string LoadResult_4_EN {
            get {
                return ResourceManager.GetString("LoadResult_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   土砂排出
        ///   を検索します。
        /// </summary>
        internal static string LoadResult_4_JP {
            get {
                return ResourceManager.GetString("LoadResult_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Soil loaded
        ///   を検索します。
        /// </summary>
        internal static string LoadResult_5_EN {
            get {
                return ResourceManager.GetString("LoadResult_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   土砂荷役
        ///   を検索します。
        /// </summary>
        internal static string LoadResult_5_JP {
            get {
                return ResourceManager.GetString("LoadResult_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Water Exhaust
        ///   を検索します。
        /// </summary>
        internal static string LoadResult_6_EN {
            get {
                return ResourceManager.GetString("LoadResult_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サンプル排出
        ///   を検索します。
        /// </summary>
        internal static string LoadResult_6_JP {
            get {
                return ResourceManager.GetString("LoadResult_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Set
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_1_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_1_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_10_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リセット
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_10_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Load Result (Weight)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_11_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_11_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   荷役結果(重量)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_11_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_11_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Load Result (Weight)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_12_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_12_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   荷役結果(重量)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_12_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_12_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Comment Load Result (Weight)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_13_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_13_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   位置対応荷役結果(重量)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_13_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_13_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Load Result (Weight) (Release A 0.72kN)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_14_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_14_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   荷役結果(重量) (Release A 0.72kN)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_14_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_14_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Load Result (Sediment)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_15_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_15_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   荷役結果(土砂)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_15_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_15_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Load Result (Sediment)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_16_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_16_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   荷役結果(土砂)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_16_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_16_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Comment Load Result (Sediment)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_17_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_17_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   位置対応荷役結果(土砂)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_17_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_17_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Comment Load Result (Weight)(1000kg)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_2_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   位置対応荷役結果(重量)(1000kg)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_2_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Full cycle ratio(kN/cycle)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_3_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   全１サイクル比率(kN/cycle)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_3_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CT Average Cycle Time
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_4_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CT平均サイクルタイム
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_4_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CT Cycle Time (Average of past n times)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_5_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CTサイクルタイム(過去ｎ回の平均)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_5_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CT light value
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_6_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CT点灯値
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_6_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CT extinguishment width
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_7_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CT幅(消灯値)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_7_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Go back to test beds (work load process)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_8_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試験床バックを復路(作業装置)
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_8_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Release K
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_9_EN {
            get {
                return ResourceManager.GetString("LoadResultConfig_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リリース K
        ///   を検索します。
        /// </summary>
        internal static string LoadResultConfig_9_JP {
            get {
                return ResourceManager.GetString("LoadResultConfig_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   User Name
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_1_EN {
            get {
                return ResourceManager.GetString("LoginCtrl_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザ名
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_1_JP {
            get {
                return ResourceManager.GetString("LoginCtrl_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   When the status can not be deleted after login Click this button to logout
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_10_EN {
            get {
                return ResourceManager.GetString("LoginCtrl_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ログイン後状態の解除ができない場合に
        ///このボタンを押下してください。
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_10_JP {
            get {
                return ResourceManager.GetString("LoginCtrl_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Did you not register?
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_11_EN {
            get {
                return ResourceManager.GetString("LoginCtrl_11_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未登録ですか？
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_11_JP {
            get {
                return ResourceManager.GetString("LoginCtrl_11_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   　
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_12_EN {
            get {
                return ResourceManager.GetString("LoginCtrl_12_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   　
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_12_JP {
            get {
                return ResourceManager.GetString("LoginCtrl_12_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   　
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_13_EN {
            get {
                return ResourceManager.GetString("LoginCtrl_13_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   　
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_13_JP {
            get {
                return ResourceManager.GetString("LoginCtrl_13_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   　
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_14_EN {
            get {
                return ResourceManager.GetString("LoginCtrl_14_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   　
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_14_JP {
            get {
                return ResourceManager.GetString("LoginCtrl_14_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   　
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_15_EN {
            get {
                return ResourceManager.GetString("LoginCtrl_15_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   　
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_15_JP {
            get {
                return ResourceManager.GetString("LoginCtrl_15_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Password
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_2_EN {
            get {
                return ResourceManager.GetString("LoginCtrl_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワード
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_2_JP {
            get {
                return ResourceManager.GetString("LoginCtrl_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Register
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_3_EN {
            get {
                return ResourceManager.GetString("LoginCtrl_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_3_JP {
            get {
                return ResourceManager.GetString("LoginCtrl_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   New User Registration
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_4_EN {
            get {
                return ResourceManager.GetString("LoginCtrl_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新規ユーザ登録
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_4_JP {
            get {
                return ResourceManager.GetString("LoginCtrl_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   User Name
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_5_EN {
            get {
                return ResourceManager.GetString("LoginCtrl_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザ名
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_5_JP {
            get {
                return ResourceManager.GetString("LoginCtrl_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   e-mail
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_6_EN {
            get {
                return ResourceManager.GetString("LoginCtrl_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メールアドレス
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_6_JP {
            get {
                return ResourceManager.GetString("LoginCtrl_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Password(for confirmation)
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_7_EN {
            get {
                return ResourceManager.GetString("LoginCtrl_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワード(確認)
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_7_JP {
            get {
                return ResourceManager.GetString("LoginCtrl_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Password
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_8_EN {
            get {
                return ResourceManager.GetString("LoginCtrl_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワード
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_8_JP {
            get {
                return ResourceManager.GetString("LoginCtrl_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Deregistration
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_9_EN {
            get {
                return ResourceManager.GetString("LoginCtrl_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Deregistration
        ///   を検索します。
        /// </summary>
        internal static string LoginCtrl_9_JP {
            get {
                return ResourceManager.GetString("LoginCtrl_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Regist
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_1_EN {
            get {
                return ResourceManager.GetString("LoginForm_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_1_JP {
            get {
                return ResourceManager.GetString("LoginForm_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   User management / Regist
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_10_EN {
            get {
                return ResourceManager.GetString("LoginForm_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザ管理/登録
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_10_JP {
            get {
                return ResourceManager.GetString("LoginForm_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   New User Registration
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_11_EN {
            get {
                return ResourceManager.GetString("LoginForm_11_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新規ユーザ登録
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_11_JP {
            get {
                return ResourceManager.GetString("LoginForm_11_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   User Name
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_12_EN {
            get {
                return ResourceManager.GetString("LoginForm_12_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザ名
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_12_JP {
            get {
                return ResourceManager.GetString("LoginForm_12_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   e-mail
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_13_EN {
            get {
                return ResourceManager.GetString("LoginForm_13_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メールアドレス
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_13_JP {
            get {
                return ResourceManager.GetString("LoginForm_13_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Password(for confirmation)
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_14_EN {
            get {
                return ResourceManager.GetString("LoginForm_14_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワード(確認)
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_14_JP {
            get {
                return ResourceManager.GetString("LoginForm_14_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Password
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_15_EN {
            get {
                return ResourceManager.GetString("LoginForm_15_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワード
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_15_JP {
            get {
                return ResourceManager.GetString("LoginForm_15_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Japanese default is bulk registration from CSV file.
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_16_EN {
            get {
                return ResourceManager.GetString("LoginForm_16_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   日本語の初期登録はＣＳＶファイルから一括登録になります。
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_16_JP {
            get {
                return ResourceManager.GetString("LoginForm_16_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   　
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_17_EN {
            get {
                return ResourceManager.GetString("LoginForm_17_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   　
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_17_JP {
            get {
                return ResourceManager.GetString("LoginForm_17_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Single registration
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_2_EN {
            get {
                return ResourceManager.GetString("LoginForm_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   個別登録
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_2_JP {
            get {
                return ResourceManager.GetString("LoginForm_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bulk registration
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_3_EN {
            get {
                return ResourceManager.GetString("LoginForm_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一括登録
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_3_JP {
            get {
                return ResourceManager.GetString("LoginForm_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Deregister
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_4_EN {
            get {
                return ResourceManager.GetString("LoginForm_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_4_JP {
            get {
                return ResourceManager.GetString("LoginForm_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   User publication
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_5_EN {
            get {
                return ResourceManager.GetString("LoginForm_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザ公開
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_5_JP {
            get {
                return ResourceManager.GetString("LoginForm_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   User management / Regist
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_6_EN {
            get {
                return ResourceManager.GetString("LoginForm_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザ管理/登録
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_6_JP {
            get {
                return ResourceManager.GetString("LoginForm_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   User management / Edit
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_7_EN {
            get {
                return ResourceManager.GetString("LoginForm_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザ管理/変更
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_7_JP {
            get {
                return ResourceManager.GetString("LoginForm_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Deregister users
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_8_EN {
            get {
                return ResourceManager.GetString("LoginForm_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザ削除/一括登録
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_8_JP {
            get {
                return ResourceManager.GetString("LoginForm_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Change
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_9_EN {
            get {
                return ResourceManager.GetString("LoginForm_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変更
        ///   を検索します。
        /// </summary>
        internal static string LoginForm_9_JP {
            get {
                return ResourceManager.GetString("LoginForm_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Machine information
        ///   を検索します。
        /// </summary>
        internal static string MachineInfo_1_EN {
            get {
                return ResourceManager.GetString("MachineInfo_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機械情報
        ///   を検索します。
        /// </summary>
        internal static string MachineInfo_1_JP {
            get {
                return ResourceManager.GetString("MachineInfo_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   　
        ///   を検索します。
        /// </summary>
        internal static string MachineInfo_2_EN {
            get {
                return ResourceManager.GetString("MachineInfo_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   　
        ///   を検索します。
        /// </summary>
        internal static string MachineInfo_2_JP {
            get {
                return ResourceManager.GetString("MachineInfo_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   　
        ///   を検索します。
        /// </summary>
        internal static string MachineInfo_3_EN {
            get {
                return ResourceManager.GetString("MachineInfo_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   　
        ///   を検索します。
        /// </summary>
        internal static string MachineInfo_3_JP {
            get {
                return ResourceManager.GetString("MachineInfo_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_1_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_1_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   connection setting
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_10_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   接続設定
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_10_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ※ Performance dealer confirms worksheet and confirms.
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_100_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_100_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ※販売店がワークシートを確認し確定します。
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_100_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_100_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Machine Information Import
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_101_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_101_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機械情報取込
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_101_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_101_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Premit Personnel Get IDs which uses license for model
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_102_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_102_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機種ライセンス利用者ID払い出し
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_102_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_102_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Remote DT connection setting
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_103_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_103_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   遠隔DT接続設定
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_103_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_103_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Permit U ID of the vehicle
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_104_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_104_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   車両のU IDの払い出し
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_104_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_104_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pay issuance of test flood records
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_105_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_105_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試験出の記録の払い出し
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_105_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_105_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Data input of test bed installation work
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_106_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_106_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試験床設置作業のデータ入力
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_106_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_106_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Installation record of test bed
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_107_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_107_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試験床設置結果
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_107_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_107_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Performance confirmation worksheet
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_108_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_108_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   性能確認ワークシート
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_108_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_108_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Verification of reflection status and operation
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_109_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_109_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   反映状態、動作確認
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_109_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_109_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save
        ///   を検索します。
        /// </summary>
        internal static string MachineInfoViewCtrl_11_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_11_EN", resourceCulture);
            }
        }
    }
}
