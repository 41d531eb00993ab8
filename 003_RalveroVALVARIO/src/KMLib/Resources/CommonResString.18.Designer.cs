namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {

        internal static string TimeStudyFile_8_EN {
            get {
                return ResourceManager.GetString("TimeStudyFile_8_EN", resourceCulture);
            }
        }

        internal static string TimeStudyFile_8_JP {
            get {
                return ResourceManager.GetString("TimeStudyFile_8_JP", resourceCulture);
            }
        }

        internal static string TimeStudyFile_9_EN {
            get {
                return ResourceManager.GetString("TimeStudyFile_9_EN", resourceCulture);
            }
        }

        internal static string TimeStudyFile_9_JP {
            get {
                return ResourceManager.GetString("TimeStudyFile_9_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_1_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_1_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_1_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_1_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_10_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_10_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_10_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_10_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_11_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_11_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_11_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_11_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_12_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_12_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_12_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_12_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_13_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_13_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_13_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_13_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_14_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_14_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_14_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_14_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_15_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_15_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_15_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_15_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_16_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_16_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_16_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_16_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_17_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_17_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_17_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_17_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_18_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_18_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_18_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_18_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_19_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_19_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_19_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_19_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_2_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_2_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_2_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_2_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_20_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_20_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_20_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_20_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_21_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_21_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_21_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_21_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_22_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_22_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_22_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_22_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_23_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_23_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_23_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_23_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_24_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_24_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_24_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_24_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_25_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_25_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_25_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_25_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_26_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_26_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_26_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_26_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_27_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_27_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_27_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_27_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_28_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_28_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_28_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_28_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_29_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_29_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_29_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_29_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_3_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_3_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_3_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_3_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_30_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_30_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_30_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_30_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_31_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_31_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_31_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_31_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_32_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_32_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_32_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_32_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_33_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_33_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_33_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_33_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_34_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_34_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_34_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_34_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_35_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_35_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_35_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_35_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_36_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_36_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_36_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_36_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_37_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_37_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_37_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_37_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_38_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_38_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_38_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_38_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_39_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_39_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_39_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_39_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_4_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_4_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_4_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_4_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_40_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_40_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_40_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_40_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_41_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_41_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_41_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_41_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_42_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_42_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_42_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_42_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_43_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_43_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_43_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_43_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_44_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_44_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_44_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_44_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_45_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_45_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_45_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_45_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_46_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_46_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_46_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_46_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_47_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_47_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_47_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_47_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_48_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_48_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_48_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_48_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_49_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_49_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_49_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_49_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_5_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_5_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_5_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_5_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_50_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_50_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_50_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_50_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_51_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_51_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_51_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_51_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_52_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_52_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_52_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_52_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_53_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_53_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_53_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_53_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_54_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_54_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_54_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_54_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_55_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_55_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_55_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_55_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_56_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_56_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_56_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_56_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_57_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_57_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_57_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_57_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_58_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_58_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_58_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_58_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_59_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_59_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_59_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_59_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_6_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_6_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_6_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_6_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_60_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_60_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_60_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_60_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_61_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_61_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_61_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_61_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_62_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_62_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_62_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_62_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_63_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_63_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_63_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_63_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_64_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_64_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_64_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_64_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_65_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_65_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_65_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_65_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_66_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_66_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_66_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_66_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_67_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_67_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_67_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_67_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_68_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_68_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_68_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_68_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_69_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_69_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_69_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_69_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_7_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_7_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_7_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_7_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_70_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_70_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_70_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_70_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_71_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_71_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_71_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_71_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_72_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_72_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_72_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_72_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_73_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_73_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_73_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_73_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_74_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_74_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_74_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_74_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_75_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_75_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_75_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_75_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_76_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_76_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_76_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_76_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_77_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_77_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_77_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_77_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_78_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_78_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_78_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_78_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_79_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_79_EN", resourceCulture);
            }
        }
        
        internal static string ToolAddInfos_79_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_79_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_8_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_8_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_8_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_8_JP", resourceCulture);
            }
        }

        internal static string ToolAddInfos_9_EN {
            get {
                return ResourceManager.GetString("ToolAddInfos_9_EN", resourceCulture);
            }
        }

        internal static string ToolAddInfos_9_JP {
            get {
                return ResourceManager.GetString("ToolAddInfos_9_JP", resourceCulture);
            }
        }

        internal static string ToolCategoryExpressionParameter_1_EN {
            get {
                return ResourceManager.GetString("ToolCategoryExpressionParameter_1_EN", resourceCulture);
            }
        }

        internal static string ToolCategoryExpressionParameter_1_JP {
            get {
                return ResourceManager.GetString("ToolCategoryExpressionParameter_1_JP", resourceCulture);
            }
        }

        internal static string ToolCategoryExpressionParameter_2_EN {
            get {
                return ResourceManager.GetString("ToolCategoryExpressionParameter_2_EN", resourceCulture);
            }
        }

        internal static string ToolCategoryExpressionParameter_2_JP {
            get {
                return ResourceManager.GetString("ToolCategoryExpressionParameter_2_JP", resourceCulture);
            }
        }

        internal static string ToolCategoryExpressionParameter_3_EN {
            get {
                return ResourceManager.GetString("ToolCategoryExpressionParameter_3_EN", resourceCulture);
            }
        }

        internal static string ToolCategoryExpressionParameter_3_JP {
            get {
                return ResourceManager.GetString("ToolCategoryExpressionParameter_3_JP", resourceCulture);
            }
        }

        internal static string ToolCategoryExpressionParameter_4_EN {
            get {
                return ResourceManager.GetString("ToolCategoryExpressionParameter_4_EN", resourceCulture);
            }
        }

        internal static string ToolCategoryExpressionParameter_4_JP {
            get {
                return ResourceManager.GetString("ToolCategoryExpressionParameter_4_JP", resourceCulture);
            }
        }

        internal static string ToolCategoryExpressionParameter_5_EN {
            get {
                return ResourceManager.GetString("ToolCategoryExpressionParameter_5_EN", resourceCulture);
            }
        }

        internal static string ToolCategoryExpressionParameter_5_JP {
            get {
                return ResourceManager.GetString("ToolCategoryExpressionParameter_5_JP", resourceCulture);
            }
        }

        internal static string ToolCategoryExpressionParameter_6_EN {
            get {
                return ResourceManager.GetString("ToolCategoryExpressionParameter_6_EN", resourceCulture);
            }
        }

        internal static string ToolCategoryExpressionParameter_6_JP {
            get {
                return ResourceManager.GetString("ToolCategoryExpressionParameter_6_JP", resourceCulture);
            }
        }

        internal static string ToolCategoryExpressionParameter_7_EN {
            get {
                return ResourceManager.GetString("ToolCategoryExpressionParameter_7_EN", resourceCulture);
            }
        }

        internal static string ToolCategoryExpressionParameter_7_JP {
            get {
                return ResourceManager.GetString("ToolCategoryExpressionParameter_7_JP", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_1_EN {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_1_EN", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_1_JP {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_1_JP", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_2_EN {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_2_EN", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_2_JP {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_2_JP", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_3_EN {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_3_EN", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_3_JP {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_3_JP", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_4_EN {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_4_EN", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_4_JP {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_4_JP", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_5_EN {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_5_EN", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_5_JP {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_5_JP", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_6_EN {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_6_EN", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_6_JP {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_6_JP", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_7_EN {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_7_EN", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_7_JP {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_7_JP", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_8_EN {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_8_EN", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_8_JP {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_8_JP", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_9_EN {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_9_EN", resourceCulture);
            }
        }

        internal static string ToolChangeConfigForm_9_JP {
            get {
                return ResourceManager.GetString("ToolChangeConfigForm_9_JP", resourceCulture);
            }
        }

        internal static string ToolChangeConfigSeq_1_EN {
            get {
                return ResourceManager.GetString("ToolChangeConfigSeq_1_EN", resourceCulture);
            }
        }

        internal static string ToolChangeConfigSeq_1_JP {
            get {
                return ResourceManager.GetString("ToolChangeConfigSeq_1_JP", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_1_EN {
            get {
                return ResourceManager.GetString("ToolChangeValueType_1_EN", resourceCulture);
            }
        }
    }
}
