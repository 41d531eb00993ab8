namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {
        
        internal static string CutPathGraphs_71_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_71_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_71_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_71_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_72_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_72_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_72_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_72_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_73_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_73_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_73_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_73_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_74_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_74_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_74_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_74_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_8_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_8_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_8_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_8_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_9_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_9_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_9_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_9_JP", resourceCulture);
            }
        }
        
        internal static string CutResult_1_EN {
            get {
                return ResourceManager.GetString("CutResult_1_EN", resourceCulture);
            }
        }
        
        internal static string CutResult_1_JP {
            get {
                return ResourceManager.GetString("CutResult_1_JP", resourceCulture);
            }
        }
        
        internal static string CutResult_10_EN {
            get {
                return ResourceManager.GetString("CutResult_10_EN", resourceCulture);
            }
        }
        
        internal static string CutResult_10_JP {
            get {
                return ResourceManager.GetString("CutResult_10_JP", resourceCulture);
            }
        }
        
        internal static string CutResult_11_EN {
            get {
                return ResourceManager.GetString("CutResult_11_EN", resourceCulture);
            }
        }
        
        internal static string CutResult_11_JP {
            get {
                return ResourceManager.GetString("CutResult_11_JP", resourceCulture);
            }
        }
        
        internal static string CutResult_12_EN {
            get {
                return ResourceManager.GetString("CutResult_12_EN", resourceCulture);
            }
        }
        
        internal static string CutResult_12_JP {
            get {
                return ResourceManager.GetString("CutResult_12_JP", resourceCulture);
            }
        }
        
        internal static string CutResult_2_EN {
            get {
                return ResourceManager.GetString("CutResult_2_EN", resourceCulture);
            }
        }
        
        internal static string CutResult_2_JP {
            get {
                return ResourceManager.GetString("CutResult_2_JP", resourceCulture);
            }
        }
        
        internal static string CutResult_3_EN {
            get {
                return ResourceManager.GetString("CutResult_3_EN", resourceCulture);
            }
        }
        
        internal static string CutResult_3_JP {
            get {
                return ResourceManager.GetString("CutResult_3_JP", resourceCulture);
            }
        }
        
        internal static string CutResult_4_EN {
            get {
                return ResourceManager.GetString("CutResult_4_EN", resourceCulture);
            }
        }
        
        internal static string CutResult_4_JP {
            get {
                return ResourceManager.GetString("CutResult_4_JP", resourceCulture);
            }
        }
        
        internal static string CutResult_5_EN {
            get {
                return ResourceManager.GetString("CutResult_5_EN", resourceCulture);
            }
        }
        
        internal static string CutResult_5_JP {
            get {
                return ResourceManager.GetString("CutResult_5_JP", resourceCulture);
            }
        }
        
        internal static string CutResult_6_EN {
            get {
                return ResourceManager.GetString("CutResult_6_EN", resourceCulture);
            }
        }
        
        internal static string CutResult_6_JP {
            get {
                return ResourceManager.GetString("CutResult_6_JP", resourceCulture);
            }
        }
        
        internal static string CutResult_7_EN {
            get {
                return ResourceManager.GetString("CutResult_7_EN", resourceCulture);
            }
        }
        
        internal static string CutResult_7_JP {
            get {
                return ResourceManager.GetString("CutResult_7_JP", resourceCulture);
            }
        }
        
        internal static string CutResult_8_EN {
            get {
                return ResourceManager.GetString("CutResult_8_EN", resourceCulture);
            }
        }
        
        internal static string CutResult_8_JP {
            get {
                return ResourceManager.GetString("CutResult_8_JP", resourceCulture);
            }
        }
        
        internal static string CutResult_9_EN {
            get {
                return ResourceManager.GetString("CutResult_9_EN", resourceCulture);
            }
        }
        
        internal static string CutResult_9_JP {
            get {
                return ResourceManager.GetString("CutResult_9_JP", resourceCulture);
            }
        }
        
        internal static string CutResult2_1_EN {
            get {
                return ResourceManager.GetString("CutResult2_1_EN", resourceCulture);
            }
        }
        
        internal static string CutResult2_1_JP {
            get {
                return ResourceManager.GetString("CutResult2_1_JP", resourceCulture);
            }
        }
        
        internal static string CutResultFile_1_EN {
            get {
                return ResourceManager.GetString("CutResultFile_1_EN", resourceCulture);
            }
        }
        
        internal static string CutResultFile_1_JP {
            get {
                return ResourceManager.GetString("CutResultFile_1_JP", resourceCulture);
            }
        }
        
        internal static string CutResultFile_2_EN {
            get {
                return ResourceManager.GetString("CutResultFile_2_EN", resourceCulture);
            }
        }
        
        internal static string CutResultFile_2_JP {
            get {
                return ResourceManager.GetString("CutResultFile_2_JP", resourceCulture);
            }
        }
        
        internal static string CutResultFile_3_EN {
            get {
                return ResourceManager.GetString("CutResultFile_3_EN", resourceCulture);
            }
        }
        
        internal static string CutResultFile_3_JP {
            get {
                return ResourceManager.GetString("CutResultFile_3_JP", resourceCulture);
            }
        }
        
        internal static string CutResultFile_4_EN {
            get {
                return ResourceManager.GetString("CutResultFile_4_EN", resourceCulture);
            }
        }
        
        internal static string CutResultFile_4_JP {
            get {
                return ResourceManager.GetString("CutResultFile_4_JP", resourceCulture);
            }
        }
        
        internal static string CutResultFile_5_EN {
            get {
                return ResourceManager.GetString("CutResultFile_5_EN", resourceCulture);
            }
        }
        
        internal static string CutResultFile_5_JP {
            get {
                return ResourceManager.GetString("CutResultFile_5_JP", resourceCulture);
            }
        }
        
        internal static string CutResultFile_6_EN {
            get {
                return ResourceManager.GetString("CutResultFile_6_EN", resourceCulture);
            }
        }
        
        internal static string CutResultFile_6_JP {
            get {
                return ResourceManager.GetString("CutResultFile_6_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_1_EN {
            get {
                return ResourceManager.GetString("CutResultForm_1_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_1_JP {
            get {
                return ResourceManager.GetString("CutResultForm_1_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_10_EN {
            get {
                return ResourceManager.GetString("CutResultForm_10_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_10_JP {
            get {
                return ResourceManager.GetString("CutResultForm_10_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_11_EN {
            get {
                return ResourceManager.GetString("CutResultForm_11_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_11_JP {
            get {
                return ResourceManager.GetString("CutResultForm_11_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_12_EN {
            get {
                return ResourceManager.GetString("CutResultForm_12_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_12_JP {
            get {
                return ResourceManager.GetString("CutResultForm_12_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_13_EN {
            get {
                return ResourceManager.GetString("CutResultForm_13_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_13_JP {
            get {
                return ResourceManager.GetString("CutResultForm_13_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_14_EN {
            get {
                return ResourceManager.GetString("CutResultForm_14_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_14_JP {
            get {
                return ResourceManager.GetString("CutResultForm_14_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_15_EN {
            get {
                return ResourceManager.GetString("CutResultForm_15_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_15_JP {
            get {
                return ResourceManager.GetString("CutResultForm_15_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_16_EN {
            get {
                return ResourceManager.GetString("CutResultForm_16_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_16_JP {
            get {
                return ResourceManager.GetString("CutResultForm_16_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_17_EN {
            get {
                return ResourceManager.GetString("CutResultForm_17_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_17_JP {
            get {
                return ResourceManager.GetString("CutResultForm_17_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_18_EN {
            get {
                return ResourceManager.GetString("CutResultForm_18_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_18_JP {
            get {
                return ResourceManager.GetString("CutResultForm_18_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_19_EN {
            get {
                return ResourceManager.GetString("CutResultForm_19_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_19_JP {
            get {
                return ResourceManager.GetString("CutResultForm_19_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_2_EN {
            get {
                return ResourceManager.GetString("CutResultForm_2_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_2_JP {
            get {
                return ResourceManager.GetString("CutResultForm_2_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_20_EN {
            get {
                return ResourceManager.GetString("CutResultForm_20_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_20_JP {
            get {
                return ResourceManager.GetString("CutResultForm_20_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_21_EN {
            get {
                return ResourceManager.GetString("CutResultForm_21_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_21_JP {
            get {
                return ResourceManager.GetString("CutResultForm_21_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_22_EN {
            get {
                return ResourceManager.GetString("CutResultForm_22_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_22_JP {
            get {
                return ResourceManager.GetString("CutResultForm_22_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_23_EN {
            get {
                return ResourceManager.GetString("CutResultForm_23_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_23_JP {
            get {
                return ResourceManager.GetString("CutResultForm_23_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_24_EN {
            get {
                return ResourceManager.GetString("CutResultForm_24_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_24_JP {
            get {
                return ResourceManager.GetString("CutResultForm_24_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_25_EN {
            get {
                return ResourceManager.GetString("CutResultForm_25_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_25_JP {
            get {
                return ResourceManager.GetString("CutResultForm_25_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_26_EN {
            get {
                return ResourceManager.GetString("CutResultForm_26_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_26_JP {
            get {
                return ResourceManager.GetString("CutResultForm_26_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_27_EN {
            get {
                return ResourceManager.GetString("CutResultForm_27_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_27_JP {
            get {
                return ResourceManager.GetString("CutResultForm_27_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_28_EN {
            get {
                return ResourceManager.GetString("CutResultForm_28_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_28_JP {
            get {
                return ResourceManager.GetString("CutResultForm_28_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_29_EN {
            get {
                return ResourceManager.GetString("CutResultForm_29_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_29_JP {
            get {
                return ResourceManager.GetString("CutResultForm_29_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_3_EN {
            get {
                return ResourceManager.GetString("CutResultForm_3_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_3_JP {
            get {
                return ResourceManager.GetString("CutResultForm_3_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_30_EN {
            get {
                return ResourceManager.GetString("CutResultForm_30_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_30_JP {
            get {
                return ResourceManager.GetString("CutResultForm_30_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_31_EN {
            get {
                return ResourceManager.GetString("CutResultForm_31_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_31_JP {
            get {
                return ResourceManager.GetString("CutResultForm_31_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_32_EN {
            get {
                return ResourceManager.GetString("CutResultForm_32_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_32_JP {
            get {
                return ResourceManager.GetString("CutResultForm_32_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_33_EN {
            get {
                return ResourceManager.GetString("CutResultForm_33_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_33_JP {
            get {
                return ResourceManager.GetString("CutResultForm_33_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_34_EN {
            get {
                return ResourceManager.GetString("CutResultForm_34_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_34_JP {
            get {
                return ResourceManager.GetString("CutResultForm_34_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_35_EN {
            get {
                return ResourceManager.GetString("CutResultForm_35_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_35_JP {
            get {
                return ResourceManager.GetString("CutResultForm_35_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_36_EN {
            get {
                return ResourceManager.GetString("CutResultForm_36_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_36_JP {
            get {
                return ResourceManager.GetString("CutResultForm_36_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_37_EN {
            get {
                return ResourceManager.GetString("CutResultForm_37_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_37_JP {
            get {
                return ResourceManager.GetString("CutResultForm_37_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_38_EN {
            get {
                return ResourceManager.GetString("CutResultForm_38_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_38_JP {
            get {
                return ResourceManager.GetString("CutResultForm_38_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_39_EN {
            get {
                return ResourceManager.GetString("CutResultForm_39_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_39_JP {
            get {
                return ResourceManager.GetString("CutResultForm_39_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_4_EN {
            get {
                return ResourceManager.GetString("CutResultForm_4_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_4_JP {
            get {
                return ResourceManager.GetString("CutResultForm_4_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_40_EN {
            get {
                return ResourceManager.GetString("CutResultForm_40_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_40_JP {
            get {
                return ResourceManager.GetString("CutResultForm_40_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_41_EN {
            get {
                return ResourceManager.GetString("CutResultForm_41_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_41_JP {
            get {
                return ResourceManager.GetString("CutResultForm_41_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_42_EN {
            get {
                return ResourceManager.GetString("CutResultForm_42_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_42_JP {
            get {
                return ResourceManager.GetString("CutResultForm_42_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_5_EN {
            get {
                return ResourceManager.GetString("CutResultForm_5_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_5_JP {
            get {
                return ResourceManager.GetString("CutResultForm_5_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_6_EN {
            get {
                return ResourceManager.GetString("CutResultForm_6_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_6_JP {
            get {
                return ResourceManager.GetString("CutResultForm_6_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_7_EN {
            get {
                return ResourceManager.GetString("CutResultForm_7_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_7_JP {
            get {
                return ResourceManager.GetString("CutResultForm_7_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_8_EN {
            get {
                return ResourceManager.GetString("CutResultForm_8_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_8_JP {
            get {
                return ResourceManager.GetString("CutResultForm_8_JP", resourceCulture);
            }
        }
        
        internal static string CutResultForm_9_EN {
            get {
                return ResourceManager.GetString("CutResultForm_9_EN", resourceCulture);
            }
        }
        
        internal static string CutResultForm_9_JP {
            get {
                return ResourceManager.GetString("CutResultForm_9_JP", resourceCulture);
            }
        }
        
        internal static string CutResultOverlayConfig_1_EN {
            get {
                return ResourceManager.GetString("CutResultOverlayConfig_1_EN", resourceCulture);
            }
        }
        
        internal static string CutResultOverlayConfig_1_JP {
            get {
                return ResourceManager.GetString("CutResultOverlayConfig_1_JP", resourceCulture);
            }
        }
        
        internal static string CutResultOverlayConfig_2_EN {
            get {
                return ResourceManager.GetString("CutResultOverlayConfig_2_EN", resourceCulture);
            }
        }
        
        internal static string CutResultOverlayConfig_2_JP {
            get {
                return ResourceManager.GetString("CutResultOverlayConfig_2_JP", resourceCulture);
            }
        }
        
        internal static string CutResultOverlayConfig_3_EN {
            get {
                return ResourceManager.GetString("CutResultOverlayConfig_3_EN", resourceCulture);
            }
        }
        
        internal static string CutResultOverlayConfig_3_JP {
            get {
                return ResourceManager.GetString("CutResultOverlayConfig_3_JP", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_1_EN {
            get {
                return ResourceManager.GetString("CutResultSearchForm_1_EN", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_1_JP {
            get {
                return ResourceManager.GetString("CutResultSearchForm_1_JP", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_10_EN {
            get {
                return ResourceManager.GetString("CutResultSearchForm_10_EN", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_10_JP {
            get {
                return ResourceManager.GetString("CutResultSearchForm_10_JP", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_11_EN {
            get {
                return ResourceManager.GetString("CutResultSearchForm_11_EN", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_11_JP {
            get {
                return ResourceManager.GetString("CutResultSearchForm_11_JP", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_12_EN {
            get {
                return ResourceManager.GetString("CutResultSearchForm_12_EN", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_12_JP {
            get {
                return ResourceManager.GetString("CutResultSearchForm_12_JP", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_2_EN {
            get {
                return ResourceManager.GetString("CutResultSearchForm_2_EN", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_2_JP {
            get {
                return ResourceManager.GetString("CutResultSearchForm_2_JP", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_3_EN {
            get {
                return ResourceManager.GetString("CutResultSearchForm_3_EN", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_3_JP {
            get {
                return ResourceManager.GetString("CutResultSearchForm_3_JP", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_4_EN {
            get {
                return ResourceManager.GetString("CutResultSearchForm_4_EN", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_4_JP {
            get {
                return ResourceManager.GetString("CutResultSearchForm_4_JP", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_5_EN {
            get {
                return ResourceManager.GetString("CutResultSearchForm_5_EN", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_5_JP {
            get {
                return ResourceManager.GetString("CutResultSearchForm_5_JP", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_6_EN {
            get {
                return ResourceManager.GetString("CutResultSearchForm_6_EN", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_6_JP {
            get {
                return ResourceManager.GetString("CutResultSearchForm_6_JP", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_7_EN {
            get {
                return ResourceManager.GetString("CutResultSearchForm_7_EN", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_7_JP {
            get {
                return ResourceManager.GetString("CutResultSearchForm_7_JP", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_8_EN {
            get {
                return ResourceManager.GetString("CutResultSearchForm_8_EN", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_8_JP {
            get {
                return ResourceManager.GetString("CutResultSearchForm_8_JP", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_9_EN {
            get {
                return ResourceManager.GetString("CutResultSearchForm_9_EN", resourceCulture);
            }
        }
        
        internal static string CutResultSearchForm_9_JP {
            get {
                return ResourceManager.GetString("CutResultSearchForm_9_JP", resourceCulture);
            }
        }
        
        internal static string CutResultSeq_1_EN {
            get {
                return ResourceManager.GetString("CutResultSeq_1_EN", resourceCulture);
            }
        }
        
        internal static string CutResultSeq_1_JP {
            get {
                return ResourceManager.GetString("CutResultSeq_1_JP", resourceCulture);
            }
        }
        
        internal static string CutResultSeq_2_EN {
            get {
                return ResourceManager.GetString("CutResultSeq_2_EN", resourceCulture);
            }
        }
        
        internal static string CutResultSeq_2_JP {
            get {
                return ResourceManager.GetString("CutResultSeq_2_JP", resourceCulture);
            }
        }
        
        internal static string CutResultSeq_3_EN {
            get {
                return ResourceManager.GetString("CutResultSeq_3_EN", resourceCulture);
            }
        }
        
        internal static string CutResultSeq_3_JP {
            get {
                return ResourceManager.GetString("CutResultSeq_3_JP", resourceCulture);
            }
        }
        
        internal static string CutResultSeq_4_EN {
            get {
                return ResourceManager.GetString("CutResultSeq_4_EN", resourceCulture);
            }
        }
        
        internal static string CutResultSeq_4_JP {
            get {
                return ResourceManager.GetString("CutResultSeq_4_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_1_EN {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_1_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_1_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_1_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_10_EN {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_10_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_10_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_10_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_11_EN {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_11_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_11_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_11_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_12_EN {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_12_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_12_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_12_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_13_EN {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_13_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_13_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_13_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_14_EN {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_14_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_14_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_14_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_15_EN {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_15_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_15_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_15_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_16_EN {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_16_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_16_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_16_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_17_EN {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_17_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_17_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_17_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_18_EN {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_18_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_18_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_18_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_19_EN {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_19_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_19_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_19_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_2_EN {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_2_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_2_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_2_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_20_EN {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_20_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_20_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_20_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_21_EN {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_21_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_21_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_21_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_22_EN {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_22_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_22_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_22_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_23_EN {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_23_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeAnalysisColumns_23_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_23_JP", resourceCulture);
            }
        }
    }
}
