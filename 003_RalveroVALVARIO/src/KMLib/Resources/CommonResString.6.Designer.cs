namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {

        internal static string EdgeDeviceMapViewForm_6_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMapViewForm_6_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMapViewSeq_1_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMapViewSeq_1_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMapViewSeq_1_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMapViewSeq_1_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_1_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_1_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_1_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_1_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_10_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_10_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_10_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_10_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_11_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_11_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_11_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_11_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_12_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_12_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_12_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_12_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_13_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_13_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_13_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_13_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_14_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_14_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_14_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_14_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_15_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_15_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_15_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_15_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_16_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_16_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_16_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_16_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_17_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_17_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_17_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_17_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_18_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_18_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_18_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_18_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_19_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_19_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_19_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_19_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_2_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_2_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_2_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_2_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_20_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_20_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_20_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_20_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_21_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_21_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_21_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_21_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_22_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_22_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_22_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_22_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_23_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_23_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_23_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_23_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_24_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_24_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_24_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_24_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_25_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_25_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_25_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_25_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_26_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_26_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_26_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_26_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_27_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_27_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_27_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_27_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_28_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_28_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_28_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_28_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_29_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_29_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_29_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_29_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_3_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_3_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_3_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_3_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_30_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_30_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_30_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_30_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_31_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_31_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_31_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_31_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_32_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_32_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_32_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_32_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_33_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_33_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_33_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_33_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_34_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_34_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_34_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_34_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_35_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_35_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_35_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_35_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_36_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_36_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_36_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_36_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_37_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_37_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_37_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_37_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_38_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_38_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_38_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_38_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_39_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_39_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_39_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_39_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_4_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_4_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_4_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_4_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_40_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_40_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_40_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_40_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_41_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_41_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_41_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_41_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_42_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_42_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_42_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_42_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_43_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_43_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_43_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_43_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_44_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_44_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_44_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_44_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_45_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_45_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_45_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_45_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_46_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_46_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_46_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_46_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_47_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_47_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_47_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_47_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_48_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_48_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_48_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_48_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_49_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_49_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_49_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_49_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_5_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_5_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_5_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_5_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_50_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_50_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_50_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_50_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_51_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_51_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_51_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_51_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_52_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_52_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_52_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_52_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_53_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_53_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_53_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_53_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_54_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_54_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_54_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_54_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_55_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_55_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_55_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_55_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_56_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_56_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_56_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_56_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_57_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_57_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_57_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_57_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_58_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_58_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_58_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_58_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_59_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_59_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_59_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_59_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_6_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_6_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_6_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_6_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_60_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_60_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_60_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_60_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_61_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_61_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_61_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_61_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_7_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_7_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_7_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_7_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_8_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_8_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_8_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_8_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_9_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_9_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceMngColumn_9_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMngColumn_9_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceSelectFilterView_1_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceSelectFilterView_1_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceSelectFilterView_1_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceSelectFilterView_1_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceSelectFilterView_2_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceSelectFilterView_2_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceSelectFilterView_2_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceSelectFilterView_2_JP", resourceCulture);
            }
        }

        internal static string EdgeDeviceSelectFilterView_3_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceSelectFilterView_3_EN", resourceCulture);
            }
        }

        internal static string EdgeDeviceSelectFilterView_3_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceSelectFilterView_3_JP", resourceCulture);
            }
        }

        internal static string EditDashboardCtrl_1_EN {
            get {
                return ResourceManager.GetString("EditDashboardCtrl_1_EN", resourceCulture);
            }
        }

        internal static string EditDashboardCtrl_1_JP {
            get {
                return ResourceManager.GetString("EditDashboardCtrl_1_JP", resourceCulture);
            }
        }

        internal static string EditingStateLabelCtrl_1_EN {
            get {
                return ResourceManager.GetString("EditingStateLabelCtrl_1_EN", resourceCulture);
            }
        }

        internal static string EditingStateLabelCtrl_1_JP {
            get {
                return ResourceManager.GetString("EditingStateLabelCtrl_1_JP", resourceCulture);
            }
        }

        internal static string EditingStateLabelCtrl_2_EN {
            get {
                return ResourceManager.GetString("EditingStateLabelCtrl_2_EN", resourceCulture);
            }
        }

        internal static string EditingStateLabelCtrl_2_JP {
            get {
                return ResourceManager.GetString("EditingStateLabelCtrl_2_JP", resourceCulture);
            }
        }

        internal static string Enum_1_EN {
            get {
                return ResourceManager.GetString("Enum_1_EN", resourceCulture);
            }
        }

        internal static string Enum_1_JP {
            get {
                return ResourceManager.GetString("Enum_1_JP", resourceCulture);
            }
        }

        internal static string Enum_10_EN {
            get {
                return ResourceManager.GetString("Enum_10_EN", resourceCulture);
            }
        }

        internal static string Enum_10_JP {
            get {
                return ResourceManager.GetString("Enum_10_JP", resourceCulture);
            }
        }

        internal static string Enum_100_EN {
            get {
                return ResourceManager.GetString("Enum_100_EN", resourceCulture);
            }
        }

        internal static string Enum_100_JP {
            get {
                return ResourceManager.GetString("Enum_100_JP", resourceCulture);
            }
        }

        internal static string Enum_101_EN {
            get {
                return ResourceManager.GetString("Enum_101_EN", resourceCulture);
            }
        }

        internal static string Enum_101_JP {
            get {
                return ResourceManager.GetString("Enum_101_JP", resourceCulture);
            }
        }

        internal static string Enum_102_EN {
            get {
                return ResourceManager.GetString("Enum_102_EN", resourceCulture);
            }
        }

        internal static string Enum_102_JP {
            get {
                return ResourceManager.GetString("Enum_102_JP", resourceCulture);
            }
        }

        internal static string Enum_103_EN {
            get {
                return ResourceManager.GetString("Enum_103_EN", resourceCulture);
            }
        }

        internal static string Enum_103_JP {
            get {
                return ResourceManager.GetString("Enum_103_JP", resourceCulture);
            }
        }

        internal static string Enum_104_EN {
            get {
                return ResourceManager.GetString("Enum_104_EN", resourceCulture);
            }
        }

        internal static string Enum_104_JP {
            get {
                return ResourceManager.GetString("Enum_104_JP", resourceCulture);
            }
        }

        internal static string Enum_105_EN {
            get {
                return ResourceManager.GetString("Enum_105_EN", resourceCulture);
            }
        }

        internal static string Enum_105_JP {
            get {
                return ResourceManager.GetString("Enum_105_JP", resourceCulture);
            }
        }

        internal static string Enum_106_EN {
            get {
                return ResourceManager.GetString("Enum_106_EN", resourceCulture);
            }
        }

        internal static string Enum_106_JP {
            get {
                return ResourceManager.GetString("Enum_106_JP", resourceCulture);
            }
        }

        internal static string Enum_107_EN {
            get {
                return ResourceManager.GetString("Enum_107_EN", resourceCulture);
            }
        }

        internal static string Enum_107_JP {
            get {
                return ResourceManager.GetString("Enum_107_JP", resourceCulture);
            }
        }

        internal static string Enum_108_EN {
            get {
                return ResourceManager.GetString("Enum_108_EN", resourceCulture);
            }
        }

        internal static string Enum_108_JP {
            get {
                return ResourceManager.GetString("Enum_108_JP", resourceCulture);
            }
        }

        internal static string Enum_109_EN {
            get {
                return ResourceManager.GetString("Enum_109_EN", resourceCulture);
            }
        }

        internal static string Enum_109_JP {
            get {
                return ResourceManager.GetString("Enum_109_JP", resourceCulture);
            }
        }

        internal static string Enum_11_EN {
            get {
                return ResourceManager.GetString("Enum_11_EN", resourceCulture);
            }
        }

        internal static string Enum_11_JP {
            get {
                return ResourceManager.GetString("Enum_11_JP", resourceCulture);
            }
        }

        internal static string Enum_110_EN {
            get {
                return ResourceManager.GetString("Enum_110_EN", resourceCulture);
            }
        }

        internal static string Enum_110_JP {
            get {
                return ResourceManager.GetString("Enum_110_JP", resourceCulture);
            }
        }

        internal static string Enum_111_EN {
            get {
                return ResourceManager.GetString("Enum_111_EN", resourceCulture);
            }
        }

        internal static string Enum_111_JP {
            get {
                return ResourceManager.GetString("Enum_111_JP", resourceCulture);
            }
        }

        internal static string Enum_112_EN {
            get {
                return ResourceManager.GetString("Enum_112_EN", resourceCulture);
            }
        }

        internal static string Enum_112_JP {
            get {
                return ResourceManager.GetString("Enum_112_JP", resourceCulture);
            }
        }

        internal static string Enum_113_EN {
            get {
                return ResourceManager.GetString("Enum_113_EN", resourceCulture);
            }
        }

        internal static string Enum_113_JP {
            get {
                return ResourceManager.GetString("Enum_113_JP", resourceCulture);
            }
        }

        internal static string Enum_114_EN {
            get {
                return ResourceManager.GetString("Enum_114_EN", resourceCulture);
            }
        }

        internal static string Enum_114_JP {
            get {
                return ResourceManager.GetString("Enum_114_JP", resourceCulture);
            }
        }

        internal static string Enum_115_EN {
            get {
                return ResourceManager.GetString("Enum_115_EN", resourceCulture);
            }
        }

        internal static string Enum_115_JP {
            get {
                return ResourceManager.GetString("Enum_115_JP", resourceCulture);
            }
        }

        internal static string Enum_116_EN {
            get {
                return ResourceManager.GetString("Enum_116_EN", resourceCulture);
            }
        }

        internal static string Enum_116_JP {
            get {
                return ResourceManager.GetString("Enum_116_JP", resourceCulture);
            }
        }

        internal static string Enum_117_EN {
            get {
                return ResourceManager.GetString("Enum_117_EN", resourceCulture);
            }
        }

        internal static string Enum_117_JP {
            get {
                return ResourceManager.GetString("Enum_117_JP", resourceCulture);
            }
        }

        internal static string Enum_118_EN {
            get {
                return ResourceManager.GetString("Enum_118_EN", resourceCulture);
            }
        }

        internal static string Enum_118_JP {
            get {
                return ResourceManager.GetString("Enum_118_JP", resourceCulture);
            }
        }

        internal static string Enum_119_EN {
            get {
                return ResourceManager.GetString("Enum_119_EN", resourceCulture);
            }
        }

        internal static string Enum_119_JP {
            get {
                return ResourceManager.GetString("Enum_119_JP", resourceCulture);
            }
        }

        internal static string Enum_12_EN {
            get {
                return ResourceManager.GetString("Enum_12_EN", resourceCulture);
            }
        }

        internal static string Enum_12_JP {
            get {
                return ResourceManager.GetString("Enum_12_JP", resourceCulture);
            }
        }

        internal static string Enum_120_EN {
            get {
                return ResourceManager.GetString("Enum_120_EN", resourceCulture);
            }
        }

        internal static string Enum_120_JP {
            get {
                return ResourceManager.GetString("Enum_120_JP", resourceCulture);
            }
        }

        internal static string Enum_121_EN {
            get {
                return ResourceManager.GetString("Enum_121_EN", resourceCulture);
            }
        }
    }
}
