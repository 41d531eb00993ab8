namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {
        
        internal static string CycleTimeSearchForm_3_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_3_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_30_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_30_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_30_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_30_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_31_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_31_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_31_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_31_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_32_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_32_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_32_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_32_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_33_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_33_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_33_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_33_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_34_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_34_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_34_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_34_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_35_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_35_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_35_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_35_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_36_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_36_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_36_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_36_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_37_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_37_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_37_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_37_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_38_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_38_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_38_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_38_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_39_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_39_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_39_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_39_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_4_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_4_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_4_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_4_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_40_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_40_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_40_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_40_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_41_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_41_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_41_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_41_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_42_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_42_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_42_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_42_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_43_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_43_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_43_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_43_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_44_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_44_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_44_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_44_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_45_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_45_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_45_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_45_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_46_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_46_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_46_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_46_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_47_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_47_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_47_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_47_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_48_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_48_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_48_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_48_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_49_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_49_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_49_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_49_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_5_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_5_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_5_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_5_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_50_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_50_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_50_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_50_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_6_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_6_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_6_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_6_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_7_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_7_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_7_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_7_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_8_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_8_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_8_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_8_JP", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_9_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_9_EN", resourceCulture);
            }
        }
        
        internal static string CycleTimeSearchForm_9_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_9_JP", resourceCulture);
            }
        }
        
        internal static string DataAcquisitionCtrl_1_EN {
            get {
                return ResourceManager.GetString("DataAcquisitionCtrl_1_EN", resourceCulture);
            }
        }
        
        internal static string DataAcquisitionCtrl_1_JP {
            get {
                return ResourceManager.GetString("DataAcquisitionCtrl_1_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_1_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_1_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_1_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_1_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_10_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_10_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_10_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_10_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_11_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_11_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_11_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_11_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_12_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_12_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_12_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_12_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_13_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_13_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_13_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_13_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_14_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_14_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_14_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_14_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_15_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_15_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_15_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_15_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_16_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_16_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_16_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_16_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_17_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_17_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_17_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_17_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_18_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_18_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_18_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_18_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_19_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_19_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_19_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_19_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_2_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_2_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_2_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_2_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_20_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_20_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_20_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_20_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_21_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_21_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_21_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_21_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_22_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_22_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_22_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_22_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_23_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_23_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_23_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_23_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_24_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_24_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_24_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_24_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_25_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_25_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_25_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_25_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_26_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_26_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_26_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_26_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_27_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_27_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_27_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_27_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_28_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_28_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_28_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_28_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_29_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_29_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_29_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_29_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_3_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_3_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_3_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_3_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_4_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_4_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_4_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_4_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_5_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_5_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_5_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_5_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_6_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_6_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_6_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_6_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_7_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_7_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_7_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_7_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_8_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_8_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_8_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_8_JP", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_9_EN {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_9_EN", resourceCulture);
            }
        }
        
        internal static string DataAttributeShareForm_9_JP {
            get {
                return ResourceManager.GetString("DataAttributeShareForm_9_JP", resourceCulture);
            }
        }
        
        internal static string DataGridViewMixIn_1_EN {
            get {
                return ResourceManager.GetString("DataGridViewMixIn_1_EN", resourceCulture);
            }
        }
        
        internal static string DataGridViewMixIn_1_JP {
            get {
                return ResourceManager.GetString("DataGridViewMixIn_1_JP", resourceCulture);
            }
        }
        
        internal static string DataGridViewMixIn_2_EN {
            get {
                return ResourceManager.GetString("DataGridViewMixIn_2_EN", resourceCulture);
            }
        }
        
        internal static string DataGridViewMixIn_2_JP {
            get {
                return ResourceManager.GetString("DataGridViewMixIn_2_JP", resourceCulture);
            }
        }
        
        internal static string DataGridViewToExcel_1_EN {
            get {
                return ResourceManager.GetString("DataGridViewToExcel_1_EN", resourceCulture);
            }
        }
        
        internal static string DataGridViewToExcel_1_JP {
            get {
                return ResourceManager.GetString("DataGridViewToExcel_1_JP", resourceCulture);
            }
        }
        
        internal static string DataSearchEditForm_1_EN {
            get {
                return ResourceManager.GetString("DataSearchEditForm_1_EN", resourceCulture);
            }
        }
        
        internal static string DataSearchEditForm_1_JP {
            get {
                return ResourceManager.GetString("DataSearchEditForm_1_JP", resourceCulture);
            }
        }
        
        internal static string DataSearchEditForm_2_EN {
            get {
                return ResourceManager.GetString("DataSearchEditForm_2_EN", resourceCulture);
            }
        }
        
        internal static string DataSearchEditForm_2_JP {
            get {
                return ResourceManager.GetString("DataSearchEditForm_2_JP", resourceCulture);
            }
        }
        
        internal static string DataSearchType_1_EN {
            get {
                return ResourceManager.GetString("DataSearchType_1_EN", resourceCulture);
            }
        }
        
        internal static string DataSearchType_1_JP {
            get {
                return ResourceManager.GetString("DataSearchType_1_JP", resourceCulture);
            }
        }
        
        internal static string DataSearchType_10_EN {
            get {
                return ResourceManager.GetString("DataSearchType_10_EN", resourceCulture);
            }
        }
        
        internal static string DataSearchType_10_JP {
            get {
                return ResourceManager.GetString("DataSearchType_10_JP", resourceCulture);
            }
        }
        
        internal static string DataSearchType_11_EN {
            get {
                return ResourceManager.GetString("DataSearchType_11_EN", resourceCulture);
            }
        }
        
        internal static string DataSearchType_11_JP {
            get {
                return ResourceManager.GetString("DataSearchType_11_JP", resourceCulture);
            }
        }
        
        internal static string DataSearchType_2_EN {
            get {
                return ResourceManager.GetString("DataSearchType_2_EN", resourceCulture);
            }
        }
        
        internal static string DataSearchType_2_JP {
            get {
                return ResourceManager.GetString("DataSearchType_2_JP", resourceCulture);
            }
        }
        
        internal static string DataSearchType_3_EN {
            get {
                return ResourceManager.GetString("DataSearchType_3_EN", resourceCulture);
            }
        }
        
        internal static string DataSearchType_3_JP {
            get {
                return ResourceManager.GetString("DataSearchType_3_JP", resourceCulture);
            }
        }
        
        internal static string DataSearchType_4_EN {
            get {
                return ResourceManager.GetString("DataSearchType_4_EN", resourceCulture);
            }
        }
        
        internal static string DataSearchType_4_JP {
            get {
                return ResourceManager.GetString("DataSearchType_4_JP", resourceCulture);
            }
        }
        
        internal static string DataSearchType_5_EN {
            get {
                return ResourceManager.GetString("DataSearchType_5_EN", resourceCulture);
            }
        }
        
        internal static string DataSearchType_5_JP {
            get {
                return ResourceManager.GetString("DataSearchType_5_JP", resourceCulture);
            }
        }
        
        internal static string DataSearchType_6_EN {
            get {
                return ResourceManager.GetString("DataSearchType_6_EN", resourceCulture);
            }
        }
        
        internal static string DataSearchType_6_JP {
            get {
                return ResourceManager.GetString("DataSearchType_6_JP", resourceCulture);
            }
        }
        
        internal static string DataSearchType_7_EN {
            get {
                return ResourceManager.GetString("DataSearchType_7_EN", resourceCulture);
            }
        }
        
        internal static string DataSearchType_7_JP {
            get {
                return ResourceManager.GetString("DataSearchType_7_JP", resourceCulture);
            }
        }
        
        internal static string DataSearchType_8_EN {
            get {
                return ResourceManager.GetString("DataSearchType_8_EN", resourceCulture);
            }
        }
        
        internal static string DataSearchType_8_JP {
            get {
                return ResourceManager.GetString("DataSearchType_8_JP", resourceCulture);
            }
        }
        
        internal static string DataSearchType_9_EN {
            get {
                return ResourceManager.GetString("DataSearchType_9_EN", resourceCulture);
            }
        }
        
        internal static string DataSearchType_9_JP {
            get {
                return ResourceManager.GetString("DataSearchType_9_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_1_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_1_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_1_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_1_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_10_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_10_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_10_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_10_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_11_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_11_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_11_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_11_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_12_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_12_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_12_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_12_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_13_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_13_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_13_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_13_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_14_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_14_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_14_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_14_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_15_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_15_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_15_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_15_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_16_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_16_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_16_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_16_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_17_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_17_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_17_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_17_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_18_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_18_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_18_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_18_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_19_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_19_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_19_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_19_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_2_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_2_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_2_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_2_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_20_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_20_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_20_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_20_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_21_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_21_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_21_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_21_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_22_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_22_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_22_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_22_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_23_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_23_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_23_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_23_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_24_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_24_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_24_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_24_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_25_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_25_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_25_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_25_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_26_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_26_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_26_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_26_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_3_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_3_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_3_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_3_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_4_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_4_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_4_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_4_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_5_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_5_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_5_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_5_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_6_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_6_EN", resourceCulture);
            }
        }
    }
}
