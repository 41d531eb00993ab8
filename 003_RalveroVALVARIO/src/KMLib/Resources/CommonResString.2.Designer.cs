namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {
        
        internal static string CutPathGraphConfig_13_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_13_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_13_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_13_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_14_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_14_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_14_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_14_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_15_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_15_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_15_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_15_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_16_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_16_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_16_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_16_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_17_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_17_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_17_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_17_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_18_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_18_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_18_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_18_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_19_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_19_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_19_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_19_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_2_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_2_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_2_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_2_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_20_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_20_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_20_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_20_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_21_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_21_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_21_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_21_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_22_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_22_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_22_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_22_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_23_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_23_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_23_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_23_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_24_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_24_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_24_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_24_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_25_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_25_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_25_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_25_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_26_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_26_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_26_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_26_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_27_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_27_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_27_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_27_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_28_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_28_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_28_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_28_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_29_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_29_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_29_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_29_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_3_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_3_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_3_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_3_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_30_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_30_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_30_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_30_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_31_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_31_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_31_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_31_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_32_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_32_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_32_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_32_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_33_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_33_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_33_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_33_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_34_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_34_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_34_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_34_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_35_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_35_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_35_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_35_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_4_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_4_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_4_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_4_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_5_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_5_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_5_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_5_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_6_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_6_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_6_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_6_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_7_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_7_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_7_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_7_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_8_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_8_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_8_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_8_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_9_EN {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_9_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphConfig_9_JP {
            get {
                return ResourceManager.GetString("CutPathGraphConfig_9_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_1_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_1_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_1_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_1_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_10_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_10_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_10_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_10_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_11_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_11_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_11_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_11_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_12_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_12_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_12_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_12_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_13_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_13_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_13_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_13_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_14_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_14_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_14_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_14_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_15_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_15_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_15_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_15_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_16_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_16_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_16_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_16_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_17_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_17_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_17_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_17_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_18_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_18_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_18_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_18_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_19_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_19_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_19_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_19_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_2_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_2_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_2_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_2_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_20_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_20_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_20_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_20_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_21_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_21_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_21_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_21_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_22_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_22_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_22_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_22_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_23_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_23_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_23_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_23_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_24_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_24_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_24_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_24_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_25_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_25_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_25_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_25_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_26_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_26_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_26_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_26_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_27_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_27_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_27_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_27_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_28_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_28_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_28_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_28_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_29_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_29_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_29_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_29_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_3_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_3_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_3_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_3_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_30_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_30_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_30_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_30_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_31_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_31_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_31_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_31_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_32_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_32_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_32_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_32_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_33_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_33_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_33_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_33_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_34_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_34_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_34_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_34_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_35_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_35_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_35_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_35_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_36_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_36_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_36_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_36_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_37_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_37_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_37_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_37_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_38_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_38_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_38_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_38_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_39_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_39_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_39_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_39_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_4_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_4_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_4_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_4_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_40_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_40_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_40_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_40_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_41_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_41_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_41_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_41_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_42_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_42_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_42_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_42_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_43_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_43_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_43_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_43_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_44_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_44_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_44_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_44_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_45_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_45_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_45_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_45_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_46_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_46_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_46_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_46_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_47_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_47_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_47_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_47_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_48_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_48_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_48_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_48_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_49_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_49_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_49_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_49_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_5_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_5_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_5_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_5_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_50_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_50_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_50_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_50_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_51_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_51_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_51_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_51_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_52_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_52_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_52_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_52_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_53_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_53_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_53_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_53_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_54_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_54_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_54_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_54_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_55_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_55_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_55_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_55_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_56_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_56_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_56_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_56_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_57_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_57_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_57_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_57_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_58_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_58_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_58_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_58_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_59_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_59_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_59_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_59_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_6_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_6_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_6_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_6_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_60_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_60_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_60_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_60_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_61_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_61_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_61_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_61_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_62_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_62_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_62_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_62_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_63_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_63_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_63_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_63_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_64_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_64_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_64_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_64_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_65_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_65_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_65_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_65_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_66_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_66_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_66_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_66_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_67_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_67_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_67_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_67_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_68_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_68_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_68_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_68_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_69_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_69_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_69_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_69_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_7_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_7_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_7_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_7_JP", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_70_EN {
            get {
                return ResourceManager.GetString("CutPathGraphs_70_EN", resourceCulture);
            }
        }
        
        internal static string CutPathGraphs_70_JP {
            get {
                return ResourceManager.GetString("CutPathGraphs_70_JP", resourceCulture);
            }
        }
    }
}
