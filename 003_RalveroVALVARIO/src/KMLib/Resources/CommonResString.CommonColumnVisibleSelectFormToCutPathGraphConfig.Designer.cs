namespace Ralvero.VALVARIO.KMLib.Resources {
    
    
    /// <summary>
    ///   強く型付けされたリソース クラスです。ローカライズされた文字列などを検索するためのものです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder というクラスが
    // ResGen または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集してから、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class CommonResString {
        
        /// <summary>
        ///   CommonColumnVisibleSelectForm_1_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CommonColumnVisibleSelectForm_1_JP {
            get {
                return ResourceManager.GetString("CommonColumnVisibleSelectForm_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommonColumnVisibleSelectForm_2_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CommonColumnVisibleSelectForm_2_EN {
            get {
                return ResourceManager.GetString("CommonColumnVisibleSelectForm_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommonColumnVisibleSelectForm_2_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CommonColumnVisibleSelectForm_2_JP {
            get {
                return ResourceManager.GetString("CommonColumnVisibleSelectForm_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommonColumnVisibleSelectForm_3_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CommonColumnVisibleSelectForm_3_EN {
            get {
                return ResourceManager.GetString("CommonColumnVisibleSelectForm_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommonColumnVisibleSelectForm_3_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CommonColumnVisibleSelectForm_3_JP {
            get {
                return ResourceManager.GetString("CommonColumnVisibleSelectForm_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommonColumnVisibleSelectForm_4_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CommonColumnVisibleSelectForm_4_EN {
            get {
                return ResourceManager.GetString("CommonColumnVisibleSelectForm_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommonColumnVisibleSelectForm_4_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CommonColumnVisibleSelectForm_4_JP {
            get {
                return ResourceManager.GetString("CommonColumnVisibleSelectForm_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommonColumnVisibleSelectForm_5_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CommonColumnVisibleSelectForm_5_EN {
            get {
                return ResourceManager.GetString("CommonColumnVisibleSelectForm_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommonColumnVisibleSelectForm_5_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CommonColumnVisibleSelectForm_5_JP {
            get {
                return ResourceManager.GetString("CommonColumnVisibleSelectForm_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommonColumnVisibleSelectForm_6_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CommonColumnVisibleSelectForm_6_EN {
            get {
                return ResourceManager.GetString("CommonColumnVisibleSelectForm_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommonColumnVisibleSelectForm_6_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CommonColumnVisibleSelectForm_6_JP {
            get {
                return ResourceManager.GetString("CommonColumnVisibleSelectForm_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommonColumnVisibleSelectForm_7_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CommonColumnVisibleSelectForm_7_EN {
            get {
                return ResourceManager.GetString("CommonColumnVisibleSelectForm_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommonColumnVisibleSelectForm_7_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CommonColumnVisibleSelectForm_7_JP {
            get {
                return ResourceManager.GetString("CommonColumnVisibleSelectForm_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfirmResultItemCtrl_1_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfirmResultItemCtrl_1_EN {
            get {
                return ResourceManager.GetString("ConfirmResultItemCtrl_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfirmResultItemCtrl_1_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfirmResultItemCtrl_1_JP {
            get {
                return ResourceManager.GetString("ConfirmResultItemCtrl_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfirmResultItemCtrl_2_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfirmResultItemCtrl_2_EN {
            get {
                return ResourceManager.GetString("ConfirmResultItemCtrl_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfirmResultItemCtrl_2_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfirmResultItemCtrl_2_JP {
            get {
                return ResourceManager.GetString("ConfirmResultItemCtrl_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfirmResultItemCtrl_3_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfirmResultItemCtrl_3_EN {
            get {
                return ResourceManager.GetString("ConfirmResultItemCtrl_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfirmResultItemCtrl_3_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfirmResultItemCtrl_3_JP {
            get {
                return ResourceManager.GetString("ConfirmResultItemCtrl_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfirmResultItemCtrl_4_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfirmResultItemCtrl_4_EN {
            get {
                return ResourceManager.GetString("ConfirmResultItemCtrl_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfirmResultItemCtrl_4_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfirmResultItemCtrl_4_JP {
            get {
                return ResourceManager.GetString("ConfirmResultItemCtrl_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfirmResultItemCtrl_5_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfirmResultItemCtrl_5_EN {
            get {
                return ResourceManager.GetString("ConfirmResultItemCtrl_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfirmResultItemCtrl_5_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfirmResultItemCtrl_5_JP {
            get {
                return ResourceManager.GetString("ConfirmResultItemCtrl_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfusionHistogram_1_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfusionHistogram_1_EN {
            get {
                return ResourceManager.GetString("ConfusionHistogram_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfusionHistogram_1_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfusionHistogram_1_JP {
            get {
                return ResourceManager.GetString("ConfusionHistogram_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfusionHistogram_2_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfusionHistogram_2_EN {
            get {
                return ResourceManager.GetString("ConfusionHistogram_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfusionHistogram_2_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfusionHistogram_2_JP {
            get {
                return ResourceManager.GetString("ConfusionHistogram_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfusionHistogram_3_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfusionHistogram_3_EN {
            get {
                return ResourceManager.GetString("ConfusionHistogram_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfusionHistogram_3_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfusionHistogram_3_JP {
            get {
                return ResourceManager.GetString("ConfusionHistogram_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfusionHistogram_4_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfusionHistogram_4_EN {
            get {
                return ResourceManager.GetString("ConfusionHistogram_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConfusionHistogram_4_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfusionHistogram_4_JP {
            get {
                return ResourceManager.GetString("ConfusionHistogram_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_1_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_1_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_1_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_1_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_10_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_10_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_10_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_10_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_11_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_11_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_11_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_11_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_11_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_11_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_12_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_12_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_12_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_12_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_12_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_12_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_13_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_13_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_13_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_13_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_13_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_13_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_14_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_14_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_14_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_14_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_14_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_14_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_15_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_15_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_15_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_15_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_15_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_15_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_16_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_16_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_16_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_16_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_16_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_16_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_17_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_17_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_17_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_17_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_17_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_17_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_18_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_18_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_18_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_18_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_18_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_18_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_19_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_19_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_19_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_19_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_19_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_19_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_2_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_2_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_2_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_2_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_20_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_20_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_20_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_20_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_20_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_20_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_21_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_21_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_21_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_21_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_21_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_21_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_22_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_22_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_22_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_22_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_22_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_22_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_23_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_23_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_23_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_23_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_23_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_23_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_24_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_24_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_24_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_24_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_24_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_24_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_25_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_25_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_25_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_25_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_25_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_25_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_26_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_26_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_26_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_26_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_26_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_26_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_27_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_27_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_27_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_27_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_27_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_27_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_3_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_3_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_3_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_3_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_4_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_4_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_4_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_4_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_5_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_5_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_5_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_5_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_6_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_6_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_6_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_6_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_7_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_7_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_7_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_7_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_8_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_8_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_8_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_8_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_9_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_9_EN {
            get {
                return ResourceManager.GetString("ConStrConfigForm_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConStrConfigForm_9_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConStrConfigForm_9_JP {
            get {
                return ResourceManager.GetString("ConStrConfigForm_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvFftExcel_1_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvFftExcel_1_EN {
            get {
                return ResourceManager.GetString("CsvFftExcel_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvFftExcel_1_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvFftExcel_1_JP {
            get {
                return ResourceManager.GetString("CsvFftExcel_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_1_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_1_EN {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_1_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_1_JP {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_10_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_10_EN {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_10_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_10_JP {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_11_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_11_EN {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_11_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_11_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_11_JP {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_11_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_12_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_12_EN {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_12_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_12_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_12_JP {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_12_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_13_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_13_EN {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_13_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_13_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_13_JP {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_13_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_2_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_2_EN {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_2_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_2_JP {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_3_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_3_EN {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_3_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_3_JP {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_4_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_4_EN {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_4_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_4_JP {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_5_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_5_EN {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_5_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_5_JP {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_6_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_6_EN {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_6_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_6_JP {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_7_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_7_EN {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_7_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_7_JP {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_8_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_8_EN {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_8_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_8_JP {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_9_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_9_EN {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CsvOutEventEnumMixin_9_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CsvOutEventEnumMixin_9_JP {
            get {
                return ResourceManager.GetString("CsvOutEventEnumMixin_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CustomMaterialAddSeq_1_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomMaterialAddSeq_1_EN {
            get {
                return ResourceManager.GetString("CustomMaterialAddSeq_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CustomMaterialAddSeq_1_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomMaterialAddSeq_1_JP {
            get {
                return ResourceManager.GetString("CustomMaterialAddSeq_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CustomMaterialAddSeq_2_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomMaterialAddSeq_2_EN {
            get {
                return ResourceManager.GetString("CustomMaterialAddSeq_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CustomMaterialAddSeq_2_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomMaterialAddSeq_2_JP {
            get {
                return ResourceManager.GetString("CustomMaterialAddSeq_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutForceStatics_1_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutForceStatics_1_EN {
            get {
                return ResourceManager.GetString("CutForceStatics_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutForceStatics_1_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutForceStatics_1_JP {
            get {
                return ResourceManager.GetString("CutForceStatics_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_1_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_1_EN {
            get {
                return ResourceManager.GetString("CutGraph_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_1_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_1_JP {
            get {
                return ResourceManager.GetString("CutGraph_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_10_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_10_EN {
            get {
                return ResourceManager.GetString("CutGraph_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_10_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_10_JP {
            get {
                return ResourceManager.GetString("CutGraph_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_11_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_11_EN {
            get {
                return ResourceManager.GetString("CutGraph_11_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_11_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_11_JP {
            get {
                return ResourceManager.GetString("CutGraph_11_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_12_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_12_EN {
            get {
                return ResourceManager.GetString("CutGraph_12_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_12_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_12_JP {
            get {
                return ResourceManager.GetString("CutGraph_12_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_13_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_13_EN {
            get {
                return ResourceManager.GetString("CutGraph_13_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_13_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_13_JP {
            get {
                return ResourceManager.GetString("CutGraph_13_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_14_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_14_EN {
            get {
                return ResourceManager.GetString("CutGraph_14_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_14_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_14_JP {
            get {
                return ResourceManager.GetString("CutGraph_14_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_15_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_15_EN {
            get {
                return ResourceManager.GetString("CutGraph_15_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_15_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_15_JP {
            get {
                return ResourceManager.GetString("CutGraph_15_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_16_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_16_EN {
            get {
                return ResourceManager.GetString("CutGraph_16_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_16_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_16_JP {
            get {
                return ResourceManager.GetString("CutGraph_16_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_17_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_17_EN {
            get {
                return ResourceManager.GetString("CutGraph_17_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_17_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_17_JP {
            get {
                return ResourceManager.GetString("CutGraph_17_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_18_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_18_EN {
            get {
                return ResourceManager.GetString("CutGraph_18_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_18_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_18_JP {
            get {
                return ResourceManager.GetString("CutGraph_18_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_19_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_19_EN {
            get {
                return ResourceManager.GetString("CutGraph_19_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_19_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_19_JP {
            get {
                return ResourceManager.GetString("CutGraph_19_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_2_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_2_EN {
            get {
                return ResourceManager.GetString("CutGraph_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_2_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_2_JP {
            get {
                return ResourceManager.GetString("CutGraph_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_20_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_20_EN {
            get {
                return ResourceManager.GetString("CutGraph_20_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_20_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_20_JP {
            get {
                return ResourceManager.GetString("CutGraph_20_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_21_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_21_EN {
            get {
                return ResourceManager.GetString("CutGraph_21_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_21_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_21_JP {
            get {
                return ResourceManager.GetString("CutGraph_21_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_22_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_22_EN {
            get {
                return ResourceManager.GetString("CutGraph_22_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_22_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_22_JP {
            get {
                return ResourceManager.GetString("CutGraph_22_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_23_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_23_EN {
            get {
                return ResourceManager.GetString("CutGraph_23_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_23_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_23_JP {
            get {
                return ResourceManager.GetString("CutGraph_23_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_24_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_24_EN {
            get {
                return ResourceManager.GetString("CutGraph_24_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_24_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_24_JP {
            get {
                return ResourceManager.GetString("CutGraph_24_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_25_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_25_EN {
            get {
                return ResourceManager.GetString("CutGraph_25_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_25_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_25_JP {
            get {
                return ResourceManager.GetString("CutGraph_25_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_26_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_26_EN {
            get {
                return ResourceManager.GetString("CutGraph_26_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_26_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_26_JP {
            get {
                return ResourceManager.GetString("CutGraph_26_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_27_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_27_EN {
            get {
                return ResourceManager.GetString("CutGraph_27_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_27_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_27_JP {
            get {
                return ResourceManager.GetString("CutGraph_27_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_28_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_28_EN {
            get {
                return ResourceManager.GetString("CutGraph_28_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_28_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_28_JP {
            get {
                return ResourceManager.GetString("CutGraph_28_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_3_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_3_EN {
            get {
                return ResourceManager.GetString("CutGraph_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_3_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_3_JP {
            get {
                return ResourceManager.GetString("CutGraph_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_4_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_4_EN {
            get {
                return ResourceManager.GetString("CutGraph_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_4_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_4_JP {
            get {
                return ResourceManager.GetString("CutGraph_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_5_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_5_EN {
            get {
                return ResourceManager.GetString("CutGraph_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_5_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_5_JP {
            get {
                return ResourceManager.GetString("CutGraph_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_6_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_6_EN {
            get {
                return ResourceManager.GetString("CutGraph_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_6_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_6_JP {
            get {
                return ResourceManager.GetString("CutGraph_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_7_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_7_EN {
            get {
                return ResourceManager.GetString("CutGraph_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_7_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_7_JP {
            get {
                return ResourceManager.GetString("CutGraph_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_8_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_8_EN {
            get {
                return ResourceManager.GetString("CutGraph_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_8_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_8_JP {
            get {
                return ResourceManager.GetString("CutGraph_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_9_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_9_EN {
            get {
                return ResourceManager.GetString("CutGraph_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutGraph_9_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutGraph_9_JP {
            get {
                return ResourceManager.GetString("CutGraph_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPath3DGraph_1_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPath3DGraph_1_EN {
            get {
                return ResourceManager.GetString("CutPath3DGraph_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPath3DGraph_1_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPath3DGraph_1_JP {
            get {
                return ResourceManager.GetString("CutPath3DGraph_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPath3DGraph_2_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPath3DGraph_2_EN {
            get {
                return ResourceManager.GetString("CutPath3DGraph_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPath3DGraph_2_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPath3DGraph_2_JP {
            get {
                return ResourceManager.GetString("CutPath3DGraph_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPath3DGraph_3_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPath3DGraph_3_EN {
            get {
                return ResourceManager.GetString("CutPath3DGraph_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPath3DGraph_3_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPath3DGraph_3_JP {
            get {
                return ResourceManager.GetString("CutPath3DGraph_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPath3DGraph_4_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPath3DGraph_4_EN {
            get {
                return ResourceManager.GetString("CutPath3DGraph_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPath3DGraph_4_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPath3DGraph_4_JP {
            get {
                return ResourceManager.GetString("CutPath3DGraph_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPath3DGraph_5_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPath3DGraph_5_EN {
            get {
                return ResourceManager.GetString("CutPath3DGraph_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPath3DGraph_5_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPath3DGraph_5_JP {
            get {
                return ResourceManager.GetString("CutPath3DGraph_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPath3DGraph_6_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPath3DGraph_6_EN {
            get {
                return ResourceManager.GetString("CutPath3DGraph_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPath3DGraph_6_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPath3DGraph_6_JP {
            get {
                return ResourceManager.GetString("CutPath3DGraph_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPathGraphConfig_1_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPathGraphConfig_1_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPathGraphConfig_1_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPathGraphConfig_1_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPathGraphConfig_10_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPathGraphConfig_10_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPathGraphConfig_10_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPathGraphConfig_10_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPathGraphConfig_11_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPathGraphConfig_11_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_11_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPathGraphConfig_11_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPathGraphConfig_11_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_11_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPathGraphConfig_12_EN に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPathGraphConfig_12_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_12_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CutPathGraphConfig_12_JP に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CutPathGraphConfig_12_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_12_JP", resourceCulture);
            }
        }
    }
}
