namespace Ralvero.VALVARIO.KMLib.Resources {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを検索するためのメソッドが用意されている、
    ///   ローカライズされた文字列などを格納するリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class CommonResString {

        internal static string SelectSamplingMeasInfoForm_1_JP {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_1_JP", resourceCulture);
            }
        }

        internal static string SelectSamplingMeasInfoForm_10_EN {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_10_EN", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_10_JP {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_10_JP", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_2_EN {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_2_EN", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_2_JP {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_2_JP", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_3_EN {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_3_EN", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_3_JP {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_3_JP", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_4_EN {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_4_EN", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_4_JP {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_4_JP", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_5_EN {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_5_EN", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_5_JP {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_5_JP", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_6_EN {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_6_EN", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_6_JP {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_6_JP", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_7_EN {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_7_EN", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_7_JP {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_7_JP", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_8_EN {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_8_EN", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_8_JP {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_8_JP", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_9_EN {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_9_EN", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_9_JP {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_9_JP", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_1_EN {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_1_EN", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_1_JP {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_1_JP", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_10_EN {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_10_EN", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_10_JP {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_10_JP", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_11_EN {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_11_EN", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_11_JP {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_11_JP", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_2_EN {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_2_EN", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_2_JP {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_2_JP", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_3_EN {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_3_EN", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_3_JP {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_3_JP", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_4_EN {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_4_EN", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_4_JP {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_4_JP", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_5_EN {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_5_EN", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_5_JP {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_5_JP", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_6_EN {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_6_EN", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_6_JP {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_6_JP", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_7_EN {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_7_EN", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_7_JP {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_7_JP", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_8_EN {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_8_EN", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_8_JP {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_8_JP", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_9_EN {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_9_EN", resourceCulture);
            }
        }
        
        internal static string SelectWorkMaterialCtrl_9_JP {
            get {
                return ResourceManager.GetString("SelectWorkMaterialCtrl_9_JP", resourceCulture);
            }
        }
        
        internal static string ServerInitErrorForm_1_EN {
            get {
                return ResourceManager.GetString("ServerInitErrorForm_1_EN", resourceCulture);
            }
        }
        
        internal static string ServerInitErrorForm_1_JP {
            get {
                return ResourceManager.GetString("ServerInitErrorForm_1_JP", resourceCulture);
            }
        }
        
        internal static string ServerInitErrorForm_2_EN {
            get {
                return ResourceManager.GetString("ServerInitErrorForm_2_EN", resourceCulture);
            }
        }
        
        internal static string ServerInitErrorForm_2_JP {
            get {
                return ResourceManager.GetString("ServerInitErrorForm_2_JP", resourceCulture);
            }
        }
        
        internal static string ServerInitErrorForm_3_EN {
            get {
                return ResourceManager.GetString("ServerInitErrorForm_3_EN", resourceCulture);
            }
        }
        
        internal static string ServerInitErrorForm_3_JP {
            get {
                return ResourceManager.GetString("ServerInitErrorForm_3_JP", resourceCulture);
            }
        }
        
        internal static string ServerInitErrorForm_4_EN {
            get {
                return ResourceManager.GetString("ServerInitErrorForm_4_EN", resourceCulture);
            }
        }
        
        internal static string ServerInitErrorForm_4_JP {
            get {
                return ResourceManager.GetString("ServerInitErrorForm_4_JP", resourceCulture);
            }
        }
        
        internal static string ShareFileMng_1_EN {
            get {
                return ResourceManager.GetString("ShareFileMng_1_EN", resourceCulture);
            }
        }
        
        internal static string ShareFileMng_1_JP {
            get {
                return ResourceManager.GetString("ShareFileMng_1_JP", resourceCulture);
            }
        }
        
        internal static string ShareFileMng_2_EN {
            get {
                return ResourceManager.GetString("ShareFileMng_2_EN", resourceCulture);
            }
        }
        
        internal static string ShareFileMng_2_JP {
            get {
                return ResourceManager.GetString("ShareFileMng_2_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_1_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_1_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_1_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_1_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_10_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_10_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_10_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_10_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_11_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_11_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_11_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_11_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_12_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_12_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_12_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_12_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_13_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_13_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_13_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_13_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_14_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_14_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_14_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_14_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_15_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_15_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_15_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_15_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_16_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_16_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_16_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_16_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_17_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_17_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_17_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_17_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_2_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_2_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_2_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_2_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_3_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_3_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_3_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_3_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_4_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_4_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_4_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_4_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_5_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_5_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_5_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_5_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_6_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_6_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_6_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_6_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_7_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_7_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_7_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_7_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_8_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_8_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_8_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_8_JP", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_9_EN {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_9_EN", resourceCulture);
            }
        }
        
        internal static string ShareMachinerySelectForm_9_JP {
            get {
                return ResourceManager.GetString("ShareMachinerySelectForm_9_JP", resourceCulture);
            }
        }
        
        internal static string TargetFormType_1_EN {
            get {
                return ResourceManager.GetString("TargetFormType_1_EN", resourceCulture);
            }
        }
        
        internal static string TargetFormType_1_JP {
            get {
                return ResourceManager.GetString("TargetFormType_1_JP", resourceCulture);
            }
        }
        
        internal static string TargetFormType_10_EN {
            get {
                return ResourceManager.GetString("TargetFormType_10_EN", resourceCulture);
            }
        }
        
        internal static string TargetFormType_10_JP {
            get {
                return ResourceManager.GetString("TargetFormType_10_JP", resourceCulture);
            }
        }
        
        internal static string TargetFormType_11_EN {
            get {
                return ResourceManager.GetString("TargetFormType_11_EN", resourceCulture);
            }
        }
        
        internal static string TargetFormType_11_JP {
            get {
                return ResourceManager.GetString("TargetFormType_11_JP", resourceCulture);
            }
        }
        
        internal static string TargetFormType_12_EN {
            get {
                return ResourceManager.GetString("TargetFormType_12_EN", resourceCulture);
            }
        }
        
        internal static string TargetFormType_12_JP {
            get {
                return ResourceManager.GetString("TargetFormType_12_JP", resourceCulture);
            }
        }
        
        internal static string TargetFormType_13_EN {
            get {
                return ResourceManager.GetString("TargetFormType_13_EN", resourceCulture);
            }
        }
        
        internal static string TargetFormType_13_JP {
            get {
                return ResourceManager.GetString("TargetFormType_13_JP", resourceCulture);
            }
        }
        
        internal static string TargetFormType_2_EN {
            get {
                return ResourceManager.GetString("TargetFormType_2_EN", resourceCulture);
            }
        }
        
        internal static string TargetFormType_2_JP {
            get {
                return ResourceManager.GetString("TargetFormType_2_JP", resourceCulture);
            }
        }
        
        internal static string TargetFormType_3_EN {
            get {
                return ResourceManager.GetString("TargetFormType_3_EN", resourceCulture);
            }
        }
        
        internal static string TargetFormType_3_JP {
            get {
                return ResourceManager.GetString("TargetFormType_3_JP", resourceCulture);
            }
        }
        
        internal static string TargetFormType_4_EN {
            get {
                return ResourceManager.GetString("TargetFormType_4_EN", resourceCulture);
            }
        }
        
        internal static string TargetFormType_4_JP {
            get {
                return ResourceManager.GetString("TargetFormType_4_JP", resourceCulture);
            }
        }
        
        internal static string TargetFormType_5_EN {
            get {
                return ResourceManager.GetString("TargetFormType_5_EN", resourceCulture);
            }
        }
        
        internal static string TargetFormType_5_JP {
            get {
                return ResourceManager.GetString("TargetFormType_5_JP", resourceCulture);
            }
        }
        
        internal static string TargetFormType_6_EN {
            get {
                return ResourceManager.GetString("TargetFormType_6_EN", resourceCulture);
            }
        }
        
        internal static string TargetFormType_6_JP {
            get {
                return ResourceManager.GetString("TargetFormType_6_JP", resourceCulture);
            }
        }
        
        internal static string TargetFormType_7_EN {
            get {
                return ResourceManager.GetString("TargetFormType_7_EN", resourceCulture);
            }
        }
        
        internal static string TargetFormType_7_JP {
            get {
                return ResourceManager.GetString("TargetFormType_7_JP", resourceCulture);
            }
        }
        
        internal static string TargetFormType_8_EN {
            get {
                return ResourceManager.GetString("TargetFormType_8_EN", resourceCulture);
            }
        }
        
        internal static string TargetFormType_8_JP {
            get {
                return ResourceManager.GetString("TargetFormType_8_JP", resourceCulture);
            }
        }
        
        internal static string TargetFormType_9_EN {
            get {
                return ResourceManager.GetString("TargetFormType_9_EN", resourceCulture);
            }
        }
        
        internal static string TargetFormType_9_JP {
            get {
                return ResourceManager.GetString("TargetFormType_9_JP", resourceCulture);
            }
        }
        
        internal static string Tchmore_1_EN {
            get {
                return ResourceManager.GetString("Tchmore_1_EN", resourceCulture);
            }
        }
        
        internal static string Tchmore_1_JP {
            get {
                return ResourceManager.GetString("Tchmore_1_JP", resourceCulture);
            }
        }
        
        internal static string Tchmore_2_EN {
            get {
                return ResourceManager.GetString("Tchmore_2_EN", resourceCulture);
            }
        }
        
        internal static string Tchmore_2_JP {
            get {
                return ResourceManager.GetString("Tchmore_2_JP", resourceCulture);
            }
        }
        
        internal static string Tchmore2_1_EN {
            get {
                return ResourceManager.GetString("Tchmore2_1_EN", resourceCulture);
            }
        }
        
        internal static string Tchmore2_1_JP {
            get {
                return ResourceManager.GetString("Tchmore2_1_JP", resourceCulture);
            }
        }
        
        internal static string TchmoreStartSelector_1_EN {
            get {
                return ResourceManager.GetString("TchmoreStartSelector_1_EN", resourceCulture);
            }
        }
        
        internal static string TchmoreStartSelector_1_JP {
            get {
                return ResourceManager.GetString("TchmoreStartSelector_1_JP", resourceCulture);
            }
        }
        
        internal static string TchmoreStartSelector_2_EN {
            get {
                return ResourceManager.GetString("TchmoreStartSelector_2_EN", resourceCulture);
            }
        }
        
        internal static string TchmoreStartSelector_2_JP {
            get {
                return ResourceManager.GetString("TchmoreStartSelector_2_JP", resourceCulture);
            }
        }
        
        internal static string TempKeyEditForm_1_EN {
            get {
                return ResourceManager.GetString("TempKeyEditForm_1_EN", resourceCulture);
            }
        }
        
        internal static string TempKeyEditForm_1_JP {
            get {
                return ResourceManager.GetString("TempKeyEditForm_1_JP", resourceCulture);
            }
        }
        
        internal static string TempKeyEditForm_2_EN {
            get {
                return ResourceManager.GetString("TempKeyEditForm_2_EN", resourceCulture);
            }
        }
        
        internal static string TempKeyEditForm_2_JP {
            get {
                return ResourceManager.GetString("TempKeyEditForm_2_JP", resourceCulture);
            }
        }
        
        internal static string TempKeyEditForm_3_EN {
            get {
                return ResourceManager.GetString("TempKeyEditForm_3_EN", resourceCulture);
            }
        }
        
        internal static string TempKeyEditForm_3_JP {
            get {
                return ResourceManager.GetString("TempKeyEditForm_3_JP", resourceCulture);
            }
        }
        
        internal static string TempKeyEditForm_4_EN {
            get {
                return ResourceManager.GetString("TempKeyEditForm_4_EN", resourceCulture);
            }
        }
        
        internal static string TempKeyEditForm_4_JP {
            get {
                return ResourceManager.GetString("TempKeyEditForm_4_JP", resourceCulture);
            }
        }
        
        internal static string TempKeyEditForm_5_EN {
            get {
                return ResourceManager.GetString("TempKeyEditForm_5_EN", resourceCulture);
            }
        }
        
        internal static string TempKeyEditForm_5_JP {
            get {
                return ResourceManager.GetString("TempKeyEditForm_5_JP", resourceCulture);
            }
        }
        
        internal static string TempKeyEditForm_6_EN {
            get {
                return ResourceManager.GetString("TempKeyEditForm_6_EN", resourceCulture);
            }
        }
        
        internal static string TempKeyEditForm_6_JP {
            get {
                return ResourceManager.GetString("TempKeyEditForm_6_JP", resourceCulture);
            }
        }
        
        internal static string TemporaryToolEditForm_1_EN {
            get {
                return ResourceManager.GetString("TemporaryToolEditForm_1_EN", resourceCulture);
            }
        }
        
        internal static string TemporaryToolEditForm_1_JP {
            get {
                return ResourceManager.GetString("TemporaryToolEditForm_1_JP", resourceCulture);
            }
        }
        
        internal static string TemporaryToolEditForm_2_EN {
            get {
                return ResourceManager.GetString("TemporaryToolEditForm_2_EN", resourceCulture);
            }
        }
        
        internal static string TemporaryToolEditForm_2_JP {
            get {
                return ResourceManager.GetString("TemporaryToolEditForm_2_JP", resourceCulture);
            }
        }
        
        internal static string TemporaryToolEditForm_3_EN {
            get {
                return ResourceManager.GetString("TemporaryToolEditForm_3_EN", resourceCulture);
            }
        }
        
        internal static string TemporaryToolEditForm_3_JP {
            get {
                return ResourceManager.GetString("TemporaryToolEditForm_3_JP", resourceCulture);
            }
        }
        
        internal static string TemporaryToolEditForm_4_EN {
            get {
                return ResourceManager.GetString("TemporaryToolEditForm_4_EN", resourceCulture);
            }
        }
        
        internal static string TemporaryToolEditForm_4_JP {
            get {
                return ResourceManager.GetString("TemporaryToolEditForm_4_JP", resourceCulture);
            }
        }
        
        internal static string TemporaryToolEditForm_5_EN {
            get {
                return ResourceManager.GetString("TemporaryToolEditForm_5_EN", resourceCulture);
            }
        }
        
        internal static string TemporaryToolEditForm_5_JP {
            get {
                return ResourceManager.GetString("TemporaryToolEditForm_5_JP", resourceCulture);
            }
        }
        
        internal static string TemporaryToolEditForm_6_EN {
            get {
                return ResourceManager.GetString("TemporaryToolEditForm_6_EN", resourceCulture);
            }
        }
        
        internal static string TemporaryToolEditForm_6_JP {
            get {
                return ResourceManager.GetString("TemporaryToolEditForm_6_JP", resourceCulture);
            }
        }
        
        internal static string TemporaryToolEditForm_7_EN {
            get {
                return ResourceManager.GetString("TemporaryToolEditForm_7_EN", resourceCulture);
            }
        }
        
        internal static string TemporaryToolEditForm_7_JP {
            get {
                return ResourceManager.GetString("TemporaryToolEditForm_7_JP", resourceCulture);
            }
        }
        
        internal static string TemporaryToolEditForm_8_EN {
            get {
                return ResourceManager.GetString("TemporaryToolEditForm_8_EN", resourceCulture);
            }
        }
        
        internal static string TemporaryToolEditForm_8_JP {
            get {
                return ResourceManager.GetString("TemporaryToolEditForm_8_JP", resourceCulture);
            }
        }
        
        internal static string TermsForm_1_EN {
            get {
                return ResourceManager.GetString("TermsForm_1_EN", resourceCulture);
            }
        }
        
        internal static string TermsForm_1_JP {
            get {
                return ResourceManager.GetString("TermsForm_1_JP", resourceCulture);
            }
        }
        
        internal static string TermsForm_10_EN {
            get {
                return ResourceManager.GetString("TermsForm_10_EN", resourceCulture);
            }
        }
        
        internal static string TermsForm_10_JP {
            get {
                return ResourceManager.GetString("TermsForm_10_JP", resourceCulture);
            }
        }
        
        internal static string TermsForm_11_EN {
            get {
                return ResourceManager.GetString("TermsForm_11_EN", resourceCulture);
            }
        }
        
        internal static string TermsForm_11_JP {
            get {
                return ResourceManager.GetString("TermsForm_11_JP", resourceCulture);
            }
        }
        
        internal static string TermsForm_12_EN {
            get {
                return ResourceManager.GetString("TermsForm_12_EN", resourceCulture);
            }
        }
        
        internal static string TermsForm_12_JP {
            get {
                return ResourceManager.GetString("TermsForm_12_JP", resourceCulture);
            }
        }
        
        internal static string TermsForm_2_EN {
            get {
                return ResourceManager.GetString("TermsForm_2_EN", resourceCulture);
            }
        }
        
        internal static string TermsForm_2_JP {
            get {
                return ResourceManager.GetString("TermsForm_2_JP", resourceCulture);
            }
        }
        
        internal static string TermsForm_3_EN {
            get {
                return ResourceManager.GetString("TermsForm_3_EN", resourceCulture);
            }
        }
        
        internal static string TermsForm_3_JP {
            get {
                return ResourceManager.GetString("TermsForm_3_JP", resourceCulture);
            }
        }
        
        internal static string TermsForm_4_EN {
            get {
                return ResourceManager.GetString("TermsForm_4_EN", resourceCulture);
            }
        }
        
        internal static string TermsForm_4_JP {
            get {
                return ResourceManager.GetString("TermsForm_4_JP", resourceCulture);
            }
        }
        
        internal static string TermsForm_5_EN {
            get {
                return ResourceManager.GetString("TermsForm_5_EN", resourceCulture);
            }
        }
        
        internal static string TermsForm_5_JP {
            get {
                return ResourceManager.GetString("TermsForm_5_JP", resourceCulture);
            }
        }
        
        internal static string TermsForm_6_EN {
            get {
                return ResourceManager.GetString("TermsForm_6_EN", resourceCulture);
            }
        }
        
        internal static string TermsForm_6_JP {
            get {
                return ResourceManager.GetString("TermsForm_6_JP", resourceCulture);
            }
        }
        
        internal static string TermsForm_7_EN {
            get {
                return ResourceManager.GetString("TermsForm_7_EN", resourceCulture);
            }
        }
        
        internal static string TermsForm_7_JP {
            get {
                return ResourceManager.GetString("TermsForm_7_JP", resourceCulture);
            }
        }
        
        internal static string TermsForm_8_EN {
            get {
                return ResourceManager.GetString("TermsForm_8_EN", resourceCulture);
            }
        }
        
        internal static string TermsForm_8_JP {
            get {
                return ResourceManager.GetString("TermsForm_8_JP", resourceCulture);
            }
        }
        
        internal static string TermsForm_9_EN {
            get {
                return ResourceManager.GetString("TermsForm_9_EN", resourceCulture);
            }
        }
        
        internal static string TermsForm_9_JP {
            get {
                return ResourceManager.GetString("TermsForm_9_JP", resourceCulture);
            }
        }
        
        internal static string TimeStudyFile_1_EN {
            get {
                return ResourceManager.GetString("TimeStudyFile_1_EN", resourceCulture);
            }
        }
        
        internal static string TimeStudyFile_1_JP {
            get {
                return ResourceManager.GetString("TimeStudyFile_1_JP", resourceCulture);
            }
        }
        
        internal static string TimeStudyFile_10_EN {
            get {
                return ResourceManager.GetString("TimeStudyFile_10_EN", resourceCulture);
            }
        }
        
        internal static string TimeStudyFile_10_JP {
            get {
                return ResourceManager.GetString("TimeStudyFile_10_JP", resourceCulture);
            }
        }
        
        internal static string TimeStudyFile_2_EN {
            get {
                return ResourceManager.GetString("TimeStudyFile_2_EN", resourceCulture);
            }
        }
        
        internal static string TimeStudyFile_2_JP {
            get {
                return ResourceManager.GetString("TimeStudyFile_2_JP", resourceCulture);
            }
        }
        
        internal static string TimeStudyFile_3_EN {
            get {
                return ResourceManager.GetString("TimeStudyFile_3_EN", resourceCulture);
            }
        }
        
        internal static string TimeStudyFile_3_JP {
            get {
                return ResourceManager.GetString("TimeStudyFile_3_JP", resourceCulture);
            }
        }
        
        internal static string TimeStudyFile_4_EN {
            get {
                return ResourceManager.GetString("TimeStudyFile_4_EN", resourceCulture);
            }
        }
        
        internal static string TimeStudyFile_4_JP {
            get {
                return ResourceManager.GetString("TimeStudyFile_4_JP", resourceCulture);
            }
        }
        
        internal static string TimeStudyFile_5_EN {
            get {
                return ResourceManager.GetString("TimeStudyFile_5_EN", resourceCulture);
            }
        }
        
        internal static string TimeStudyFile_5_JP {
            get {
                return ResourceManager.GetString("TimeStudyFile_5_JP", resourceCulture);
            }
        }
        
        internal static string TimeStudyFile_6_EN {
            get {
                return ResourceManager.GetString("TimeStudyFile_6_EN", resourceCulture);
            }
        }
        
        internal static string TimeStudyFile_6_JP {
            get {
                return ResourceManager.GetString("TimeStudyFile_6_JP", resourceCulture);
            }
        }
        
        internal static string TimeStudyFile_7_EN {
            get {
                return ResourceManager.GetString("TimeStudyFile_7_EN", resourceCulture);
            }
        }
        
        internal static string TimeStudyFile_7_JP {
            get {
                return ResourceManager.GetString("TimeStudyFile_7_JP", resourceCulture);
            }
        }
    }
}
