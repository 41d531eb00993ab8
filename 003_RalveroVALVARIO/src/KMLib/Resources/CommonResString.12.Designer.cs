namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {
        
        internal static string MachineInfoViewCtrl_11_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_11_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_110_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_110_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_110_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_110_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_111_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_111_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_111_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_111_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_112_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_112_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_112_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_112_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_113_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_113_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_113_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_113_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_114_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_114_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_114_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_114_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_115_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_115_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_115_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_115_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_116_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_116_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_116_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_116_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_117_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_117_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_117_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_117_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_118_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_118_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_118_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_118_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_119_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_119_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_119_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_119_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_12_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_12_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_12_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_12_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_120_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_120_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_120_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_120_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_121_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_121_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_121_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_121_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_122_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_122_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_122_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_122_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_123_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_123_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_123_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_123_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_124_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_124_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_124_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_124_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_125_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_125_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_125_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_125_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_126_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_126_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_126_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_126_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_127_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_127_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_127_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_127_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_13_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_13_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_13_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_13_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_14_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_14_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_14_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_14_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_15_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_15_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_15_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_15_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_16_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_16_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_16_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_16_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_17_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_17_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_17_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_17_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_18_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_18_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_18_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_18_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_19_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_19_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_19_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_19_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_2_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_2_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_2_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_2_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_20_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_20_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_20_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_20_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_21_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_21_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_21_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_21_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_22_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_22_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_22_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_22_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_23_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_23_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_23_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_23_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_24_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_24_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_24_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_24_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_25_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_25_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_25_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_25_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_26_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_26_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_26_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_26_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_27_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_27_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_27_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_27_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_28_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_28_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_28_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_28_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_29_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_29_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_29_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_29_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_3_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_3_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_3_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_3_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_30_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_30_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_30_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_30_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_31_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_31_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_31_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_31_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_32_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_32_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_32_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_32_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_33_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_33_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_33_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_33_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_34_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_34_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_34_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_34_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_35_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_35_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_35_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_35_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_36_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_36_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_36_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_36_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_37_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_37_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_37_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_37_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_38_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_38_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_38_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_38_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_39_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_39_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_39_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_39_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_4_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_4_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_4_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_4_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_40_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_40_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_40_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_40_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_41_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_41_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_41_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_41_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_42_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_42_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_42_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_42_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_43_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_43_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_43_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_43_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_44_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_44_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_44_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_44_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_45_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_45_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_45_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_45_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_46_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_46_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_46_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_46_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_47_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_47_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_47_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_47_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_48_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_48_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_48_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_48_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_49_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_49_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_49_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_49_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_5_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_5_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_5_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_5_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_50_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_50_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_50_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_50_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_51_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_51_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_51_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_51_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_52_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_52_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_52_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_52_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_53_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_53_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_53_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_53_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_54_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_54_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_54_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_54_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_55_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_55_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_55_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_55_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_56_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_56_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_56_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_56_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_57_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_57_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_57_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_57_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_58_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_58_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_58_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_58_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_59_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_59_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_59_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_59_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_6_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_6_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_6_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_6_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_60_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_60_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_60_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_60_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_61_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_61_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_61_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_61_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_62_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_62_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_62_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_62_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_63_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_63_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_63_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_63_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_64_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_64_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_64_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_64_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_65_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_65_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_65_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_65_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_66_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_66_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_66_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_66_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_67_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_67_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_67_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_67_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_68_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_68_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_68_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_68_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_69_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_69_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_69_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_69_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_7_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_7_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_7_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_7_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_70_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_70_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_70_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_70_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_71_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_71_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_71_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_71_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_72_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_72_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_72_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_72_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_73_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_73_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_73_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_73_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_74_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_74_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_74_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_74_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_75_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_75_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_75_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_75_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_76_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_76_EN", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_76_JP {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_76_JP", resourceCulture);
            }
        }
        
        internal static string MachineInfoViewCtrl_77_EN {
            get {
                return ResourceManager.GetString("MachineInfoViewCtrl_77_EN", resourceCulture);
            }
        }
    }
}
