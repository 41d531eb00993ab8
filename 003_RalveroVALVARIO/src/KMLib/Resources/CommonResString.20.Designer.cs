namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {
        
        internal static string ToolEditor_62_JP {
            get {
                return ResourceManager.GetString("ToolEditor_62_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_63_EN {
            get {
                return ResourceManager.GetString("ToolEditor_63_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_63_JP {
            get {
                return ResourceManager.GetString("ToolEditor_63_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_64_EN {
            get {
                return ResourceManager.GetString("ToolEditor_64_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_64_JP {
            get {
                return ResourceManager.GetString("ToolEditor_64_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_65_EN {
            get {
                return ResourceManager.GetString("ToolEditor_65_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_65_JP {
            get {
                return ResourceManager.GetString("ToolEditor_65_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_66_EN {
            get {
                return ResourceManager.GetString("ToolEditor_66_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_66_JP {
            get {
                return ResourceManager.GetString("ToolEditor_66_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_67_EN {
            get {
                return ResourceManager.GetString("ToolEditor_67_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_67_JP {
            get {
                return ResourceManager.GetString("ToolEditor_67_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_68_EN {
            get {
                return ResourceManager.GetString("ToolEditor_68_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_68_JP {
            get {
                return ResourceManager.GetString("ToolEditor_68_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_69_EN {
            get {
                return ResourceManager.GetString("ToolEditor_69_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_69_JP {
            get {
                return ResourceManager.GetString("ToolEditor_69_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_7_EN {
            get {
                return ResourceManager.GetString("ToolEditor_7_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_7_JP {
            get {
                return ResourceManager.GetString("ToolEditor_7_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_70_EN {
            get {
                return ResourceManager.GetString("ToolEditor_70_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_70_JP {
            get {
                return ResourceManager.GetString("ToolEditor_70_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_71_EN {
            get {
                return ResourceManager.GetString("ToolEditor_71_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_71_JP {
            get {
                return ResourceManager.GetString("ToolEditor_71_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_72_EN {
            get {
                return ResourceManager.GetString("ToolEditor_72_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_72_JP {
            get {
                return ResourceManager.GetString("ToolEditor_72_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_73_EN {
            get {
                return ResourceManager.GetString("ToolEditor_73_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_73_JP {
            get {
                return ResourceManager.GetString("ToolEditor_73_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_74_EN {
            get {
                return ResourceManager.GetString("ToolEditor_74_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_74_JP {
            get {
                return ResourceManager.GetString("ToolEditor_74_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_75_EN {
            get {
                return ResourceManager.GetString("ToolEditor_75_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_75_JP {
            get {
                return ResourceManager.GetString("ToolEditor_75_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_76_EN {
            get {
                return ResourceManager.GetString("ToolEditor_76_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_76_JP {
            get {
                return ResourceManager.GetString("ToolEditor_76_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_77_EN {
            get {
                return ResourceManager.GetString("ToolEditor_77_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_77_JP {
            get {
                return ResourceManager.GetString("ToolEditor_77_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_78_EN {
            get {
                return ResourceManager.GetString("ToolEditor_78_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_78_JP {
            get {
                return ResourceManager.GetString("ToolEditor_78_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_79_EN {
            get {
                return ResourceManager.GetString("ToolEditor_79_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_79_JP {
            get {
                return ResourceManager.GetString("ToolEditor_79_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_8_EN {
            get {
                return ResourceManager.GetString("ToolEditor_8_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_8_JP {
            get {
                return ResourceManager.GetString("ToolEditor_8_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_80_EN {
            get {
                return ResourceManager.GetString("ToolEditor_80_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_80_JP {
            get {
                return ResourceManager.GetString("ToolEditor_80_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_81_EN {
            get {
                return ResourceManager.GetString("ToolEditor_81_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_81_JP {
            get {
                return ResourceManager.GetString("ToolEditor_81_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_82_EN {
            get {
                return ResourceManager.GetString("ToolEditor_82_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_82_JP {
            get {
                return ResourceManager.GetString("ToolEditor_82_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_83_EN {
            get {
                return ResourceManager.GetString("ToolEditor_83_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_83_JP {
            get {
                return ResourceManager.GetString("ToolEditor_83_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_84_EN {
            get {
                return ResourceManager.GetString("ToolEditor_84_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_84_JP {
            get {
                return ResourceManager.GetString("ToolEditor_84_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_85_EN {
            get {
                return ResourceManager.GetString("ToolEditor_85_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_85_JP {
            get {
                return ResourceManager.GetString("ToolEditor_85_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_86_EN {
            get {
                return ResourceManager.GetString("ToolEditor_86_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_86_JP {
            get {
                return ResourceManager.GetString("ToolEditor_86_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_87_EN {
            get {
                return ResourceManager.GetString("ToolEditor_87_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_87_JP {
            get {
                return ResourceManager.GetString("ToolEditor_87_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_88_EN {
            get {
                return ResourceManager.GetString("ToolEditor_88_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_88_JP {
            get {
                return ResourceManager.GetString("ToolEditor_88_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_89_EN {
            get {
                return ResourceManager.GetString("ToolEditor_89_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_89_JP {
            get {
                return ResourceManager.GetString("ToolEditor_89_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_9_EN {
            get {
                return ResourceManager.GetString("ToolEditor_9_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_9_JP {
            get {
                return ResourceManager.GetString("ToolEditor_9_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_90_EN {
            get {
                return ResourceManager.GetString("ToolEditor_90_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_90_JP {
            get {
                return ResourceManager.GetString("ToolEditor_90_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_91_EN {
            get {
                return ResourceManager.GetString("ToolEditor_91_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_91_JP {
            get {
                return ResourceManager.GetString("ToolEditor_91_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_92_EN {
            get {
                return ResourceManager.GetString("ToolEditor_92_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_92_JP {
            get {
                return ResourceManager.GetString("ToolEditor_92_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_93_EN {
            get {
                return ResourceManager.GetString("ToolEditor_93_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_93_JP {
            get {
                return ResourceManager.GetString("ToolEditor_93_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_94_EN {
            get {
                return ResourceManager.GetString("ToolEditor_94_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_94_JP {
            get {
                return ResourceManager.GetString("ToolEditor_94_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_95_EN {
            get {
                return ResourceManager.GetString("ToolEditor_95_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_95_JP {
            get {
                return ResourceManager.GetString("ToolEditor_95_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_96_EN {
            get {
                return ResourceManager.GetString("ToolEditor_96_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_96_JP {
            get {
                return ResourceManager.GetString("ToolEditor_96_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_97_EN {
            get {
                return ResourceManager.GetString("ToolEditor_97_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_97_JP {
            get {
                return ResourceManager.GetString("ToolEditor_97_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_98_EN {
            get {
                return ResourceManager.GetString("ToolEditor_98_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_98_JP {
            get {
                return ResourceManager.GetString("ToolEditor_98_JP", resourceCulture);
            }
        }
        
        internal static string ToolEditor_99_EN {
            get {
                return ResourceManager.GetString("ToolEditor_99_EN", resourceCulture);
            }
        }
        
        internal static string ToolEditor_99_JP {
            get {
                return ResourceManager.GetString("ToolEditor_99_JP", resourceCulture);
            }
        }
        
        internal static string ToolExcelVersionMismatchForm_1_EN {
            get {
                return ResourceManager.GetString("ToolExcelVersionMismatchForm_1_EN", resourceCulture);
            }
        }
        
        internal static string ToolExcelVersionMismatchForm_1_JP {
            get {
                return ResourceManager.GetString("ToolExcelVersionMismatchForm_1_JP", resourceCulture);
            }
        }
        
        internal static string ToolExcelVersionMismatchForm_2_EN {
            get {
                return ResourceManager.GetString("ToolExcelVersionMismatchForm_2_EN", resourceCulture);
            }
        }
        
        internal static string ToolExcelVersionMismatchForm_2_JP {
            get {
                return ResourceManager.GetString("ToolExcelVersionMismatchForm_2_JP", resourceCulture);
            }
        }
        
        internal static string ToolExcelVersionMismatchForm_3_EN {
            get {
                return ResourceManager.GetString("ToolExcelVersionMismatchForm_3_EN", resourceCulture);
            }
        }
        
        internal static string ToolExcelVersionMismatchForm_3_JP {
            get {
                return ResourceManager.GetString("ToolExcelVersionMismatchForm_3_JP", resourceCulture);
            }
        }
        
        internal static string ToolExcelVersionMismatchForm_4_EN {
            get {
                return ResourceManager.GetString("ToolExcelVersionMismatchForm_4_EN", resourceCulture);
            }
        }
        
        internal static string ToolExcelVersionMismatchForm_4_JP {
            get {
                return ResourceManager.GetString("ToolExcelVersionMismatchForm_4_JP", resourceCulture);
            }
        }
        
        internal static string ToolExcelVersionMismatchForm_5_EN {
            get {
                return ResourceManager.GetString("ToolExcelVersionMismatchForm_5_EN", resourceCulture);
            }
        }
        
        internal static string ToolExcelVersionMismatchForm_5_JP {
            get {
                return ResourceManager.GetString("ToolExcelVersionMismatchForm_5_JP", resourceCulture);
            }
        }
        
        internal static string ToolHeadType_1_EN {
            get {
                return ResourceManager.GetString("ToolHeadType_1_EN", resourceCulture);
            }
        }
        
        internal static string ToolHeadType_1_JP {
            get {
                return ResourceManager.GetString("ToolHeadType_1_JP", resourceCulture);
            }
        }
        
        internal static string ToolHeadType_2_EN {
            get {
                return ResourceManager.GetString("ToolHeadType_2_EN", resourceCulture);
            }
        }
        
        internal static string ToolHeadType_2_JP {
            get {
                return ResourceManager.GetString("ToolHeadType_2_JP", resourceCulture);
            }
        }
        
        internal static string ToolHeadType_3_EN {
            get {
                return ResourceManager.GetString("ToolHeadType_3_EN", resourceCulture);
            }
        }
        
        internal static string ToolHeadType_3_JP {
            get {
                return ResourceManager.GetString("ToolHeadType_3_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_1_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_1_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_1_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_1_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_10_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_10_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_10_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_10_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_11_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_11_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_11_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_11_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_12_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_12_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_12_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_12_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_13_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_13_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_13_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_13_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_14_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_14_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_14_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_14_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_15_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_15_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_15_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_15_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_16_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_16_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_16_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_16_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_17_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_17_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_17_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_17_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_18_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_18_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_18_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_18_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_19_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_19_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_19_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_19_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_2_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_2_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_2_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_2_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_20_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_20_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_20_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_20_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_21_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_21_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_21_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_21_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_22_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_22_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_22_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_22_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_23_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_23_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_23_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_23_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_3_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_3_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_3_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_3_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_4_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_4_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_4_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_4_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_5_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_5_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_5_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_5_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_6_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_6_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_6_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_6_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_7_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_7_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_7_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_7_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_8_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_8_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_8_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_8_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_9_EN {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_9_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMacroConfigForm_9_JP {
            get {
                return ResourceManager.GetString("ToolLifeMacroConfigForm_9_JP", resourceCulture);
            }
        }
        
        internal static string ToolLifeMonitorShareConfig_1_EN {
            get {
                return ResourceManager.GetString("ToolLifeMonitorShareConfig_1_EN", resourceCulture);
            }
        }
        
        internal static string ToolLifeMonitorShareConfig_1_JP {
            get {
                return ResourceManager.GetString("ToolLifeMonitorShareConfig_1_JP", resourceCulture);
            }
        }
        
        internal static string ToolListType_1_EN {
            get {
                return ResourceManager.GetString("ToolListType_1_EN", resourceCulture);
            }
        }
        
        internal static string ToolListType_1_JP {
            get {
                return ResourceManager.GetString("ToolListType_1_JP", resourceCulture);
            }
        }
        
        internal static string ToolListType_2_EN {
            get {
                return ResourceManager.GetString("ToolListType_2_EN", resourceCulture);
            }
        }
        
        internal static string ToolListType_2_JP {
            get {
                return ResourceManager.GetString("ToolListType_2_JP", resourceCulture);
            }
        }
        
        internal static string ToolListType_3_EN {
            get {
                return ResourceManager.GetString("ToolListType_3_EN", resourceCulture);
            }
        }
        
        internal static string ToolListType_3_JP {
            get {
                return ResourceManager.GetString("ToolListType_3_JP", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_1_EN {
            get {
                return ResourceManager.GetString("ToolOffsetType_1_EN", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_1_JP {
            get {
                return ResourceManager.GetString("ToolOffsetType_1_JP", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_10_EN {
            get {
                return ResourceManager.GetString("ToolOffsetType_10_EN", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_10_JP {
            get {
                return ResourceManager.GetString("ToolOffsetType_10_JP", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_11_EN {
            get {
                return ResourceManager.GetString("ToolOffsetType_11_EN", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_11_JP {
            get {
                return ResourceManager.GetString("ToolOffsetType_11_JP", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_12_EN {
            get {
                return ResourceManager.GetString("ToolOffsetType_12_EN", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_12_JP {
            get {
                return ResourceManager.GetString("ToolOffsetType_12_JP", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_2_EN {
            get {
                return ResourceManager.GetString("ToolOffsetType_2_EN", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_2_JP {
            get {
                return ResourceManager.GetString("ToolOffsetType_2_JP", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_3_EN {
            get {
                return ResourceManager.GetString("ToolOffsetType_3_EN", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_3_JP {
            get {
                return ResourceManager.GetString("ToolOffsetType_3_JP", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_4_EN {
            get {
                return ResourceManager.GetString("ToolOffsetType_4_EN", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_4_JP {
            get {
                return ResourceManager.GetString("ToolOffsetType_4_JP", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_5_EN {
            get {
                return ResourceManager.GetString("ToolOffsetType_5_EN", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_5_JP {
            get {
                return ResourceManager.GetString("ToolOffsetType_5_JP", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_6_EN {
            get {
                return ResourceManager.GetString("ToolOffsetType_6_EN", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_6_JP {
            get {
                return ResourceManager.GetString("ToolOffsetType_6_JP", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_7_EN {
            get {
                return ResourceManager.GetString("ToolOffsetType_7_EN", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_7_JP {
            get {
                return ResourceManager.GetString("ToolOffsetType_7_JP", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_8_EN {
            get {
                return ResourceManager.GetString("ToolOffsetType_8_EN", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_8_JP {
            get {
                return ResourceManager.GetString("ToolOffsetType_8_JP", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_9_EN {
            get {
                return ResourceManager.GetString("ToolOffsetType_9_EN", resourceCulture);
            }
        }
        
        internal static string ToolOffsetType_9_JP {
            get {
                return ResourceManager.GetString("ToolOffsetType_9_JP", resourceCulture);
            }
        }
        
        internal static string Tools_1_EN {
            get {
                return ResourceManager.GetString("Tools_1_EN", resourceCulture);
            }
        }
        
        internal static string Tools_1_JP {
            get {
                return ResourceManager.GetString("Tools_1_JP", resourceCulture);
            }
        }
        
        internal static string Tools_10_EN {
            get {
                return ResourceManager.GetString("Tools_10_EN", resourceCulture);
            }
        }
        
        internal static string Tools_10_JP {
            get {
                return ResourceManager.GetString("Tools_10_JP", resourceCulture);
            }
        }
        
        internal static string Tools_11_EN {
            get {
                return ResourceManager.GetString("Tools_11_EN", resourceCulture);
            }
        }
        
        internal static string Tools_11_JP {
            get {
                return ResourceManager.GetString("Tools_11_JP", resourceCulture);
            }
        }
        
        internal static string Tools_12_EN {
            get {
                return ResourceManager.GetString("Tools_12_EN", resourceCulture);
            }
        }
        
        internal static string Tools_12_JP {
            get {
                return ResourceManager.GetString("Tools_12_JP", resourceCulture);
            }
        }
        
        internal static string Tools_13_EN {
            get {
                return ResourceManager.GetString("Tools_13_EN", resourceCulture);
            }
        }
        
        internal static string Tools_13_JP {
            get {
                return ResourceManager.GetString("Tools_13_JP", resourceCulture);
            }
        }
        
        internal static string Tools_14_EN {
            get {
                return ResourceManager.GetString("Tools_14_EN", resourceCulture);
            }
        }
        
        internal static string Tools_14_JP {
            get {
                return ResourceManager.GetString("Tools_14_JP", resourceCulture);
            }
        }
        
        internal static string Tools_15_EN {
            get {
                return ResourceManager.GetString("Tools_15_EN", resourceCulture);
            }
        }
        
        internal static string Tools_15_JP {
            get {
                return ResourceManager.GetString("Tools_15_JP", resourceCulture);
            }
        }
        
        internal static string Tools_16_EN {
            get {
                return ResourceManager.GetString("Tools_16_EN", resourceCulture);
            }
        }
        
        internal static string Tools_16_JP {
            get {
                return ResourceManager.GetString("Tools_16_JP", resourceCulture);
            }
        }
        
        internal static string Tools_17_EN {
            get {
                return ResourceManager.GetString("Tools_17_EN", resourceCulture);
            }
        }
        
        internal static string Tools_17_JP {
            get {
                return ResourceManager.GetString("Tools_17_JP", resourceCulture);
            }
        }
        
        internal static string Tools_18_EN {
            get {
                return ResourceManager.GetString("Tools_18_EN", resourceCulture);
            }
        }
        
        internal static string Tools_18_JP {
            get {
                return ResourceManager.GetString("Tools_18_JP", resourceCulture);
            }
        }
        
        internal static string Tools_19_EN {
            get {
                return ResourceManager.GetString("Tools_19_EN", resourceCulture);
            }
        }
        
        internal static string Tools_19_JP {
            get {
                return ResourceManager.GetString("Tools_19_JP", resourceCulture);
            }
        }
        
        internal static string Tools_2_EN {
            get {
                return ResourceManager.GetString("Tools_2_EN", resourceCulture);
            }
        }
        
        internal static string Tools_2_JP {
            get {
                return ResourceManager.GetString("Tools_2_JP", resourceCulture);
            }
        }
        
        internal static string Tools_20_EN {
            get {
                return ResourceManager.GetString("Tools_20_EN", resourceCulture);
            }
        }
    }
}
