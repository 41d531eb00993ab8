namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {
        
        internal static string McMaintenanceGraphCtrl_5_EN {
            get {
                return ResourceManager.GetString("McMaintenanceGraphCtrl_5_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceGraphCtrl_5_JP {
            get {
                return ResourceManager.GetString("McMaintenanceGraphCtrl_5_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceGraphCtrl_6_EN {
            get {
                return ResourceManager.GetString("McMaintenanceGraphCtrl_6_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceGraphCtrl_6_JP {
            get {
                return ResourceManager.GetString("McMaintenanceGraphCtrl_6_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceInfoCtrl_1_EN {
            get {
                return ResourceManager.GetString("McMaintenanceInfoCtrl_1_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceInfoCtrl_1_JP {
            get {
                return ResourceManager.GetString("McMaintenanceInfoCtrl_1_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceInfoCtrl_2_EN {
            get {
                return ResourceManager.GetString("McMaintenanceInfoCtrl_2_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceInfoCtrl_2_JP {
            get {
                return ResourceManager.GetString("McMaintenanceInfoCtrl_2_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceInfoCtrl_3_EN {
            get {
                return ResourceManager.GetString("McMaintenanceInfoCtrl_3_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceInfoCtrl_3_JP {
            get {
                return ResourceManager.GetString("McMaintenanceInfoCtrl_3_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceInfoCtrl_4_EN {
            get {
                return ResourceManager.GetString("McMaintenanceInfoCtrl_4_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceInfoCtrl_4_JP {
            get {
                return ResourceManager.GetString("McMaintenanceInfoCtrl_4_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceInfoCtrl_5_EN {
            get {
                return ResourceManager.GetString("McMaintenanceInfoCtrl_5_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceInfoCtrl_5_JP {
            get {
                return ResourceManager.GetString("McMaintenanceInfoCtrl_5_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceInfoCtrl_6_EN {
            get {
                return ResourceManager.GetString("McMaintenanceInfoCtrl_6_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceInfoCtrl_6_JP {
            get {
                return ResourceManager.GetString("McMaintenanceInfoCtrl_6_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_1_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_1_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_1_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_1_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_10_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_10_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_10_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_10_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_11_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_11_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_11_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_11_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_12_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_12_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_12_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_12_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_13_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_13_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_13_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_13_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_14_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_14_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_14_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_14_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_15_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_15_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_15_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_15_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_16_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_16_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_16_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_16_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_17_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_17_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_17_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_17_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_18_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_18_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_18_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_18_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_19_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_19_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_19_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_19_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_2_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_2_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_2_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_2_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_20_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_20_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_20_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_20_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_21_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_21_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_21_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_21_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_22_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_22_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_22_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_22_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_23_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_23_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_23_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_23_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_24_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_24_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_24_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_24_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_25_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_25_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_25_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_25_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_26_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_26_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_26_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_26_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_27_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_27_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_27_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_27_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_3_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_3_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_3_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_3_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_4_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_4_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_4_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_4_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_5_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_5_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_5_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_5_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_6_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_6_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_6_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_6_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_7_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_7_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_7_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_7_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_8_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_8_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_8_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_8_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_9_EN {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_9_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceItemCtrl_9_JP {
            get {
                return ResourceManager.GetString("McMaintenanceItemCtrl_9_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceProgressForm_1_EN {
            get {
                return ResourceManager.GetString("McMaintenanceProgressForm_1_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceProgressForm_1_JP {
            get {
                return ResourceManager.GetString("McMaintenanceProgressForm_1_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceProgressForm_2_EN {
            get {
                return ResourceManager.GetString("McMaintenanceProgressForm_2_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceProgressForm_2_JP {
            get {
                return ResourceManager.GetString("McMaintenanceProgressForm_2_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_1_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_1_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_1_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_1_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_10_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_10_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_10_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_10_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_11_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_11_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_11_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_11_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_12_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_12_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_12_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_12_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_13_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_13_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_13_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_13_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_14_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_14_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_14_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_14_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_15_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_15_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_15_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_15_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_16_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_16_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_16_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_16_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_17_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_17_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_17_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_17_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_18_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_18_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_18_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_18_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_19_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_19_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_19_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_19_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_2_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_2_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_2_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_2_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_20_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_20_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_20_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_20_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_21_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_21_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_21_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_21_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_22_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_22_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_22_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_22_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_23_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_23_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_23_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_23_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_24_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_24_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_24_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_24_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_3_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_3_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_3_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_3_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_4_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_4_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_4_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_4_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_5_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_5_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_5_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_5_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_6_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_6_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_6_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_6_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_7_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_7_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_7_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_7_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_8_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_8_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_8_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_8_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_9_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_9_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableColumns_9_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableColumns_9_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_1_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_1_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_1_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_1_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_10_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_10_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_10_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_10_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_11_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_11_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_11_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_11_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_12_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_12_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_12_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_12_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_13_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_13_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_13_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_13_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_2_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_2_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_2_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_2_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_3_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_3_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_3_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_3_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_4_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_4_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_4_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_4_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_5_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_5_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_5_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_5_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_6_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_6_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_6_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_6_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_7_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_7_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_7_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_7_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_8_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_8_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_8_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_8_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_9_EN {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_9_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceTableCtrl_9_JP {
            get {
                return ResourceManager.GetString("McMaintenanceTableCtrl_9_JP", resourceCulture);
            }
        }
        
        internal static string McMapView_1_EN {
            get {
                return ResourceManager.GetString("McMapView_1_EN", resourceCulture);
            }
        }
        
        internal static string McMapView_1_JP {
            get {
                return ResourceManager.GetString("McMapView_1_JP", resourceCulture);
            }
        }
        
        internal static string McPrgCodes_1_EN {
            get {
                return ResourceManager.GetString("McPrgCodes_1_EN", resourceCulture);
            }
        }
        
        internal static string McPrgCodes_1_JP {
            get {
                return ResourceManager.GetString("McPrgCodes_1_JP", resourceCulture);
            }
        }
        
        internal static string McState_1_EN {
            get {
                return ResourceManager.GetString("McState_1_EN", resourceCulture);
            }
        }
        
        internal static string McState_1_JP {
            get {
                return ResourceManager.GetString("McState_1_JP", resourceCulture);
            }
        }
        
        internal static string McState_2_EN {
            get {
                return ResourceManager.GetString("McState_2_EN", resourceCulture);
            }
        }
        
        internal static string McState_2_JP {
            get {
                return ResourceManager.GetString("McState_2_JP", resourceCulture);
            }
        }
        
        internal static string McState_3_EN {
            get {
                return ResourceManager.GetString("McState_3_EN", resourceCulture);
            }
        }
        
        internal static string McState_3_JP {
            get {
                return ResourceManager.GetString("McState_3_JP", resourceCulture);
            }
        }
        
        internal static string McState_4_EN {
            get {
                return ResourceManager.GetString("McState_4_EN", resourceCulture);
            }
        }
        
        internal static string McState_4_JP {
            get {
                return ResourceManager.GetString("McState_4_JP", resourceCulture);
            }
        }
        
        internal static string MenuItem_1_EN {
            get {
                return ResourceManager.GetString("MenuItem_1_EN", resourceCulture);
            }
        }
        
        internal static string MenuItem_1_JP {
            get {
                return ResourceManager.GetString("MenuItem_1_JP", resourceCulture);
            }
        }
        
        internal static string MenuItem_10_EN {
            get {
                return ResourceManager.GetString("MenuItem_10_EN", resourceCulture);
            }
        }
        
        internal static string MenuItem_10_JP {
            get {
                return ResourceManager.GetString("MenuItem_10_JP", resourceCulture);
            }
        }
        
        internal static string MenuItem_11_EN {
            get {
                return ResourceManager.GetString("MenuItem_11_EN", resourceCulture);
            }
        }
        
        internal static string MenuItem_11_JP {
            get {
                return ResourceManager.GetString("MenuItem_11_JP", resourceCulture);
            }
        }
        
        internal static string MenuItem_12_EN {
            get {
                return ResourceManager.GetString("MenuItem_12_EN", resourceCulture);
            }
        }
        
        internal static string MenuItem_12_JP {
            get {
                return ResourceManager.GetString("MenuItem_12_JP", resourceCulture);
            }
        }
        
        internal static string MenuItem_13_EN {
            get {
                return ResourceManager.GetString("MenuItem_13_EN", resourceCulture);
            }
        }
        
        internal static string MenuItem_13_JP {
            get {
                return ResourceManager.GetString("MenuItem_13_JP", resourceCulture);
            }
        }
        
        internal static string MenuItem_14_EN {
            get {
                return ResourceManager.GetString("MenuItem_14_EN", resourceCulture);
            }
        }
        
        internal static string MenuItem_14_JP {
            get {
                return ResourceManager.GetString("MenuItem_14_JP", resourceCulture);
            }
        }
        
        internal static string MenuItem_15_EN {
            get {
                return ResourceManager.GetString("MenuItem_15_EN", resourceCulture);
            }
        }
        
        internal static string MenuItem_15_JP {
            get {
                return ResourceManager.GetString("MenuItem_15_JP", resourceCulture);
            }
        }
        
        internal static string MenuItem_16_EN {
            get {
                return ResourceManager.GetString("MenuItem_16_EN", resourceCulture);
            }
        }
        
        internal static string MenuItem_16_JP {
            get {
                return ResourceManager.GetString("MenuItem_16_JP", resourceCulture);
            }
        }
        
        internal static string MenuItem_2_EN {
            get {
                return ResourceManager.GetString("MenuItem_2_EN", resourceCulture);
            }
        }
        
        internal static string MenuItem_2_JP {
            get {
                return ResourceManager.GetString("MenuItem_2_JP", resourceCulture);
            }
        }
        
        internal static string MenuItem_3_EN {
            get {
                return ResourceManager.GetString("MenuItem_3_EN", resourceCulture);
            }
        }
        
        internal static string MenuItem_3_JP {
            get {
                return ResourceManager.GetString("MenuItem_3_JP", resourceCulture);
            }
        }
        
        internal static string MenuItem_4_EN {
            get {
                return ResourceManager.GetString("MenuItem_4_EN", resourceCulture);
            }
        }
        
        internal static string MenuItem_4_JP {
            get {
                return ResourceManager.GetString("MenuItem_4_JP", resourceCulture);
            }
        }
        
        internal static string MenuItem_5_EN {
            get {
                return ResourceManager.GetString("MenuItem_5_EN", resourceCulture);
            }
        }
        
        internal static string MenuItem_5_JP {
            get {
                return ResourceManager.GetString("MenuItem_5_JP", resourceCulture);
            }
        }
    }
}
