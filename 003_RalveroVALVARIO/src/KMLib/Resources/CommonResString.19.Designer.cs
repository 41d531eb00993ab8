namespace Ralvero.VALVARIO.KMLib.Resources {
    /// <summary>
    ///   厳密に型指定された、ローカライズされた文字列などを検索するためのリソース クラス。
    /// </summary>
    internal partial class CommonResString {
        
        internal static string ToolChangeValueType_1_JP {
            get {
                return ResourceManager.GetString("ToolChangeValueType_1_JP", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_10_EN {
            get {
                return ResourceManager.GetString("ToolChangeValueType_10_EN", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_10_JP {
            get {
                return ResourceManager.GetString("ToolChangeValueType_10_JP", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_11_EN {
            get {
                return ResourceManager.GetString("ToolChangeValueType_11_EN", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_11_JP {
            get {
                return ResourceManager.GetString("ToolChangeValueType_11_JP", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_12_EN {
            get {
                return ResourceManager.GetString("ToolChangeValueType_12_EN", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_12_JP {
            get {
                return ResourceManager.GetString("ToolChangeValueType_12_JP", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_13_EN {
            get {
                return ResourceManager.GetString("ToolChangeValueType_13_EN", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_13_JP {
            get {
                return ResourceManager.GetString("ToolChangeValueType_13_JP", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_14_EN {
            get {
                return ResourceManager.GetString("ToolChangeValueType_14_EN", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_14_JP {
            get {
                return ResourceManager.GetString("ToolChangeValueType_14_JP", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_2_EN {
            get {
                return ResourceManager.GetString("ToolChangeValueType_2_EN", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_2_JP {
            get {
                return ResourceManager.GetString("ToolChangeValueType_2_JP", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_3_EN {
            get {
                return ResourceManager.GetString("ToolChangeValueType_3_EN", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_3_JP {
            get {
                return ResourceManager.GetString("ToolChangeValueType_3_JP", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_4_EN {
            get {
                return ResourceManager.GetString("ToolChangeValueType_4_EN", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_4_JP {
            get {
                return ResourceManager.GetString("ToolChangeValueType_4_JP", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_5_EN {
            get {
                return ResourceManager.GetString("ToolChangeValueType_5_EN", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_5_JP {
            get {
                return ResourceManager.GetString("ToolChangeValueType_5_JP", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_6_EN {
            get {
                return ResourceManager.GetString("ToolChangeValueType_6_EN", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_6_JP {
            get {
                return ResourceManager.GetString("ToolChangeValueType_6_JP", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_7_EN {
            get {
                return ResourceManager.GetString("ToolChangeValueType_7_EN", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_7_JP {
            get {
                return ResourceManager.GetString("ToolChangeValueType_7_JP", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_8_EN {
            get {
                return ResourceManager.GetString("ToolChangeValueType_8_EN", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_8_JP {
            get {
                return ResourceManager.GetString("ToolChangeValueType_8_JP", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_9_EN {
            get {
                return ResourceManager.GetString("ToolChangeValueType_9_EN", resourceCulture);
            }
        }

        internal static string ToolChangeValueType_9_JP {
            get {
                return ResourceManager.GetString("ToolChangeValueType_9_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_1_EN {
            get {
                return ResourceManager.GetString("ToolEditor_1_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_1_JP {
            get {
                return ResourceManager.GetString("ToolEditor_1_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_10_EN {
            get {
                return ResourceManager.GetString("ToolEditor_10_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_10_JP {
            get {
                return ResourceManager.GetString("ToolEditor_10_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_100_EN {
            get {
                return ResourceManager.GetString("ToolEditor_100_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_100_JP {
            get {
                return ResourceManager.GetString("ToolEditor_100_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_101_EN {
            get {
                return ResourceManager.GetString("ToolEditor_101_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_101_JP {
            get {
                return ResourceManager.GetString("ToolEditor_101_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_102_EN {
            get {
                return ResourceManager.GetString("ToolEditor_102_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_102_JP {
            get {
                return ResourceManager.GetString("ToolEditor_102_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_103_EN {
            get {
                return ResourceManager.GetString("ToolEditor_103_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_103_JP {
            get {
                return ResourceManager.GetString("ToolEditor_103_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_104_EN {
            get {
                return ResourceManager.GetString("ToolEditor_104_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_104_JP {
            get {
                return ResourceManager.GetString("ToolEditor_104_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_105_EN {
            get {
                return ResourceManager.GetString("ToolEditor_105_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_105_JP {
            get {
                return ResourceManager.GetString("ToolEditor_105_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_106_EN {
            get {
                return ResourceManager.GetString("ToolEditor_106_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_106_JP {
            get {
                return ResourceManager.GetString("ToolEditor_106_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_107_EN {
            get {
                return ResourceManager.GetString("ToolEditor_107_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_107_JP {
            get {
                return ResourceManager.GetString("ToolEditor_107_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_108_EN {
            get {
                return ResourceManager.GetString("ToolEditor_108_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_108_JP {
            get {
                return ResourceManager.GetString("ToolEditor_108_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_109_EN {
            get {
                return ResourceManager.GetString("ToolEditor_109_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_109_JP {
            get {
                return ResourceManager.GetString("ToolEditor_109_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_11_EN {
            get {
                return ResourceManager.GetString("ToolEditor_11_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_11_JP {
            get {
                return ResourceManager.GetString("ToolEditor_11_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_110_EN {
            get {
                return ResourceManager.GetString("ToolEditor_110_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_110_JP {
            get {
                return ResourceManager.GetString("ToolEditor_110_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_111_EN {
            get {
                return ResourceManager.GetString("ToolEditor_111_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_111_JP {
            get {
                return ResourceManager.GetString("ToolEditor_111_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_112_EN {
            get {
                return ResourceManager.GetString("ToolEditor_112_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_112_JP {
            get {
                return ResourceManager.GetString("ToolEditor_112_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_113_EN {
            get {
                return ResourceManager.GetString("ToolEditor_113_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_113_JP {
            get {
                return ResourceManager.GetString("ToolEditor_113_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_114_EN {
            get {
                return ResourceManager.GetString("ToolEditor_114_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_114_JP {
            get {
                return ResourceManager.GetString("ToolEditor_114_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_115_EN {
            get {
                return ResourceManager.GetString("ToolEditor_115_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_115_JP {
            get {
                return ResourceManager.GetString("ToolEditor_115_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_116_EN {
            get {
                return ResourceManager.GetString("ToolEditor_116_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_116_JP {
            get {
                return ResourceManager.GetString("ToolEditor_116_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_117_EN {
            get {
                return ResourceManager.GetString("ToolEditor_117_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_117_JP {
            get {
                return ResourceManager.GetString("ToolEditor_117_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_118_EN {
            get {
                return ResourceManager.GetString("ToolEditor_118_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_118_JP {
            get {
                return ResourceManager.GetString("ToolEditor_118_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_119_EN {
            get {
                return ResourceManager.GetString("ToolEditor_119_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_119_JP {
            get {
                return ResourceManager.GetString("ToolEditor_119_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_12_EN {
            get {
                return ResourceManager.GetString("ToolEditor_12_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_12_JP {
            get {
                return ResourceManager.GetString("ToolEditor_12_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_120_EN {
            get {
                return ResourceManager.GetString("ToolEditor_120_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_120_JP {
            get {
                return ResourceManager.GetString("ToolEditor_120_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_121_EN {
            get {
                return ResourceManager.GetString("ToolEditor_121_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_121_JP {
            get {
                return ResourceManager.GetString("ToolEditor_121_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_122_EN {
            get {
                return ResourceManager.GetString("ToolEditor_122_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_122_JP {
            get {
                return ResourceManager.GetString("ToolEditor_122_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_123_EN {
            get {
                return ResourceManager.GetString("ToolEditor_123_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_123_JP {
            get {
                return ResourceManager.GetString("ToolEditor_123_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_124_EN {
            get {
                return ResourceManager.GetString("ToolEditor_124_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_124_JP {
            get {
                return ResourceManager.GetString("ToolEditor_124_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_125_EN {
            get {
                return ResourceManager.GetString("ToolEditor_125_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_125_JP {
            get {
                return ResourceManager.GetString("ToolEditor_125_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_126_EN {
            get {
                return ResourceManager.GetString("ToolEditor_126_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_126_JP {
            get {
                return ResourceManager.GetString("ToolEditor_126_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_127_EN {
            get {
                return ResourceManager.GetString("ToolEditor_127_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_127_JP {
            get {
                return ResourceManager.GetString("ToolEditor_127_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_128_EN {
            get {
                return ResourceManager.GetString("ToolEditor_128_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_128_JP {
            get {
                return ResourceManager.GetString("ToolEditor_128_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_129_EN {
            get {
                return ResourceManager.GetString("ToolEditor_129_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_129_JP {
            get {
                return ResourceManager.GetString("ToolEditor_129_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_13_EN {
            get {
                return ResourceManager.GetString("ToolEditor_13_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_13_JP {
            get {
                return ResourceManager.GetString("ToolEditor_13_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_130_EN {
            get {
                return ResourceManager.GetString("ToolEditor_130_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_130_JP {
            get {
                return ResourceManager.GetString("ToolEditor_130_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_131_EN {
            get {
                return ResourceManager.GetString("ToolEditor_131_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_131_JP {
            get {
                return ResourceManager.GetString("ToolEditor_131_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_132_EN {
            get {
                return ResourceManager.GetString("ToolEditor_132_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_132_JP {
            get {
                return ResourceManager.GetString("ToolEditor_132_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_133_EN {
            get {
                return ResourceManager.GetString("ToolEditor_133_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_133_JP {
            get {
                return ResourceManager.GetString("ToolEditor_133_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_14_EN {
            get {
                return ResourceManager.GetString("ToolEditor_14_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_14_JP {
            get {
                return ResourceManager.GetString("ToolEditor_14_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_15_EN {
            get {
                return ResourceManager.GetString("ToolEditor_15_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_15_JP {
            get {
                return ResourceManager.GetString("ToolEditor_15_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_16_EN {
            get {
                return ResourceManager.GetString("ToolEditor_16_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_16_JP {
            get {
                return ResourceManager.GetString("ToolEditor_16_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_17_EN {
            get {
                return ResourceManager.GetString("ToolEditor_17_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_17_JP {
            get {
                return ResourceManager.GetString("ToolEditor_17_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_18_EN {
            get {
                return ResourceManager.GetString("ToolEditor_18_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_18_JP {
            get {
                return ResourceManager.GetString("ToolEditor_18_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_19_EN {
            get {
                return ResourceManager.GetString("ToolEditor_19_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_19_JP {
            get {
                return ResourceManager.GetString("ToolEditor_19_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_2_EN {
            get {
                return ResourceManager.GetString("ToolEditor_2_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_2_JP {
            get {
                return ResourceManager.GetString("ToolEditor_2_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_20_EN {
            get {
                return ResourceManager.GetString("ToolEditor_20_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_20_JP {
            get {
                return ResourceManager.GetString("ToolEditor_20_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_21_EN {
            get {
                return ResourceManager.GetString("ToolEditor_21_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_21_JP {
            get {
                return ResourceManager.GetString("ToolEditor_21_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_22_EN {
            get {
                return ResourceManager.GetString("ToolEditor_22_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_22_JP {
            get {
                return ResourceManager.GetString("ToolEditor_22_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_23_EN {
            get {
                return ResourceManager.GetString("ToolEditor_23_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_23_JP {
            get {
                return ResourceManager.GetString("ToolEditor_23_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_24_EN {
            get {
                return ResourceManager.GetString("ToolEditor_24_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_24_JP {
            get {
                return ResourceManager.GetString("ToolEditor_24_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_25_EN {
            get {
                return ResourceManager.GetString("ToolEditor_25_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_25_JP {
            get {
                return ResourceManager.GetString("ToolEditor_25_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_26_EN {
            get {
                return ResourceManager.GetString("ToolEditor_26_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_26_JP {
            get {
                return ResourceManager.GetString("ToolEditor_26_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_27_EN {
            get {
                return ResourceManager.GetString("ToolEditor_27_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_27_JP {
            get {
                return ResourceManager.GetString("ToolEditor_27_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_28_EN {
            get {
                return ResourceManager.GetString("ToolEditor_28_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_28_JP {
            get {
                return ResourceManager.GetString("ToolEditor_28_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_29_EN {
            get {
                return ResourceManager.GetString("ToolEditor_29_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_29_JP {
            get {
                return ResourceManager.GetString("ToolEditor_29_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_3_EN {
            get {
                return ResourceManager.GetString("ToolEditor_3_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_3_JP {
            get {
                return ResourceManager.GetString("ToolEditor_3_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_30_EN {
            get {
                return ResourceManager.GetString("ToolEditor_30_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_30_JP {
            get {
                return ResourceManager.GetString("ToolEditor_30_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_31_EN {
            get {
                return ResourceManager.GetString("ToolEditor_31_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_31_JP {
            get {
                return ResourceManager.GetString("ToolEditor_31_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_32_EN {
            get {
                return ResourceManager.GetString("ToolEditor_32_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_32_JP {
            get {
                return ResourceManager.GetString("ToolEditor_32_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_33_EN {
            get {
                return ResourceManager.GetString("ToolEditor_33_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_33_JP {
            get {
                return ResourceManager.GetString("ToolEditor_33_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_34_EN {
            get {
                return ResourceManager.GetString("ToolEditor_34_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_34_JP {
            get {
                return ResourceManager.GetString("ToolEditor_34_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_35_EN {
            get {
                return ResourceManager.GetString("ToolEditor_35_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_35_JP {
            get {
                return ResourceManager.GetString("ToolEditor_35_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_36_EN {
            get {
                return ResourceManager.GetString("ToolEditor_36_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_36_JP {
            get {
                return ResourceManager.GetString("ToolEditor_36_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_37_EN {
            get {
                return ResourceManager.GetString("ToolEditor_37_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_37_JP {
            get {
                return ResourceManager.GetString("ToolEditor_37_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_38_EN {
            get {
                return ResourceManager.GetString("ToolEditor_38_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_38_JP {
            get {
                return ResourceManager.GetString("ToolEditor_38_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_39_EN {
            get {
                return ResourceManager.GetString("ToolEditor_39_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_39_JP {
            get {
                return ResourceManager.GetString("ToolEditor_39_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_4_EN {
            get {
                return ResourceManager.GetString("ToolEditor_4_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_4_JP {
            get {
                return ResourceManager.GetString("ToolEditor_4_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_40_EN {
            get {
                return ResourceManager.GetString("ToolEditor_40_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_40_JP {
            get {
                return ResourceManager.GetString("ToolEditor_40_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_41_EN {
            get {
                return ResourceManager.GetString("ToolEditor_41_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_41_JP {
            get {
                return ResourceManager.GetString("ToolEditor_41_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_42_EN {
            get {
                return ResourceManager.GetString("ToolEditor_42_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_42_JP {
            get {
                return ResourceManager.GetString("ToolEditor_42_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_43_EN {
            get {
                return ResourceManager.GetString("ToolEditor_43_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_43_JP {
            get {
                return ResourceManager.GetString("ToolEditor_43_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_44_EN {
            get {
                return ResourceManager.GetString("ToolEditor_44_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_44_JP {
            get {
                return ResourceManager.GetString("ToolEditor_44_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_45_EN {
            get {
                return ResourceManager.GetString("ToolEditor_45_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_45_JP {
            get {
                return ResourceManager.GetString("ToolEditor_45_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_46_EN {
            get {
                return ResourceManager.GetString("ToolEditor_46_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_46_JP {
            get {
                return ResourceManager.GetString("ToolEditor_46_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_47_EN {
            get {
                return ResourceManager.GetString("ToolEditor_47_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_47_JP {
            get {
                return ResourceManager.GetString("ToolEditor_47_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_48_EN {
            get {
                return ResourceManager.GetString("ToolEditor_48_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_48_JP {
            get {
                return ResourceManager.GetString("ToolEditor_48_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_49_EN {
            get {
                return ResourceManager.GetString("ToolEditor_49_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_49_JP {
            get {
                return ResourceManager.GetString("ToolEditor_49_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_5_EN {
            get {
                return ResourceManager.GetString("ToolEditor_5_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_5_JP {
            get {
                return ResourceManager.GetString("ToolEditor_5_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_50_EN {
            get {
                return ResourceManager.GetString("ToolEditor_50_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_50_JP {
            get {
                return ResourceManager.GetString("ToolEditor_50_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_51_EN {
            get {
                return ResourceManager.GetString("ToolEditor_51_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_51_JP {
            get {
                return ResourceManager.GetString("ToolEditor_51_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_52_EN {
            get {
                return ResourceManager.GetString("ToolEditor_52_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_52_JP {
            get {
                return ResourceManager.GetString("ToolEditor_52_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_53_EN {
            get {
                return ResourceManager.GetString("ToolEditor_53_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_53_JP {
            get {
                return ResourceManager.GetString("ToolEditor_53_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_54_EN {
            get {
                return ResourceManager.GetString("ToolEditor_54_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_54_JP {
            get {
                return ResourceManager.GetString("ToolEditor_54_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_55_EN {
            get {
                return ResourceManager.GetString("ToolEditor_55_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_55_JP {
            get {
                return ResourceManager.GetString("ToolEditor_55_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_56_EN {
            get {
                return ResourceManager.GetString("ToolEditor_56_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_56_JP {
            get {
                return ResourceManager.GetString("ToolEditor_56_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_57_EN {
            get {
                return ResourceManager.GetString("ToolEditor_57_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_57_JP {
            get {
                return ResourceManager.GetString("ToolEditor_57_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_58_EN {
            get {
                return ResourceManager.GetString("ToolEditor_58_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_58_JP {
            get {
                return ResourceManager.GetString("ToolEditor_58_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_59_EN {
            get {
                return ResourceManager.GetString("ToolEditor_59_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_59_JP {
            get {
                return ResourceManager.GetString("ToolEditor_59_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_6_EN {
            get {
                return ResourceManager.GetString("ToolEditor_6_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_6_JP {
            get {
                return ResourceManager.GetString("ToolEditor_6_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_60_EN {
            get {
                return ResourceManager.GetString("ToolEditor_60_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_60_JP {
            get {
                return ResourceManager.GetString("ToolEditor_60_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_61_EN {
            get {
                return ResourceManager.GetString("ToolEditor_61_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_61_JP {
            get {
                return ResourceManager.GetString("ToolEditor_61_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_62_EN {
            get {
                return ResourceManager.GetString("ToolEditor_62_EN", resourceCulture);
            }
        }
    }
}
