namespace Ralvero.VALVARIO.KMLib.Resources {
    
    
    internal partial class CommonResString {
        
        internal static string HighSamplingResult_9_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_9_JP", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_1_EN {
            get {
                return ResourceManager.GetString("HistoryExcel_1_EN", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_1_JP {
            get {
                return ResourceManager.GetString("HistoryExcel_1_JP", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_10_EN {
            get {
                return ResourceManager.GetString("HistoryExcel_10_EN", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_10_JP {
            get {
                return ResourceManager.GetString("HistoryExcel_10_JP", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_11_EN {
            get {
                return ResourceManager.GetString("HistoryExcel_11_EN", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_11_JP {
            get {
                return ResourceManager.GetString("HistoryExcel_11_JP", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_12_EN {
            get {
                return ResourceManager.GetString("HistoryExcel_12_EN", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_12_JP {
            get {
                return ResourceManager.GetString("HistoryExcel_12_JP", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_13_EN {
            get {
                return ResourceManager.GetString("HistoryExcel_13_EN", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_13_JP {
            get {
                return ResourceManager.GetString("HistoryExcel_13_JP", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_2_EN {
            get {
                return ResourceManager.GetString("HistoryExcel_2_EN", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_2_JP {
            get {
                return ResourceManager.GetString("HistoryExcel_2_JP", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_3_EN {
            get {
                return ResourceManager.GetString("HistoryExcel_3_EN", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_3_JP {
            get {
                return ResourceManager.GetString("HistoryExcel_3_JP", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_4_EN {
            get {
                return ResourceManager.GetString("HistoryExcel_4_EN", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_4_JP {
            get {
                return ResourceManager.GetString("HistoryExcel_4_JP", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_5_EN {
            get {
                return ResourceManager.GetString("HistoryExcel_5_EN", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_5_JP {
            get {
                return ResourceManager.GetString("HistoryExcel_5_JP", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_6_EN {
            get {
                return ResourceManager.GetString("HistoryExcel_6_EN", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_6_JP {
            get {
                return ResourceManager.GetString("HistoryExcel_6_JP", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_7_EN {
            get {
                return ResourceManager.GetString("HistoryExcel_7_EN", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_7_JP {
            get {
                return ResourceManager.GetString("HistoryExcel_7_JP", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_8_EN {
            get {
                return ResourceManager.GetString("HistoryExcel_8_EN", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_8_JP {
            get {
                return ResourceManager.GetString("HistoryExcel_8_JP", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_9_EN {
            get {
                return ResourceManager.GetString("HistoryExcel_9_EN", resourceCulture);
            }
        }
        
        internal static string HistoryExcel_9_JP {
            get {
                return ResourceManager.GetString("HistoryExcel_9_JP", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_1_EN {
            get {
                return ResourceManager.GetString("HobExpressionParameter_1_EN", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_1_JP {
            get {
                return ResourceManager.GetString("HobExpressionParameter_1_JP", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_2_EN {
            get {
                return ResourceManager.GetString("HobExpressionParameter_2_EN", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_2_JP {
            get {
                return ResourceManager.GetString("HobExpressionParameter_2_JP", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_3_EN {
            get {
                return ResourceManager.GetString("HobExpressionParameter_3_EN", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_3_JP {
            get {
                return ResourceManager.GetString("HobExpressionParameter_3_JP", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_4_EN {
            get {
                return ResourceManager.GetString("HobExpressionParameter_4_EN", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_4_JP {
            get {
                return ResourceManager.GetString("HobExpressionParameter_4_JP", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_5_EN {
            get {
                return ResourceManager.GetString("HobExpressionParameter_5_EN", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_5_JP {
            get {
                return ResourceManager.GetString("HobExpressionParameter_5_JP", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_6_EN {
            get {
                return ResourceManager.GetString("HobExpressionParameter_6_EN", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_6_JP {
            get {
                return ResourceManager.GetString("HobExpressionParameter_6_JP", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_7_EN {
            get {
                return ResourceManager.GetString("HobExpressionParameter_7_EN", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_7_JP {
            get {
                return ResourceManager.GetString("HobExpressionParameter_7_JP", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_8_EN {
            get {
                return ResourceManager.GetString("HobExpressionParameter_8_EN", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_8_JP {
            get {
                return ResourceManager.GetString("HobExpressionParameter_8_JP", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_9_EN {
            get {
                return ResourceManager.GetString("HobExpressionParameter_9_EN", resourceCulture);
            }
        }
        
        internal static string HobExpressionParameter_9_JP {
            get {
                return ResourceManager.GetString("HobExpressionParameter_9_JP", resourceCulture);
            }
        }
        
        internal static string ImageViewForm_1_EN {
            get {
                return ResourceManager.GetString("ImageViewForm_1_EN", resourceCulture);
            }
        }
        
        internal static string ImageViewForm_1_JP {
            get {
                return ResourceManager.GetString("ImageViewForm_1_JP", resourceCulture);
            }
        }
        
        internal static string ImageViewForm_2_EN {
            get {
                return ResourceManager.GetString("ImageViewForm_2_EN", resourceCulture);
            }
        }
        
        internal static string ImageViewForm_2_JP {
            get {
                return ResourceManager.GetString("ImageViewForm_2_JP", resourceCulture);
            }
        }
        
        internal static string ImageViewForm_3_EN {
            get {
                return ResourceManager.GetString("ImageViewForm_3_EN", resourceCulture);
            }
        }
        
        internal static string ImageViewForm_3_JP {
            get {
                return ResourceManager.GetString("ImageViewForm_3_JP", resourceCulture);
            }
        }
        
        internal static string ImageViewSeq_1_EN {
            get {
                return ResourceManager.GetString("ImageViewSeq_1_EN", resourceCulture);
            }
        }
        
        internal static string ImageViewSeq_1_JP {
            get {
                return ResourceManager.GetString("ImageViewSeq_1_JP", resourceCulture);
            }
        }
        
        internal static string IndicatorNotifyCondType_1_EN {
            get {
                return ResourceManager.GetString("IndicatorNotifyCondType_1_EN", resourceCulture);
            }
        }
        
        internal static string IndicatorNotifyCondType_1_JP {
            get {
                return ResourceManager.GetString("IndicatorNotifyCondType_1_JP", resourceCulture);
            }
        }
        
        internal static string IndicatorNotifyCondType_2_EN {
            get {
                return ResourceManager.GetString("IndicatorNotifyCondType_2_EN", resourceCulture);
            }
        }
        
        internal static string IndicatorNotifyCondType_2_JP {
            get {
                return ResourceManager.GetString("IndicatorNotifyCondType_2_JP", resourceCulture);
            }
        }
        
        internal static string IndicatorNotifyCondType_3_EN {
            get {
                return ResourceManager.GetString("IndicatorNotifyCondType_3_EN", resourceCulture);
            }
        }
        
        internal static string IndicatorNotifyCondType_3_JP {
            get {
                return ResourceManager.GetString("IndicatorNotifyCondType_3_JP", resourceCulture);
            }
        }
        
        internal static string IndicatorNotifyCondType_4_EN {
            get {
                return ResourceManager.GetString("IndicatorNotifyCondType_4_EN", resourceCulture);
            }
        }
        
        internal static string IndicatorNotifyCondType_4_JP {
            get {
                return ResourceManager.GetString("IndicatorNotifyCondType_4_JP", resourceCulture);
            }
        }
        
        internal static string InHouseAppShareConfig_1_EN {
            get {
                return ResourceManager.GetString("InHouseAppShareConfig_1_EN", resourceCulture);
            }
        }
        
        internal static string InHouseAppShareConfig_1_JP {
            get {
                return ResourceManager.GetString("InHouseAppShareConfig_1_JP", resourceCulture);
            }
        }
        
        internal static string InputDataGridViewForm_1_EN {
            get {
                return ResourceManager.GetString("InputDataGridViewForm_1_EN", resourceCulture);
            }
        }
        
        internal static string InputDataGridViewForm_1_JP {
            get {
                return ResourceManager.GetString("InputDataGridViewForm_1_JP", resourceCulture);
            }
        }
        
        internal static string InputDataGridViewForm_2_EN {
            get {
                return ResourceManager.GetString("InputDataGridViewForm_2_EN", resourceCulture);
            }
        }
        
        internal static string InputDataGridViewForm_2_JP {
            get {
                return ResourceManager.GetString("InputDataGridViewForm_2_JP", resourceCulture);
            }
        }
        
        internal static string InputDataGridViewForm_3_EN {
            get {
                return ResourceManager.GetString("InputDataGridViewForm_3_EN", resourceCulture);
            }
        }
        
        internal static string InputDataGridViewForm_3_JP {
            get {
                return ResourceManager.GetString("InputDataGridViewForm_3_JP", resourceCulture);
            }
        }
        
        internal static string InputDataGridViewForm_4_EN {
            get {
                return ResourceManager.GetString("InputDataGridViewForm_4_EN", resourceCulture);
            }
        }
        
        internal static string InputDataGridViewForm_4_JP {
            get {
                return ResourceManager.GetString("InputDataGridViewForm_4_JP", resourceCulture);
            }
        }
        
        internal static string InputDataGridViewForm_5_EN {
            get {
                return ResourceManager.GetString("InputDataGridViewForm_5_EN", resourceCulture);
            }
        }
        
        internal static string InputDataGridViewForm_5_JP {
            get {
                return ResourceManager.GetString("InputDataGridViewForm_5_JP", resourceCulture);
            }
        }
        
        internal static string InputDataGridViewForm_6_EN {
            get {
                return ResourceManager.GetString("InputDataGridViewForm_6_EN", resourceCulture);
            }
        }
        
        internal static string InputDataGridViewForm_6_JP {
            get {
                return ResourceManager.GetString("InputDataGridViewForm_6_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_1_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_1_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_1_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_1_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_10_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_10_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_10_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_10_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_11_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_11_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_11_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_11_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_12_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_12_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_12_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_12_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_13_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_13_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_13_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_13_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_14_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_14_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_14_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_14_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_15_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_15_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_15_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_15_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_16_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_16_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_16_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_16_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_17_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_17_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_17_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_17_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_18_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_18_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_18_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_18_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_19_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_19_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_19_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_19_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_2_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_2_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_2_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_2_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_20_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_20_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_20_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_20_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_21_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_21_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_21_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_21_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_3_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_3_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_3_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_3_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_4_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_4_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_4_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_4_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_5_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_5_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_5_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_5_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_6_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_6_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_6_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_6_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_7_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_7_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_7_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_7_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_8_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_8_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_8_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_8_JP", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_9_EN {
            get {
                return ResourceManager.GetString("InspectionCtrl_9_EN", resourceCulture);
            }
        }
        
        internal static string InspectionCtrl_9_JP {
            get {
                return ResourceManager.GetString("InspectionCtrl_9_JP", resourceCulture);
            }
        }
        
        internal static string InspectionListForm_1_EN {
            get {
                return ResourceManager.GetString("InspectionListForm_1_EN", resourceCulture);
            }
        }
        
        internal static string InspectionListForm_1_JP {
            get {
                return ResourceManager.GetString("InspectionListForm_1_JP", resourceCulture);
            }
        }
        
        internal static string InspectionListForm_2_EN {
            get {
                return ResourceManager.GetString("InspectionListForm_2_EN", resourceCulture);
            }
        }
        
        internal static string InspectionListForm_2_JP {
            get {
                return ResourceManager.GetString("InspectionListForm_2_JP", resourceCulture);
            }
        }
        
        internal static string InspectionListForm_3_EN {
            get {
                return ResourceManager.GetString("InspectionListForm_3_EN", resourceCulture);
            }
        }
        
        internal static string InspectionListForm_3_JP {
            get {
                return ResourceManager.GetString("InspectionListForm_3_JP", resourceCulture);
            }
        }
        
        internal static string InspectionListForm_4_EN {
            get {
                return ResourceManager.GetString("InspectionListForm_4_EN", resourceCulture);
            }
        }
        
        internal static string InspectionListForm_4_JP {
            get {
                return ResourceManager.GetString("InspectionListForm_4_JP", resourceCulture);
            }
        }
        
        internal static string InspectionListForm_5_EN {
            get {
                return ResourceManager.GetString("InspectionListForm_5_EN", resourceCulture);
            }
        }
        
        internal static string InspectionListForm_5_JP {
            get {
                return ResourceManager.GetString("InspectionListForm_5_JP", resourceCulture);
            }
        }
        
        internal static string InspectionListForm_6_EN {
            get {
                return ResourceManager.GetString("InspectionListForm_6_EN", resourceCulture);
            }
        }
        
        internal static string InspectionListForm_6_JP {
            get {
                return ResourceManager.GetString("InspectionListForm_6_JP", resourceCulture);
            }
        }
        
        internal static string InspectionListForm_7_EN {
            get {
                return ResourceManager.GetString("InspectionListForm_7_EN", resourceCulture);
            }
        }
        
        internal static string InspectionListForm_7_JP {
            get {
                return ResourceManager.GetString("InspectionListForm_7_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_1_EN {
            get {
                return ResourceManager.GetString("InspectionProgressForm_1_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_1_JP {
            get {
                return ResourceManager.GetString("InspectionProgressForm_1_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_10_EN {
            get {
                return ResourceManager.GetString("InspectionProgressForm_10_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_10_JP {
            get {
                return ResourceManager.GetString("InspectionProgressForm_10_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_11_EN {
            get {
                return ResourceManager.GetString("InspectionProgressForm_11_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_11_JP {
            get {
                return ResourceManager.GetString("InspectionProgressForm_11_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_12_EN {
            get {
                return ResourceManager.GetString("InspectionProgressForm_12_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_12_JP {
            get {
                return ResourceManager.GetString("InspectionProgressForm_12_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_13_EN {
            get {
                return ResourceManager.GetString("InspectionProgressForm_13_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_13_JP {
            get {
                return ResourceManager.GetString("InspectionProgressForm_13_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_2_EN {
            get {
                return ResourceManager.GetString("InspectionProgressForm_2_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_2_JP {
            get {
                return ResourceManager.GetString("InspectionProgressForm_2_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_3_EN {
            get {
                return ResourceManager.GetString("InspectionProgressForm_3_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_3_JP {
            get {
                return ResourceManager.GetString("InspectionProgressForm_3_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_4_EN {
            get {
                return ResourceManager.GetString("InspectionProgressForm_4_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_4_JP {
            get {
                return ResourceManager.GetString("InspectionProgressForm_4_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_5_EN {
            get {
                return ResourceManager.GetString("InspectionProgressForm_5_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_5_JP {
            get {
                return ResourceManager.GetString("InspectionProgressForm_5_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_6_EN {
            get {
                return ResourceManager.GetString("InspectionProgressForm_6_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_6_JP {
            get {
                return ResourceManager.GetString("InspectionProgressForm_6_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_7_EN {
            get {
                return ResourceManager.GetString("InspectionProgressForm_7_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_7_JP {
            get {
                return ResourceManager.GetString("InspectionProgressForm_7_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_8_EN {
            get {
                return ResourceManager.GetString("InspectionProgressForm_8_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_8_JP {
            get {
                return ResourceManager.GetString("InspectionProgressForm_8_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_9_EN {
            get {
                return ResourceManager.GetString("InspectionProgressForm_9_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressForm_9_JP {
            get {
                return ResourceManager.GetString("InspectionProgressForm_9_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_1_EN {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_1_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_1_JP {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_1_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_10_EN {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_10_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_10_JP {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_10_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_11_EN {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_11_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_11_JP {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_11_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_2_EN {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_2_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_2_JP {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_2_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_3_EN {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_3_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_3_JP {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_3_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_4_EN {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_4_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_4_JP {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_4_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_5_EN {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_5_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_5_JP {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_5_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_6_EN {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_6_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_6_JP {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_6_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_7_EN {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_7_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_7_JP {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_7_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_8_EN {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_8_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_8_JP {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_8_JP", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_9_EN {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_9_EN", resourceCulture);
            }
        }
        
        internal static string InspectionProgressSeq_9_JP {
            get {
                return ResourceManager.GetString("InspectionProgressSeq_9_JP", resourceCulture);
            }
        }
        
        internal static string InspectionResultForm_1_EN {
            get {
                return ResourceManager.GetString("InspectionResultForm_1_EN", resourceCulture);
            }
        }
        
        internal static string InspectionResultForm_1_JP {
            get {
                return ResourceManager.GetString("InspectionResultForm_1_JP", resourceCulture);
            }
        }
        
        internal static string InspectionResultForm_2_EN {
            get {
                return ResourceManager.GetString("InspectionResultForm_2_EN", resourceCulture);
            }
        }
        
        internal static string InspectionResultForm_2_JP {
            get {
                return ResourceManager.GetString("InspectionResultForm_2_JP", resourceCulture);
            }
        }
        
        internal static string IotPositionerType_1_EN {
            get {
                return ResourceManager.GetString("IotPositionerType_1_EN", resourceCulture);
            }
        }
        
        internal static string IotPositionerType_1_JP {
            get {
                return ResourceManager.GetString("IotPositionerType_1_JP", resourceCulture);
            }
        }
        
        internal static string IotPositionerType_2_EN {
            get {
                return ResourceManager.GetString("IotPositionerType_2_EN", resourceCulture);
            }
        }
        
        internal static string IotPositionerType_2_JP {
            get {
                return ResourceManager.GetString("IotPositionerType_2_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_1_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_1_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_1_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_1_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_10_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_10_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_10_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_10_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_11_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_11_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_11_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_11_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_12_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_12_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_12_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_12_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_13_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_13_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_13_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_13_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_14_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_14_EN", resourceCulture);
            }
        }
    }
}
