namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {

        internal static string MenuItem_6_EN {
            get {
                return ResourceManager.GetString("MenuItem_6_EN", resourceCulture);
            }
        }
        
        internal static string MenuItem_6_JP {
            get {
                return ResourceManager.GetString("MenuItem_6_JP", resourceCulture);
            }
        }
        
        internal static string MenuItem_7_EN {
            get {
                return ResourceManager.GetString("MenuItem_7_EN", resourceCulture);
            }
        }
        
        internal static string MenuItem_7_JP {
            get {
                return ResourceManager.GetString("MenuItem_7_JP", resourceCulture);
            }
        }
        
        internal static string MenuItem_8_EN {
            get {
                return ResourceManager.GetString("MenuItem_8_EN", resourceCulture);
            }
        }
        
        internal static string MenuItem_8_JP {
            get {
                return ResourceManager.GetString("MenuItem_8_JP", resourceCulture);
            }
        }
        
        internal static string MenuItem_9_EN {
            get {
                return ResourceManager.GetString("MenuItem_9_EN", resourceCulture);
            }
        }
        
        internal static string MenuItem_9_JP {
            get {
                return ResourceManager.GetString("MenuItem_9_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_1_EN {
            get {
                return ResourceManager.GetString("MenuPanel_1_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_1_JP {
            get {
                return ResourceManager.GetString("MenuPanel_1_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_10_EN {
            get {
                return ResourceManager.GetString("MenuPanel_10_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_10_JP {
            get {
                return ResourceManager.GetString("MenuPanel_10_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_11_EN {
            get {
                return ResourceManager.GetString("MenuPanel_11_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_11_JP {
            get {
                return ResourceManager.GetString("MenuPanel_11_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_12_EN {
            get {
                return ResourceManager.GetString("MenuPanel_12_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_12_JP {
            get {
                return ResourceManager.GetString("MenuPanel_12_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_13_EN {
            get {
                return ResourceManager.GetString("MenuPanel_13_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_13_JP {
            get {
                return ResourceManager.GetString("MenuPanel_13_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_14_EN {
            get {
                return ResourceManager.GetString("MenuPanel_14_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_14_JP {
            get {
                return ResourceManager.GetString("MenuPanel_14_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_15_EN {
            get {
                return ResourceManager.GetString("MenuPanel_15_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_15_JP {
            get {
                return ResourceManager.GetString("MenuPanel_15_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_16_EN {
            get {
                return ResourceManager.GetString("MenuPanel_16_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_16_JP {
            get {
                return ResourceManager.GetString("MenuPanel_16_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_17_EN {
            get {
                return ResourceManager.GetString("MenuPanel_17_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_17_JP {
            get {
                return ResourceManager.GetString("MenuPanel_17_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_18_EN {
            get {
                return ResourceManager.GetString("MenuPanel_18_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_18_JP {
            get {
                return ResourceManager.GetString("MenuPanel_18_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_2_EN {
            get {
                return ResourceManager.GetString("MenuPanel_2_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_2_JP {
            get {
                return ResourceManager.GetString("MenuPanel_2_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_3_EN {
            get {
                return ResourceManager.GetString("MenuPanel_3_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_3_JP {
            get {
                return ResourceManager.GetString("MenuPanel_3_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_4_EN {
            get {
                return ResourceManager.GetString("MenuPanel_4_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_4_JP {
            get {
                return ResourceManager.GetString("MenuPanel_4_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_5_EN {
            get {
                return ResourceManager.GetString("MenuPanel_5_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_5_JP {
            get {
                return ResourceManager.GetString("MenuPanel_5_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_6_EN {
            get {
                return ResourceManager.GetString("MenuPanel_6_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_6_JP {
            get {
                return ResourceManager.GetString("MenuPanel_6_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_7_EN {
            get {
                return ResourceManager.GetString("MenuPanel_7_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_7_JP {
            get {
                return ResourceManager.GetString("MenuPanel_7_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_8_EN {
            get {
                return ResourceManager.GetString("MenuPanel_8_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_8_JP {
            get {
                return ResourceManager.GetString("MenuPanel_8_JP", resourceCulture);
            }
        }
        
        internal static string MenuPanel_9_EN {
            get {
                return ResourceManager.GetString("MenuPanel_9_EN", resourceCulture);
            }
        }
        
        internal static string MenuPanel_9_JP {
            get {
                return ResourceManager.GetString("MenuPanel_9_JP", resourceCulture);
            }
        }
        
        internal static string NetworkConnectionType_1_EN {
            get {
                return ResourceManager.GetString("NetworkConnectionType_1_EN", resourceCulture);
            }
        }
        
        internal static string NetworkConnectionType_1_JP {
            get {
                return ResourceManager.GetString("NetworkConnectionType_1_JP", resourceCulture);
            }
        }
        
        internal static string NetworkConnectionType_2_EN {
            get {
                return ResourceManager.GetString("NetworkConnectionType_2_EN", resourceCulture);
            }
        }
        
        internal static string NetworkConnectionType_2_JP {
            get {
                return ResourceManager.GetString("NetworkConnectionType_2_JP", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_1_EN {
            get {
                return ResourceManager.GetString("NetworkUpdater_1_EN", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_1_JP {
            get {
                return ResourceManager.GetString("NetworkUpdater_1_JP", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_2_EN {
            get {
                return ResourceManager.GetString("NetworkUpdater_2_EN", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_2_JP {
            get {
                return ResourceManager.GetString("NetworkUpdater_2_JP", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_3_EN {
            get {
                return ResourceManager.GetString("NetworkUpdater_3_EN", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_3_JP {
            get {
                return ResourceManager.GetString("NetworkUpdater_3_JP", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_4_EN {
            get {
                return ResourceManager.GetString("NetworkUpdater_4_EN", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_4_JP {
            get {
                return ResourceManager.GetString("NetworkUpdater_4_JP", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_5_EN {
            get {
                return ResourceManager.GetString("NetworkUpdater_5_EN", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_5_JP {
            get {
                return ResourceManager.GetString("NetworkUpdater_5_JP", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_6_EN {
            get {
                return ResourceManager.GetString("NetworkUpdater_6_EN", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_6_JP {
            get {
                return ResourceManager.GetString("NetworkUpdater_6_JP", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_7_EN {
            get {
                return ResourceManager.GetString("NetworkUpdater_7_EN", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_7_JP {
            get {
                return ResourceManager.GetString("NetworkUpdater_7_JP", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_8_EN {
            get {
                return ResourceManager.GetString("NetworkUpdater_8_EN", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_8_JP {
            get {
                return ResourceManager.GetString("NetworkUpdater_8_JP", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_9_EN {
            get {
                return ResourceManager.GetString("NetworkUpdater_9_EN", resourceCulture);
            }
        }
        
        internal static string NetworkUpdater_9_JP {
            get {
                return ResourceManager.GetString("NetworkUpdater_9_JP", resourceCulture);
            }
        }
        
        internal static string NoInputDataCheckItem_1_EN {
            get {
                return ResourceManager.GetString("NoInputDataCheckItem_1_EN", resourceCulture);
            }
        }
        
        internal static string NoInputDataCheckItem_1_JP {
            get {
                return ResourceManager.GetString("NoInputDataCheckItem_1_JP", resourceCulture);
            }
        }
        
        internal static string NoInputDataCheckItem_2_EN {
            get {
                return ResourceManager.GetString("NoInputDataCheckItem_2_EN", resourceCulture);
            }
        }
        
        internal static string NoInputDataCheckItem_2_JP {
            get {
                return ResourceManager.GetString("NoInputDataCheckItem_2_JP", resourceCulture);
            }
        }
        
        internal static string OneDayProcessInfo_1_EN {
            get {
                return ResourceManager.GetString("OneDayProcessInfo_1_EN", resourceCulture);
            }
        }
        
        internal static string OneDayProcessInfo_1_JP {
            get {
                return ResourceManager.GetString("OneDayProcessInfo_1_JP", resourceCulture);
            }
        }
        
        internal static string OpcServer_1_EN {
            get {
                return ResourceManager.GetString("OpcServer_1_EN", resourceCulture);
            }
        }
        
        internal static string OpcServer_1_JP {
            get {
                return ResourceManager.GetString("OpcServer_1_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_1_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_1_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_1_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_1_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_10_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_10_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_10_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_10_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_11_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_11_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_11_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_11_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_12_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_12_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_12_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_12_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_13_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_13_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_13_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_13_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_14_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_14_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_14_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_14_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_15_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_15_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_15_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_15_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_16_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_16_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_16_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_16_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_17_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_17_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_17_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_17_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_18_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_18_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_18_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_18_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_19_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_19_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_19_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_19_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_2_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_2_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_2_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_2_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_20_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_20_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_20_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_20_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_21_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_21_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_21_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_21_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_3_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_3_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_3_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_3_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_4_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_4_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_4_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_4_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_5_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_5_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_5_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_5_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_6_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_6_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_6_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_6_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_7_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_7_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_7_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_7_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_8_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_8_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_8_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_8_JP", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_9_EN {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_9_EN", resourceCulture);
            }
        }
        
        internal static string OperatingStatusSheetData_9_JP {
            get {
                return ResourceManager.GetString("OperatingStatusSheetData_9_JP", resourceCulture);
            }
        }
        
        internal static string Operation_1_EN {
            get {
                return ResourceManager.GetString("Operation_1_EN", resourceCulture);
            }
        }
        
        internal static string Operation_1_JP {
            get {
                return ResourceManager.GetString("Operation_1_JP", resourceCulture);
            }
        }
        
        internal static string Operation_10_EN {
            get {
                return ResourceManager.GetString("Operation_10_EN", resourceCulture);
            }
        }
        
        internal static string Operation_10_JP {
            get {
                return ResourceManager.GetString("Operation_10_JP", resourceCulture);
            }
        }
        
        internal static string Operation_11_EN {
            get {
                return ResourceManager.GetString("Operation_11_EN", resourceCulture);
            }
        }
        
        internal static string Operation_11_JP {
            get {
                return ResourceManager.GetString("Operation_11_JP", resourceCulture);
            }
        }
        
        internal static string Operation_12_EN {
            get {
                return ResourceManager.GetString("Operation_12_EN", resourceCulture);
            }
        }
        
        internal static string Operation_12_JP {
            get {
                return ResourceManager.GetString("Operation_12_JP", resourceCulture);
            }
        }
        
        internal static string Operation_13_EN {
            get {
                return ResourceManager.GetString("Operation_13_EN", resourceCulture);
            }
        }
        
        internal static string Operation_13_JP {
            get {
                return ResourceManager.GetString("Operation_13_JP", resourceCulture);
            }
        }
        
        internal static string Operation_14_EN {
            get {
                return ResourceManager.GetString("Operation_14_EN", resourceCulture);
            }
        }
        
        internal static string Operation_14_JP {
            get {
                return ResourceManager.GetString("Operation_14_JP", resourceCulture);
            }
        }
        
        internal static string Operation_15_EN {
            get {
                return ResourceManager.GetString("Operation_15_EN", resourceCulture);
            }
        }
        
        internal static string Operation_15_JP {
            get {
                return ResourceManager.GetString("Operation_15_JP", resourceCulture);
            }
        }
        
        internal static string Operation_16_EN {
            get {
                return ResourceManager.GetString("Operation_16_EN", resourceCulture);
            }
        }
        
        internal static string Operation_16_JP {
            get {
                return ResourceManager.GetString("Operation_16_JP", resourceCulture);
            }
        }
        
        internal static string Operation_2_EN {
            get {
                return ResourceManager.GetString("Operation_2_EN", resourceCulture);
            }
        }
        
        internal static string Operation_2_JP {
            get {
                return ResourceManager.GetString("Operation_2_JP", resourceCulture);
            }
        }
        
        internal static string Operation_3_EN {
            get {
                return ResourceManager.GetString("Operation_3_EN", resourceCulture);
            }
        }
        
        internal static string Operation_3_JP {
            get {
                return ResourceManager.GetString("Operation_3_JP", resourceCulture);
            }
        }
        
        internal static string Operation_7_EN {
            get {
                return ResourceManager.GetString("Operation_7_EN", resourceCulture);
            }
        }
        
        internal static string Operation_7_JP {
            get {
                return ResourceManager.GetString("Operation_7_JP", resourceCulture);
            }
        }
        
        internal static string Operation_8_EN {
            get {
                return ResourceManager.GetString("Operation_8_EN", resourceCulture);
            }
        }
        
        internal static string Operation_8_JP {
            get {
                return ResourceManager.GetString("Operation_8_JP", resourceCulture);
            }
        }
        
        internal static string Operation_9_EN {
            get {
                return ResourceManager.GetString("Operation_9_EN", resourceCulture);
            }
        }
        
        internal static string Operation_9_JP {
            get {
                return ResourceManager.GetString("Operation_9_JP", resourceCulture);
            }
        }
        
        internal static string OperationRateThresholdForm_1_EN {
            get {
                return ResourceManager.GetString("OperationRateThresholdForm_1_EN", resourceCulture);
            }
        }
        
        internal static string OperationRateThresholdForm_1_JP {
            get {
                return ResourceManager.GetString("OperationRateThresholdForm_1_JP", resourceCulture);
            }
        }
        
        internal static string OperationRateThresholdForm_2_EN {
            get {
                return ResourceManager.GetString("OperationRateThresholdForm_2_EN", resourceCulture);
            }
        }
        
        internal static string OperationRateThresholdForm_2_JP {
            get {
                return ResourceManager.GetString("OperationRateThresholdForm_2_JP", resourceCulture);
            }
        }
        
        internal static string OperationRateThresholdForm_3_EN {
            get {
                return ResourceManager.GetString("OperationRateThresholdForm_3_EN", resourceCulture);
            }
        }
        
        internal static string OperationRateThresholdForm_3_JP {
            get {
                return ResourceManager.GetString("OperationRateThresholdForm_3_JP", resourceCulture);
            }
        }
        
        internal static string OperationRateThresholdForm_4_EN {
            get {
                return ResourceManager.GetString("OperationRateThresholdForm_4_EN", resourceCulture);
            }
        }
        
        internal static string OperationRateThresholdForm_4_JP {
            get {
                return ResourceManager.GetString("OperationRateThresholdForm_4_JP", resourceCulture);
            }
        }
        
        internal static string OperationRateThresholdForm_5_EN {
            get {
                return ResourceManager.GetString("OperationRateThresholdForm_5_EN", resourceCulture);
            }
        }
        
        internal static string OperationRateThresholdForm_5_JP {
            get {
                return ResourceManager.GetString("OperationRateThresholdForm_5_JP", resourceCulture);
            }
        }
        
        internal static string OperationRateThresholdForm_6_EN {
            get {
                return ResourceManager.GetString("OperationRateThresholdForm_6_EN", resourceCulture);
            }
        }
        
        internal static string OperationRateThresholdForm_6_JP {
            get {
                return ResourceManager.GetString("OperationRateThresholdForm_6_JP", resourceCulture);
            }
        }
        
        internal static string OperationRateThresholdForm_7_EN {
            get {
                return ResourceManager.GetString("OperationRateThresholdForm_7_EN", resourceCulture);
            }
        }
        
        internal static string OperationRateThresholdForm_7_JP {
            get {
                return ResourceManager.GetString("OperationRateThresholdForm_7_JP", resourceCulture);
            }
        }
        
        internal static string OperationRateThresholdForm_8_EN {
            get {
                return ResourceManager.GetString("OperationRateThresholdForm_8_EN", resourceCulture);
            }
        }
        
        internal static string OperationRateThresholdForm_8_JP {
            get {
                return ResourceManager.GetString("OperationRateThresholdForm_8_JP", resourceCulture);
            }
        }
        
        internal static string OperationSpan_1_EN {
            get {
                return ResourceManager.GetString("OperationSpan_1_EN", resourceCulture);
            }
        }
        
        internal static string OperationSpan_1_JP {
            get {
                return ResourceManager.GetString("OperationSpan_1_JP", resourceCulture);
            }
        }
        
        internal static string OutputShortcutFileCtrl_1_EN {
            get {
                return ResourceManager.GetString("OutputShortcutFileCtrl_1_EN", resourceCulture);
            }
        }
        
        internal static string OutputShortcutFileCtrl_1_JP {
            get {
                return ResourceManager.GetString("OutputShortcutFileCtrl_1_JP", resourceCulture);
            }
        }
        
        internal static string Parts3DEntitySource_1_EN {
            get {
                return ResourceManager.GetString("Parts3DEntitySource_1_EN", resourceCulture);
            }
        }
        
        internal static string Parts3DEntitySource_1_JP {
            get {
                return ResourceManager.GetString("Parts3DEntitySource_1_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_1_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_1_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_1_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_1_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_10_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_10_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_10_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_10_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_11_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_11_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_11_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_11_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_12_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_12_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_12_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_12_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_13_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_13_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_13_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_13_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_14_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_14_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_14_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_14_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_15_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_15_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_15_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_15_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_16_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_16_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_16_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_16_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_17_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_17_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_17_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_17_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_18_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_18_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_18_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_18_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_2_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_2_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_2_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_2_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_3_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_3_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_3_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_3_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_4_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_4_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_4_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_4_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_5_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_5_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_5_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_5_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_6_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_6_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_6_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_6_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_7_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_7_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_7_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_7_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_8_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_8_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_8_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_8_JP", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_9_EN {
            get {
                return ResourceManager.GetString("PartsNumAddForm_9_EN", resourceCulture);
            }
        }
        
        internal static string PartsNumAddForm_9_JP {
            get {
                return ResourceManager.GetString("PartsNumAddForm_9_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_1_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_1_EN", resourceCulture);
            }
        }
    }
}
