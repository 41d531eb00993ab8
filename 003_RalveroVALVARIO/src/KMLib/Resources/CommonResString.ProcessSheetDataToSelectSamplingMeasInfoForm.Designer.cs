namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {
        
        internal static string ProcessSheetData_16_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_16_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_17_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_17_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_17_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_17_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_18_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_18_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_18_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_18_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_19_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_19_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_19_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_19_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_2_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_2_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_2_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_2_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_20_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_20_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_20_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_20_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_21_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_21_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_21_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_21_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_3_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_3_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_3_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_3_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_4_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_4_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_4_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_4_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_5_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_5_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_5_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_5_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_6_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_6_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_6_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_6_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_7_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_7_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_7_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_7_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_8_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_8_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_8_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_8_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_9_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_9_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_9_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_9_JP", resourceCulture);
            }
        }
        
        internal static string ProcessType_1_EN {
            get {
                return ResourceManager.GetString("ProcessType_1_EN", resourceCulture);
            }
        }
        
        internal static string ProcessType_1_JP {
            get {
                return ResourceManager.GetString("ProcessType_1_JP", resourceCulture);
            }
        }
        
        internal static string ProcessType_2_EN {
            get {
                return ResourceManager.GetString("ProcessType_2_EN", resourceCulture);
            }
        }
        
        internal static string ProcessType_2_JP {
            get {
                return ResourceManager.GetString("ProcessType_2_JP", resourceCulture);
            }
        }
        
        internal static string ProcessType_3_EN {
            get {
                return ResourceManager.GetString("ProcessType_3_EN", resourceCulture);
            }
        }
        
        internal static string ProcessType_3_JP {
            get {
                return ResourceManager.GetString("ProcessType_3_JP", resourceCulture);
            }
        }
        
        internal static string ProcessType_4_EN {
            get {
                return ResourceManager.GetString("ProcessType_4_EN", resourceCulture);
            }
        }
        
        internal static string ProcessType_4_JP {
            get {
                return ResourceManager.GetString("ProcessType_4_JP", resourceCulture);
            }
        }
        
        internal static string ProductionProgressGraphSeq_1_EN {
            get {
                return ResourceManager.GetString("ProductionProgressGraphSeq_1_EN", resourceCulture);
            }
        }
        
        internal static string ProductionProgressGraphSeq_1_JP {
            get {
                return ResourceManager.GetString("ProductionProgressGraphSeq_1_JP", resourceCulture);
            }
        }
        
        internal static string ProductionProgressGraphSeq_2_EN {
            get {
                return ResourceManager.GetString("ProductionProgressGraphSeq_2_EN", resourceCulture);
            }
        }
        
        internal static string ProductionProgressGraphSeq_2_JP {
            get {
                return ResourceManager.GetString("ProductionProgressGraphSeq_2_JP", resourceCulture);
            }
        }
        
        internal static string ProductionProgressGraphSeq_3_EN {
            get {
                return ResourceManager.GetString("ProductionProgressGraphSeq_3_EN", resourceCulture);
            }
        }
        
        internal static string ProductionProgressGraphSeq_3_JP {
            get {
                return ResourceManager.GetString("ProductionProgressGraphSeq_3_JP", resourceCulture);
            }
        }
        
        internal static string ProductionProgressGraphSeq_4_EN {
            get {
                return ResourceManager.GetString("ProductionProgressGraphSeq_4_EN", resourceCulture);
            }
        }
        
        internal static string ProductionProgressGraphSeq_4_JP {
            get {
                return ResourceManager.GetString("ProductionProgressGraphSeq_4_JP", resourceCulture);
            }
        }
        
        internal static string ProductionProgressGraphSeq_5_EN {
            get {
                return ResourceManager.GetString("ProductionProgressGraphSeq_5_EN", resourceCulture);
            }
        }
        
        internal static string ProductionProgressGraphSeq_5_JP {
            get {
                return ResourceManager.GetString("ProductionProgressGraphSeq_5_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsv_1_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsv_1_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsv_1_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsv_1_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_1_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_1_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_1_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_1_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_10_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_10_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_10_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_10_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_11_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_11_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_11_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_11_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_12_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_12_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_12_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_12_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_13_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_13_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_13_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_13_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_14_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_14_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_14_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_14_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_15_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_15_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_15_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_15_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_16_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_16_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_16_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_16_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_17_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_17_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_17_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_17_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_18_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_18_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_18_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_18_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_19_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_19_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_19_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_19_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_2_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_2_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_2_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_2_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_20_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_20_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_20_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_20_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_3_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_3_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_3_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_3_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_4_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_4_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_4_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_4_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_5_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_5_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_5_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_5_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_6_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_6_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_6_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_6_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_7_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_7_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_7_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_7_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_8_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_8_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_8_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_8_JP", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_9_EN {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_9_EN", resourceCulture);
            }
        }
        
        internal static string ProductionScheduleCsvEditForm_9_JP {
            get {
                return ResourceManager.GetString("ProductionScheduleCsvEditForm_9_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfig_1_EN {
            get {
                return ResourceManager.GetString("ProxyConfig_1_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfig_1_JP {
            get {
                return ResourceManager.GetString("ProxyConfig_1_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfig_2_EN {
            get {
                return ResourceManager.GetString("ProxyConfig_2_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfig_2_JP {
            get {
                return ResourceManager.GetString("ProxyConfig_2_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfig_3_EN {
            get {
                return ResourceManager.GetString("ProxyConfig_3_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfig_3_JP {
            get {
                return ResourceManager.GetString("ProxyConfig_3_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfig_4_EN {
            get {
                return ResourceManager.GetString("ProxyConfig_4_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfig_4_JP {
            get {
                return ResourceManager.GetString("ProxyConfig_4_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfigCtrl_1_EN {
            get {
                return ResourceManager.GetString("ProxyConfigCtrl_1_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfigCtrl_1_JP {
            get {
                return ResourceManager.GetString("ProxyConfigCtrl_1_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfigCtrl_2_EN {
            get {
                return ResourceManager.GetString("ProxyConfigCtrl_2_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfigCtrl_2_JP {
            get {
                return ResourceManager.GetString("ProxyConfigCtrl_2_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfigCtrl_3_EN {
            get {
                return ResourceManager.GetString("ProxyConfigCtrl_3_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfigCtrl_3_JP {
            get {
                return ResourceManager.GetString("ProxyConfigCtrl_3_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfigCtrl_4_EN {
            get {
                return ResourceManager.GetString("ProxyConfigCtrl_4_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfigCtrl_4_JP {
            get {
                return ResourceManager.GetString("ProxyConfigCtrl_4_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfigCtrl_5_EN {
            get {
                return ResourceManager.GetString("ProxyConfigCtrl_5_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfigCtrl_5_JP {
            get {
                return ResourceManager.GetString("ProxyConfigCtrl_5_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfigCtrl_6_EN {
            get {
                return ResourceManager.GetString("ProxyConfigCtrl_6_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfigCtrl_6_JP {
            get {
                return ResourceManager.GetString("ProxyConfigCtrl_6_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfigCtrl_7_EN {
            get {
                return ResourceManager.GetString("ProxyConfigCtrl_7_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfigCtrl_7_JP {
            get {
                return ResourceManager.GetString("ProxyConfigCtrl_7_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfigForm_1_EN {
            get {
                return ResourceManager.GetString("ProxyConfigForm_1_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfigForm_1_JP {
            get {
                return ResourceManager.GetString("ProxyConfigForm_1_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfigForm_2_EN {
            get {
                return ResourceManager.GetString("ProxyConfigForm_2_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfigForm_2_JP {
            get {
                return ResourceManager.GetString("ProxyConfigForm_2_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfigForm_3_EN {
            get {
                return ResourceManager.GetString("ProxyConfigForm_3_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfigForm_3_JP {
            get {
                return ResourceManager.GetString("ProxyConfigForm_3_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfigForm_4_EN {
            get {
                return ResourceManager.GetString("ProxyConfigForm_4_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfigForm_4_JP {
            get {
                return ResourceManager.GetString("ProxyConfigForm_4_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfigForm_5_EN {
            get {
                return ResourceManager.GetString("ProxyConfigForm_5_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfigForm_5_JP {
            get {
                return ResourceManager.GetString("ProxyConfigForm_5_JP", resourceCulture);
            }
        }
        
        internal static string ProxyConfigForm_6_EN {
            get {
                return ResourceManager.GetString("ProxyConfigForm_6_EN", resourceCulture);
            }
        }
        
        internal static string ProxyConfigForm_6_JP {
            get {
                return ResourceManager.GetString("ProxyConfigForm_6_JP", resourceCulture);
            }
        }
        
        internal static string ProxyFuncs_1_EN {
            get {
                return ResourceManager.GetString("ProxyFuncs_1_EN", resourceCulture);
            }
        }
        
        internal static string ProxyFuncs_1_JP {
            get {
                return ResourceManager.GetString("ProxyFuncs_1_JP", resourceCulture);
            }
        }
        
        internal static string ProxyFuncs_2_EN {
            get {
                return ResourceManager.GetString("ProxyFuncs_2_EN", resourceCulture);
            }
        }
        
        internal static string ProxyFuncs_2_JP {
            get {
                return ResourceManager.GetString("ProxyFuncs_2_JP", resourceCulture);
            }
        }
        
        internal static string ProxyFuncs_3_EN {
            get {
                return ResourceManager.GetString("ProxyFuncs_3_EN", resourceCulture);
            }
        }
        
        internal static string ProxyFuncs_3_JP {
            get {
                return ResourceManager.GetString("ProxyFuncs_3_JP", resourceCulture);
            }
        }
        
        internal static string ProxyFuncs_4_EN {
            get {
                return ResourceManager.GetString("ProxyFuncs_4_EN", resourceCulture);
            }
        }
        
        internal static string ProxyFuncs_4_JP {
            get {
                return ResourceManager.GetString("ProxyFuncs_4_JP", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_1_EN {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_1_EN", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_1_JP {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_1_JP", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_2_EN {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_2_EN", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_2_JP {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_2_JP", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_3_EN {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_3_EN", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_3_JP {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_3_JP", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_4_EN {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_4_EN", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_4_JP {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_4_JP", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_5_EN {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_5_EN", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_5_JP {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_5_JP", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_6_EN {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_6_EN", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_6_JP {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_6_JP", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_7_EN {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_7_EN", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_7_JP {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_7_JP", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_8_EN {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_8_EN", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_8_JP {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_8_JP", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_9_EN {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_9_EN", resourceCulture);
            }
        }
        
        internal static string ReportMailAddressForm_9_JP {
            get {
                return ResourceManager.GetString("ReportMailAddressForm_9_JP", resourceCulture);
            }
        }
        
        internal static string SearchBox_1_EN {
            get {
                return ResourceManager.GetString("SearchBox_1_EN", resourceCulture);
            }
        }
        
        internal static string SearchBox_1_JP {
            get {
                return ResourceManager.GetString("SearchBox_1_JP", resourceCulture);
            }
        }
        
        internal static string SearchFormViewModel_1_EN {
            get {
                return ResourceManager.GetString("SearchFormViewModel_1_EN", resourceCulture);
            }
        }
        
        internal static string SearchFormViewModel_1_JP {
            get {
                return ResourceManager.GetString("SearchFormViewModel_1_JP", resourceCulture);
            }
        }
        
        internal static string SearchFormViewModel_2_EN {
            get {
                return ResourceManager.GetString("SearchFormViewModel_2_EN", resourceCulture);
            }
        }
        
        internal static string SearchFormViewModel_2_JP {
            get {
                return ResourceManager.GetString("SearchFormViewModel_2_JP", resourceCulture);
            }
        }
        
        internal static string SearchFormViewModel_3_EN {
            get {
                return ResourceManager.GetString("SearchFormViewModel_3_EN", resourceCulture);
            }
        }
        
        internal static string SearchFormViewModel_3_JP {
            get {
                return ResourceManager.GetString("SearchFormViewModel_3_JP", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_1_EN {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_1_EN", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_1_JP {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_1_JP", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_10_EN {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_10_EN", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_10_JP {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_10_JP", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_11_EN {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_11_EN", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_11_JP {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_11_JP", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_12_EN {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_12_EN", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_12_JP {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_12_JP", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_13_EN {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_13_EN", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_13_JP {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_13_JP", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_14_EN {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_14_EN", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_14_JP {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_14_JP", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_15_EN {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_15_EN", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_15_JP {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_15_JP", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_2_EN {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_2_EN", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_2_JP {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_2_JP", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_3_EN {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_3_EN", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_3_JP {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_3_JP", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_4_EN {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_4_EN", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_4_JP {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_4_JP", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_5_EN {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_5_EN", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_5_JP {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_5_JP", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_6_EN {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_6_EN", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_6_JP {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_6_JP", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_7_EN {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_7_EN", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_7_JP {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_7_JP", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_8_EN {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_8_EN", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_8_JP {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_8_JP", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_9_EN {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_9_EN", resourceCulture);
            }
        }
        
        internal static string SelectCutGraphSeries_9_JP {
            get {
                return ResourceManager.GetString("SelectCutGraphSeries_9_JP", resourceCulture);
            }
        }
        
        internal static string SelectSamplingMeasInfoForm_1_EN {
            get {
                return ResourceManager.GetString("SelectSamplingMeasInfoForm_1_EN", resourceCulture);
            }
        }
    }
}
