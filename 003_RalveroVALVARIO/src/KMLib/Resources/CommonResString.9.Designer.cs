namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {
        
        internal static string Enum_341_JP {
            get {
                return ResourceManager.GetString("Enum_341_JP", resourceCulture);
            }
        }
        
        internal static string Enum_342_EN {
            get {
                return ResourceManager.GetString("Enum_342_EN", resourceCulture);
            }
        }
        
        internal static string Enum_342_JP {
            get {
                return ResourceManager.GetString("Enum_342_JP", resourceCulture);
            }
        }
        
        internal static string Enum_343_EN {
            get {
                return ResourceManager.GetString("Enum_343_EN", resourceCulture);
            }
        }
        
        internal static string Enum_343_JP {
            get {
                return ResourceManager.GetString("Enum_343_JP", resourceCulture);
            }
        }
        
        internal static string Enum_344_EN {
            get {
                return ResourceManager.GetString("Enum_344_EN", resourceCulture);
            }
        }
        
        internal static string Enum_344_JP {
            get {
                return ResourceManager.GetString("Enum_344_JP", resourceCulture);
            }
        }
        
        internal static string Enum_345_EN {
            get {
                return ResourceManager.GetString("Enum_345_EN", resourceCulture);
            }
        }
        
        internal static string Enum_345_JP {
            get {
                return ResourceManager.GetString("Enum_345_JP", resourceCulture);
            }
        }
        
        internal static string Enum_35_EN {
            get {
                return ResourceManager.GetString("Enum_35_EN", resourceCulture);
            }
        }
        
        internal static string Enum_35_JP {
            get {
                return ResourceManager.GetString("Enum_35_JP", resourceCulture);
            }
        }
        
        internal static string Enum_36_EN {
            get {
                return ResourceManager.GetString("Enum_36_EN", resourceCulture);
            }
        }
        
        internal static string Enum_36_JP {
            get {
                return ResourceManager.GetString("Enum_36_JP", resourceCulture);
            }
        }
        
        internal static string Enum_37_EN {
            get {
                return ResourceManager.GetString("Enum_37_EN", resourceCulture);
            }
        }
        
        internal static string Enum_37_JP {
            get {
                return ResourceManager.GetString("Enum_37_JP", resourceCulture);
            }
        }
        
        internal static string Enum_38_EN {
            get {
                return ResourceManager.GetString("Enum_38_EN", resourceCulture);
            }
        }
        
        internal static string Enum_38_JP {
            get {
                return ResourceManager.GetString("Enum_38_JP", resourceCulture);
            }
        }
        
        internal static string Enum_39_EN {
            get {
                return ResourceManager.GetString("Enum_39_EN", resourceCulture);
            }
        }
        
        internal static string Enum_39_JP {
            get {
                return ResourceManager.GetString("Enum_39_JP", resourceCulture);
            }
        }
        
        internal static string Enum_4_EN {
            get {
                return ResourceManager.GetString("Enum_4_EN", resourceCulture);
            }
        }
        
        internal static string Enum_4_JP {
            get {
                return ResourceManager.GetString("Enum_4_JP", resourceCulture);
            }
        }
        
        internal static string Enum_40_EN {
            get {
                return ResourceManager.GetString("Enum_40_EN", resourceCulture);
            }
        }
        
        internal static string Enum_40_JP {
            get {
                return ResourceManager.GetString("Enum_40_JP", resourceCulture);
            }
        }
        
        internal static string Enum_41_EN {
            get {
                return ResourceManager.GetString("Enum_41_EN", resourceCulture);
            }
        }
        
        internal static string Enum_41_JP {
            get {
                return ResourceManager.GetString("Enum_41_JP", resourceCulture);
            }
        }
        
        internal static string Enum_42_EN {
            get {
                return ResourceManager.GetString("Enum_42_EN", resourceCulture);
            }
        }
        
        internal static string Enum_42_JP {
            get {
                return ResourceManager.GetString("Enum_42_JP", resourceCulture);
            }
        }
        
        internal static string Enum_43_EN {
            get {
                return ResourceManager.GetString("Enum_43_EN", resourceCulture);
            }
        }
        
        internal static string Enum_43_JP {
            get {
                return ResourceManager.GetString("Enum_43_JP", resourceCulture);
            }
        }
        
        internal static string Enum_44_EN {
            get {
                return ResourceManager.GetString("Enum_44_EN", resourceCulture);
            }
        }
        
        internal static string Enum_44_JP {
            get {
                return ResourceManager.GetString("Enum_44_JP", resourceCulture);
            }
        }
        
        internal static string Enum_45_EN {
            get {
                return ResourceManager.GetString("Enum_45_EN", resourceCulture);
            }
        }
        
        internal static string Enum_45_JP {
            get {
                return ResourceManager.GetString("Enum_45_JP", resourceCulture);
            }
        }
        
        internal static string Enum_46_EN {
            get {
                return ResourceManager.GetString("Enum_46_EN", resourceCulture);
            }
        }
        
        internal static string Enum_46_JP {
            get {
                return ResourceManager.GetString("Enum_46_JP", resourceCulture);
            }
        }
        
        internal static string Enum_47_EN {
            get {
                return ResourceManager.GetString("Enum_47_EN", resourceCulture);
            }
        }
        
        internal static string Enum_47_JP {
            get {
                return ResourceManager.GetString("Enum_47_JP", resourceCulture);
            }
        }
        
        internal static string Enum_48_EN {
            get {
                return ResourceManager.GetString("Enum_48_EN", resourceCulture);
            }
        }
        
        internal static string Enum_48_JP {
            get {
                return ResourceManager.GetString("Enum_48_JP", resourceCulture);
            }
        }
        
        internal static string Enum_49_EN {
            get {
                return ResourceManager.GetString("Enum_49_EN", resourceCulture);
            }
        }
        
        internal static string Enum_49_JP {
            get {
                return ResourceManager.GetString("Enum_49_JP", resourceCulture);
            }
        }
        
        internal static string Enum_5_EN {
            get {
                return ResourceManager.GetString("Enum_5_EN", resourceCulture);
            }
        }
        
        internal static string Enum_5_JP {
            get {
                return ResourceManager.GetString("Enum_5_JP", resourceCulture);
            }
        }
        
        internal static string Enum_50_EN {
            get {
                return ResourceManager.GetString("Enum_50_EN", resourceCulture);
            }
        }
        
        internal static string Enum_50_JP {
            get {
                return ResourceManager.GetString("Enum_50_JP", resourceCulture);
            }
        }
        
        internal static string Enum_51_EN {
            get {
                return ResourceManager.GetString("Enum_51_EN", resourceCulture);
            }
        }
        
        internal static string Enum_51_JP {
            get {
                return ResourceManager.GetString("Enum_51_JP", resourceCulture);
            }
        }
        
        internal static string Enum_52_EN {
            get {
                return ResourceManager.GetString("Enum_52_EN", resourceCulture);
            }
        }
        
        internal static string Enum_52_JP {
            get {
                return ResourceManager.GetString("Enum_52_JP", resourceCulture);
            }
        }
        
        internal static string Enum_53_EN {
            get {
                return ResourceManager.GetString("Enum_53_EN", resourceCulture);
            }
        }
        
        internal static string Enum_53_JP {
            get {
                return ResourceManager.GetString("Enum_53_JP", resourceCulture);
            }
        }
        
        internal static string Enum_54_EN {
            get {
                return ResourceManager.GetString("Enum_54_EN", resourceCulture);
            }
        }
        
        internal static string Enum_54_JP {
            get {
                return ResourceManager.GetString("Enum_54_JP", resourceCulture);
            }
        }
        
        internal static string Enum_55_EN {
            get {
                return ResourceManager.GetString("Enum_55_EN", resourceCulture);
            }
        }
        
        internal static string Enum_55_JP {
            get {
                return ResourceManager.GetString("Enum_55_JP", resourceCulture);
            }
        }
        
        internal static string Enum_56_EN {
            get {
                return ResourceManager.GetString("Enum_56_EN", resourceCulture);
            }
        }
        
        internal static string Enum_56_JP {
            get {
                return ResourceManager.GetString("Enum_56_JP", resourceCulture);
            }
        }
        
        internal static string Enum_57_EN {
            get {
                return ResourceManager.GetString("Enum_57_EN", resourceCulture);
            }
        }
        
        internal static string Enum_57_JP {
            get {
                return ResourceManager.GetString("Enum_57_JP", resourceCulture);
            }
        }
        
        internal static string Enum_58_EN {
            get {
                return ResourceManager.GetString("Enum_58_EN", resourceCulture);
            }
        }
        
        internal static string Enum_58_JP {
            get {
                return ResourceManager.GetString("Enum_58_JP", resourceCulture);
            }
        }
        
        internal static string Enum_59_EN {
            get {
                return ResourceManager.GetString("Enum_59_EN", resourceCulture);
            }
        }
        
        internal static string Enum_59_JP {
            get {
                return ResourceManager.GetString("Enum_59_JP", resourceCulture);
            }
        }
        
        internal static string Enum_6_EN {
            get {
                return ResourceManager.GetString("Enum_6_EN", resourceCulture);
            }
        }
        
        internal static string Enum_6_JP {
            get {
                return ResourceManager.GetString("Enum_6_JP", resourceCulture);
            }
        }
        
        internal static string Enum_60_EN {
            get {
                return ResourceManager.GetString("Enum_60_EN", resourceCulture);
            }
        }
        
        internal static string Enum_60_JP {
            get {
                return ResourceManager.GetString("Enum_60_JP", resourceCulture);
            }
        }
        
        internal static string Enum_61_EN {
            get {
                return ResourceManager.GetString("Enum_61_EN", resourceCulture);
            }
        }
        
        internal static string Enum_61_JP {
            get {
                return ResourceManager.GetString("Enum_61_JP", resourceCulture);
            }
        }
        
        internal static string Enum_62_EN {
            get {
                return ResourceManager.GetString("Enum_62_EN", resourceCulture);
            }
        }
        
        internal static string Enum_62_JP {
            get {
                return ResourceManager.GetString("Enum_62_JP", resourceCulture);
            }
        }
        
        internal static string Enum_63_EN {
            get {
                return ResourceManager.GetString("Enum_63_EN", resourceCulture);
            }
        }
        
        internal static string Enum_63_JP {
            get {
                return ResourceManager.GetString("Enum_63_JP", resourceCulture);
            }
        }
        
        internal static string Enum_64_EN {
            get {
                return ResourceManager.GetString("Enum_64_EN", resourceCulture);
            }
        }
        
        internal static string Enum_64_JP {
            get {
                return ResourceManager.GetString("Enum_64_JP", resourceCulture);
            }
        }
        
        internal static string Enum_65_EN {
            get {
                return ResourceManager.GetString("Enum_65_EN", resourceCulture);
            }
        }
        
        internal static string Enum_65_JP {
            get {
                return ResourceManager.GetString("Enum_65_JP", resourceCulture);
            }
        }
        
        internal static string Enum_66_EN {
            get {
                return ResourceManager.GetString("Enum_66_EN", resourceCulture);
            }
        }
        
        internal static string Enum_66_JP {
            get {
                return ResourceManager.GetString("Enum_66_JP", resourceCulture);
            }
        }
        
        internal static string Enum_67_EN {
            get {
                return ResourceManager.GetString("Enum_67_EN", resourceCulture);
            }
        }
        
        internal static string Enum_67_JP {
            get {
                return ResourceManager.GetString("Enum_67_JP", resourceCulture);
            }
        }
        
        internal static string Enum_68_EN {
            get {
                return ResourceManager.GetString("Enum_68_EN", resourceCulture);
            }
        }
        
        internal static string Enum_68_JP {
            get {
                return ResourceManager.GetString("Enum_68_JP", resourceCulture);
            }
        }
        
        internal static string Enum_69_EN {
            get {
                return ResourceManager.GetString("Enum_69_EN", resourceCulture);
            }
        }
        
        internal static string Enum_69_JP {
            get {
                return ResourceManager.GetString("Enum_69_JP", resourceCulture);
            }
        }
        
        internal static string Enum_7_EN {
            get {
                return ResourceManager.GetString("Enum_7_EN", resourceCulture);
            }
        }
        
        internal static string Enum_7_JP {
            get {
                return ResourceManager.GetString("Enum_7_JP", resourceCulture);
            }
        }
        
        internal static string Enum_70_EN {
            get {
                return ResourceManager.GetString("Enum_70_EN", resourceCulture);
            }
        }
        
        internal static string Enum_70_JP {
            get {
                return ResourceManager.GetString("Enum_70_JP", resourceCulture);
            }
        }
        
        internal static string Enum_71_EN {
            get {
                return ResourceManager.GetString("Enum_71_EN", resourceCulture);
            }
        }
        
        internal static string Enum_71_JP {
            get {
                return ResourceManager.GetString("Enum_71_JP", resourceCulture);
            }
        }
        
        internal static string Enum_72_EN {
            get {
                return ResourceManager.GetString("Enum_72_EN", resourceCulture);
            }
        }
        
        internal static string Enum_72_JP {
            get {
                return ResourceManager.GetString("Enum_72_JP", resourceCulture);
            }
        }
        
        internal static string Enum_73_EN {
            get {
                return ResourceManager.GetString("Enum_73_EN", resourceCulture);
            }
        }
        
        internal static string Enum_73_JP {
            get {
                return ResourceManager.GetString("Enum_73_JP", resourceCulture);
            }
        }
        
        internal static string Enum_74_EN {
            get {
                return ResourceManager.GetString("Enum_74_EN", resourceCulture);
            }
        }
        
        internal static string Enum_74_JP {
            get {
                return ResourceManager.GetString("Enum_74_JP", resourceCulture);
            }
        }
        
        internal static string Enum_75_EN {
            get {
                return ResourceManager.GetString("Enum_75_EN", resourceCulture);
            }
        }
        
        internal static string Enum_75_JP {
            get {
                return ResourceManager.GetString("Enum_75_JP", resourceCulture);
            }
        }
        
        internal static string Enum_76_EN {
            get {
                return ResourceManager.GetString("Enum_76_EN", resourceCulture);
            }
        }
        
        internal static string Enum_76_JP {
            get {
                return ResourceManager.GetString("Enum_76_JP", resourceCulture);
            }
        }
        
        internal static string Enum_77_EN {
            get {
                return ResourceManager.GetString("Enum_77_EN", resourceCulture);
            }
        }
        
        internal static string Enum_77_JP {
            get {
                return ResourceManager.GetString("Enum_77_JP", resourceCulture);
            }
        }
        
        internal static string Enum_78_EN {
            get {
                return ResourceManager.GetString("Enum_78_EN", resourceCulture);
            }
        }
        
        internal static string Enum_78_JP {
            get {
                return ResourceManager.GetString("Enum_78_JP", resourceCulture);
            }
        }
        
        internal static string Enum_79_EN {
            get {
                return ResourceManager.GetString("Enum_79_EN", resourceCulture);
            }
        }
        
        internal static string Enum_79_JP {
            get {
                return ResourceManager.GetString("Enum_79_JP", resourceCulture);
            }
        }
        
        internal static string Enum_8_EN {
            get {
                return ResourceManager.GetString("Enum_8_EN", resourceCulture);
            }
        }
        
        internal static string Enum_8_JP {
            get {
                return ResourceManager.GetString("Enum_8_JP", resourceCulture);
            }
        }
        
        internal static string Enum_80_EN {
            get {
                return ResourceManager.GetString("Enum_80_EN", resourceCulture);
            }
        }
        
        internal static string Enum_80_JP {
            get {
                return ResourceManager.GetString("Enum_80_JP", resourceCulture);
            }
        }
        
        internal static string Enum_81_EN {
            get {
                return ResourceManager.GetString("Enum_81_EN", resourceCulture);
            }
        }
        
        internal static string Enum_81_JP {
            get {
                return ResourceManager.GetString("Enum_81_JP", resourceCulture);
            }
        }
        
        internal static string Enum_82_EN {
            get {
                return ResourceManager.GetString("Enum_82_EN", resourceCulture);
            }
        }
        
        internal static string Enum_82_JP {
            get {
                return ResourceManager.GetString("Enum_82_JP", resourceCulture);
            }
        }
        
        internal static string Enum_83_EN {
            get {
                return ResourceManager.GetString("Enum_83_EN", resourceCulture);
            }
        }
        
        internal static string Enum_83_JP {
            get {
                return ResourceManager.GetString("Enum_83_JP", resourceCulture);
            }
        }
        
        internal static string Enum_84_EN {
            get {
                return ResourceManager.GetString("Enum_84_EN", resourceCulture);
            }
        }
        
        internal static string Enum_84_JP {
            get {
                return ResourceManager.GetString("Enum_84_JP", resourceCulture);
            }
        }
        
        internal static string Enum_85_EN {
            get {
                return ResourceManager.GetString("Enum_85_EN", resourceCulture);
            }
        }
        
        internal static string Enum_85_JP {
            get {
                return ResourceManager.GetString("Enum_85_JP", resourceCulture);
            }
        }
        
        internal static string Enum_86_EN {
            get {
                return ResourceManager.GetString("Enum_86_EN", resourceCulture);
            }
        }
        
        internal static string Enum_86_JP {
            get {
                return ResourceManager.GetString("Enum_86_JP", resourceCulture);
            }
        }
        
        internal static string Enum_87_EN {
            get {
                return ResourceManager.GetString("Enum_87_EN", resourceCulture);
            }
        }
        
        internal static string Enum_87_JP {
            get {
                return ResourceManager.GetString("Enum_87_JP", resourceCulture);
            }
        }
        
        internal static string Enum_88_EN {
            get {
                return ResourceManager.GetString("Enum_88_EN", resourceCulture);
            }
        }
        
        internal static string Enum_88_JP {
            get {
                return ResourceManager.GetString("Enum_88_JP", resourceCulture);
            }
        }
        
        internal static string Enum_89_EN {
            get {
                return ResourceManager.GetString("Enum_89_EN", resourceCulture);
            }
        }
        
        internal static string Enum_89_JP {
            get {
                return ResourceManager.GetString("Enum_89_JP", resourceCulture);
            }
        }
        
        internal static string Enum_9_EN {
            get {
                return ResourceManager.GetString("Enum_9_EN", resourceCulture);
            }
        }
        
        internal static string Enum_9_JP {
            get {
                return ResourceManager.GetString("Enum_9_JP", resourceCulture);
            }
        }
        
        internal static string Enum_90_EN {
            get {
                return ResourceManager.GetString("Enum_90_EN", resourceCulture);
            }
        }
        
        internal static string Enum_90_JP {
            get {
                return ResourceManager.GetString("Enum_90_JP", resourceCulture);
            }
        }
        
        internal static string Enum_91_EN {
            get {
                return ResourceManager.GetString("Enum_91_EN", resourceCulture);
            }
        }
        
        internal static string Enum_91_JP {
            get {
                return ResourceManager.GetString("Enum_91_JP", resourceCulture);
            }
        }
        
        internal static string Enum_92_EN {
            get {
                return ResourceManager.GetString("Enum_92_EN", resourceCulture);
            }
        }
        
        internal static string Enum_92_JP {
            get {
                return ResourceManager.GetString("Enum_92_JP", resourceCulture);
            }
        }
        
        internal static string Enum_93_EN {
            get {
                return ResourceManager.GetString("Enum_93_EN", resourceCulture);
            }
        }
        
        internal static string Enum_93_JP {
            get {
                return ResourceManager.GetString("Enum_93_JP", resourceCulture);
            }
        }
        
        internal static string Enum_94_EN {
            get {
                return ResourceManager.GetString("Enum_94_EN", resourceCulture);
            }
        }
        
        internal static string Enum_94_JP {
            get {
                return ResourceManager.GetString("Enum_94_JP", resourceCulture);
            }
        }
        
        internal static string Enum_95_EN {
            get {
                return ResourceManager.GetString("Enum_95_EN", resourceCulture);
            }
        }
        
        internal static string Enum_95_JP {
            get {
                return ResourceManager.GetString("Enum_95_JP", resourceCulture);
            }
        }
        
        internal static string Enum_96_EN {
            get {
                return ResourceManager.GetString("Enum_96_EN", resourceCulture);
            }
        }
        
        internal static string Enum_96_JP {
            get {
                return ResourceManager.GetString("Enum_96_JP", resourceCulture);
            }
        }
        
        internal static string Enum_97_EN {
            get {
                return ResourceManager.GetString("Enum_97_EN", resourceCulture);
            }
        }
        
        internal static string Enum_97_JP {
            get {
                return ResourceManager.GetString("Enum_97_JP", resourceCulture);
            }
        }
        
        internal static string Enum_98_EN {
            get {
                return ResourceManager.GetString("Enum_98_EN", resourceCulture);
            }
        }
        
        internal static string Enum_98_JP {
            get {
                return ResourceManager.GetString("Enum_98_JP", resourceCulture);
            }
        }
        
        internal static string Enum_99_EN {
            get {
                return ResourceManager.GetString("Enum_99_EN", resourceCulture);
            }
        }
        
        internal static string Enum_99_JP {
            get {
                return ResourceManager.GetString("Enum_99_JP", resourceCulture);
            }
        }
        
        internal static string ExecutionFolderMigration_1_EN {
            get {
                return ResourceManager.GetString("ExecutionFolderMigration_1_EN", resourceCulture);
            }
        }
        
        internal static string ExecutionFolderMigration_1_JP {
            get {
                return ResourceManager.GetString("ExecutionFolderMigration_1_JP", resourceCulture);
            }
        }
        
        internal static string FactoriesComparisonShareConfig_1_EN {
            get {
                return ResourceManager.GetString("FactoriesComparisonShareConfig_1_EN", resourceCulture);
            }
        }
        
        internal static string FactoriesComparisonShareConfig_1_JP {
            get {
                return ResourceManager.GetString("FactoriesComparisonShareConfig_1_JP", resourceCulture);
            }
        }
        
        internal static string FactoryComparisonExcel_1_EN {
            get {
                return ResourceManager.GetString("FactoryComparisonExcel_1_EN", resourceCulture);
            }
        }
        
        internal static string FactoryComparisonExcel_1_JP {
            get {
                return ResourceManager.GetString("FactoryComparisonExcel_1_JP", resourceCulture);
            }
        }
        
        internal static string FactoryComparisonExcel_2_EN {
            get {
                return ResourceManager.GetString("FactoryComparisonExcel_2_EN", resourceCulture);
            }
        }
        
        internal static string FactoryComparisonExcel_2_JP {
            get {
                return ResourceManager.GetString("FactoryComparisonExcel_2_JP", resourceCulture);
            }
        }
        
        internal static string FactoryComparisonExcel_3_EN {
            get {
                return ResourceManager.GetString("FactoryComparisonExcel_3_EN", resourceCulture);
            }
        }
        
        internal static string FactoryComparisonExcel_3_JP {
            get {
                return ResourceManager.GetString("FactoryComparisonExcel_3_JP", resourceCulture);
            }
        }
        
        internal static string FactoryComparisonExcel_4_EN {
            get {
                return ResourceManager.GetString("FactoryComparisonExcel_4_EN", resourceCulture);
            }
        }
        
        internal static string FactoryComparisonExcel_4_JP {
            get {
                return ResourceManager.GetString("FactoryComparisonExcel_4_JP", resourceCulture);
            }
        }
        
        internal static string FactoryComparisonExcel_5_EN {
            get {
                return ResourceManager.GetString("FactoryComparisonExcel_5_EN", resourceCulture);
            }
        }
        
        internal static string FactoryComparisonExcel_5_JP {
            get {
                return ResourceManager.GetString("FactoryComparisonExcel_5_JP", resourceCulture);
            }
        }
        
        internal static string FactoryComparisonSeq_1_EN {
            get {
                return ResourceManager.GetString("FactoryComparisonSeq_1_EN", resourceCulture);
            }
        }
        
        internal static string FactoryComparisonSeq_1_JP {
            get {
                return ResourceManager.GetString("FactoryComparisonSeq_1_JP", resourceCulture);
            }
        }
        
        internal static string FactoryComparisonSeq_2_EN {
            get {
                return ResourceManager.GetString("FactoryComparisonSeq_2_EN", resourceCulture);
            }
        }
        
        internal static string FactoryComparisonSeq_2_JP {
            get {
                return ResourceManager.GetString("FactoryComparisonSeq_2_JP", resourceCulture);
            }
        }
        
        internal static string FftGraph_1_EN {
            get {
                return ResourceManager.GetString("FftGraph_1_EN", resourceCulture);
            }
        }
        
        internal static string FftGraph_1_JP {
            get {
                return ResourceManager.GetString("FftGraph_1_JP", resourceCulture);
            }
        }
        
        internal static string FftGraph_2_EN {
            get {
                return ResourceManager.GetString("FftGraph_2_EN", resourceCulture);
            }
        }
        
        internal static string FftGraph_2_JP {
            get {
                return ResourceManager.GetString("FftGraph_2_JP", resourceCulture);
            }
        }
        
        internal static string FftGraph_3_EN {
            get {
                return ResourceManager.GetString("FftGraph_3_EN", resourceCulture);
            }
        }
        
        internal static string FftGraph_3_JP {
            get {
                return ResourceManager.GetString("FftGraph_3_JP", resourceCulture);
            }
        }
        
        internal static string FilterForm_1_EN {
            get {
                return ResourceManager.GetString("FilterForm_1_EN", resourceCulture);
            }
        }
        
        internal static string FilterForm_1_JP {
            get {
                return ResourceManager.GetString("FilterForm_1_JP", resourceCulture);
            }
        }
        
        internal static string FilterForm_2_EN {
            get {
                return ResourceManager.GetString("FilterForm_2_EN", resourceCulture);
            }
        }
        
        internal static string FilterForm_2_JP {
            get {
                return ResourceManager.GetString("FilterForm_2_JP", resourceCulture);
            }
        }
        
        internal static string FilterForm_3_EN {
            get {
                return ResourceManager.GetString("FilterForm_3_EN", resourceCulture);
            }
        }
        
        internal static string FilterForm_3_JP {
            get {
                return ResourceManager.GetString("FilterForm_3_JP", resourceCulture);
            }
        }
        
        internal static string FilterForm_4_EN {
            get {
                return ResourceManager.GetString("FilterForm_4_EN", resourceCulture);
            }
        }
        
        internal static string FilterForm_4_JP {
            get {
                return ResourceManager.GetString("FilterForm_4_JP", resourceCulture);
            }
        }
        
        internal static string FilterForm_5_EN {
            get {
                return ResourceManager.GetString("FilterForm_5_EN", resourceCulture);
            }
        }
        
        internal static string FilterForm_5_JP {
            get {
                return ResourceManager.GetString("FilterForm_5_JP", resourceCulture);
            }
        }
        
        internal static string FilterForm_6_EN {
            get {
                return ResourceManager.GetString("FilterForm_6_EN", resourceCulture);
            }
        }
        
        internal static string FilterForm_6_JP {
            get {
                return ResourceManager.GetString("FilterForm_6_JP", resourceCulture);
            }
        }
        
        internal static string FilterForm_7_EN {
            get {
                return ResourceManager.GetString("FilterForm_7_EN", resourceCulture);
            }
        }
        
        internal static string FilterForm_7_JP {
            get {
                return ResourceManager.GetString("FilterForm_7_JP", resourceCulture);
            }
        }
        
        internal static string FilterForm_8_EN {
            get {
                return ResourceManager.GetString("FilterForm_8_EN", resourceCulture);
            }
        }
        
        internal static string FilterForm_8_JP {
            get {
                return ResourceManager.GetString("FilterForm_8_JP", resourceCulture);
            }
        }
        
        internal static string FirewallSeq_1_EN {
            get {
                return ResourceManager.GetString("FirewallSeq_1_EN", resourceCulture);
            }
        }
        
        internal static string FirewallSeq_1_JP {
            get {
                return ResourceManager.GetString("FirewallSeq_1_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_1_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_1_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_1_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_1_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_10_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_10_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_10_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_10_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_11_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_11_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_11_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_11_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_12_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_12_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_12_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_12_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_13_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_13_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_13_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_13_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_14_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_14_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_14_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_14_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_15_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_15_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_15_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_15_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_16_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_16_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_16_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_16_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_17_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_17_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_17_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_17_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_18_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_18_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_18_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_18_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_19_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_19_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_19_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_19_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_2_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_2_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_2_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_2_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_20_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_20_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_20_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_20_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_21_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_21_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_21_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_21_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_22_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_22_EN", resourceCulture);
            }
        }
    }
}
