namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {
        
        internal static string FocasErrCodeMixin_22_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_22_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_23_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_23_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_23_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_23_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_24_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_24_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_24_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_24_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_25_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_25_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_25_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_25_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_26_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_26_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_26_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_26_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_27_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_27_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_27_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_27_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_28_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_28_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_28_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_28_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_29_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_29_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_29_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_29_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_3_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_3_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_3_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_3_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_30_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_30_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_30_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_30_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_31_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_31_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_31_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_31_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_32_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_32_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_32_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_32_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_33_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_33_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_33_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_33_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_34_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_34_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_34_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_34_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_35_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_35_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_35_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_35_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_36_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_36_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_36_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_36_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_37_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_37_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_37_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_37_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_38_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_38_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_38_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_38_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_39_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_39_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_39_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_39_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_4_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_4_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_4_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_4_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_40_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_40_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_40_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_40_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_41_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_41_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_41_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_41_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_42_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_42_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_42_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_42_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_43_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_43_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_43_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_43_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_44_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_44_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_44_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_44_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_45_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_45_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_45_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_45_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_46_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_46_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_46_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_46_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_47_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_47_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_47_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_47_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_48_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_48_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_48_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_48_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_49_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_49_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_49_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_49_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_5_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_5_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_5_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_5_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_50_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_50_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_50_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_50_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_51_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_51_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_51_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_51_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_52_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_52_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_52_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_52_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_53_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_53_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_53_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_53_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_54_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_54_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_54_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_54_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_55_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_55_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_55_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_55_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_6_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_6_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_6_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_6_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_7_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_7_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_7_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_7_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_8_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_8_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_8_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_8_JP", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_9_EN {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_9_EN", resourceCulture);
            }
        }
        
        internal static string FocasErrCodeMixin_9_JP {
            get {
                return ResourceManager.GetString("FocasErrCodeMixin_9_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_1_EN {
            get {
                return ResourceManager.GetString("FtpSettingForm_1_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_1_JP {
            get {
                return ResourceManager.GetString("FtpSettingForm_1_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_10_EN {
            get {
                return ResourceManager.GetString("FtpSettingForm_10_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_10_JP {
            get {
                return ResourceManager.GetString("FtpSettingForm_10_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_11_EN {
            get {
                return ResourceManager.GetString("FtpSettingForm_11_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_11_JP {
            get {
                return ResourceManager.GetString("FtpSettingForm_11_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_12_EN {
            get {
                return ResourceManager.GetString("FtpSettingForm_12_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_12_JP {
            get {
                return ResourceManager.GetString("FtpSettingForm_12_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_13_EN {
            get {
                return ResourceManager.GetString("FtpSettingForm_13_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_13_JP {
            get {
                return ResourceManager.GetString("FtpSettingForm_13_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_14_EN {
            get {
                return ResourceManager.GetString("FtpSettingForm_14_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_14_JP {
            get {
                return ResourceManager.GetString("FtpSettingForm_14_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_15_EN {
            get {
                return ResourceManager.GetString("FtpSettingForm_15_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_15_JP {
            get {
                return ResourceManager.GetString("FtpSettingForm_15_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_2_EN {
            get {
                return ResourceManager.GetString("FtpSettingForm_2_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_2_JP {
            get {
                return ResourceManager.GetString("FtpSettingForm_2_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_3_EN {
            get {
                return ResourceManager.GetString("FtpSettingForm_3_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_3_JP {
            get {
                return ResourceManager.GetString("FtpSettingForm_3_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_4_EN {
            get {
                return ResourceManager.GetString("FtpSettingForm_4_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_4_JP {
            get {
                return ResourceManager.GetString("FtpSettingForm_4_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_5_EN {
            get {
                return ResourceManager.GetString("FtpSettingForm_5_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_5_JP {
            get {
                return ResourceManager.GetString("FtpSettingForm_5_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_6_EN {
            get {
                return ResourceManager.GetString("FtpSettingForm_6_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_6_JP {
            get {
                return ResourceManager.GetString("FtpSettingForm_6_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_7_EN {
            get {
                return ResourceManager.GetString("FtpSettingForm_7_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_7_JP {
            get {
                return ResourceManager.GetString("FtpSettingForm_7_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_8_EN {
            get {
                return ResourceManager.GetString("FtpSettingForm_8_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_8_JP {
            get {
                return ResourceManager.GetString("FtpSettingForm_8_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_9_EN {
            get {
                return ResourceManager.GetString("FtpSettingForm_9_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingForm_9_JP {
            get {
                return ResourceManager.GetString("FtpSettingForm_9_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingParam_1_EN {
            get {
                return ResourceManager.GetString("FtpSettingParam_1_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingParam_1_JP {
            get {
                return ResourceManager.GetString("FtpSettingParam_1_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingParam_2_EN {
            get {
                return ResourceManager.GetString("FtpSettingParam_2_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingParam_2_JP {
            get {
                return ResourceManager.GetString("FtpSettingParam_2_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingParam_3_EN {
            get {
                return ResourceManager.GetString("FtpSettingParam_3_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingParam_3_JP {
            get {
                return ResourceManager.GetString("FtpSettingParam_3_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingParam_4_EN {
            get {
                return ResourceManager.GetString("FtpSettingParam_4_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingParam_4_JP {
            get {
                return ResourceManager.GetString("FtpSettingParam_4_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingSeq_1_EN {
            get {
                return ResourceManager.GetString("FtpSettingSeq_1_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingSeq_1_JP {
            get {
                return ResourceManager.GetString("FtpSettingSeq_1_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingSeq_2_EN {
            get {
                return ResourceManager.GetString("FtpSettingSeq_2_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingSeq_2_JP {
            get {
                return ResourceManager.GetString("FtpSettingSeq_2_JP", resourceCulture);
            }
        }
        
        internal static string FtpSettingSeq_3_EN {
            get {
                return ResourceManager.GetString("FtpSettingSeq_3_EN", resourceCulture);
            }
        }
        
        internal static string FtpSettingSeq_3_JP {
            get {
                return ResourceManager.GetString("FtpSettingSeq_3_JP", resourceCulture);
            }
        }
        
        internal static string GraphIndexInfo_1_EN {
            get {
                return ResourceManager.GetString("GraphIndexInfo_1_EN", resourceCulture);
            }
        }
        
        internal static string GraphIndexInfo_1_JP {
            get {
                return ResourceManager.GetString("GraphIndexInfo_1_JP", resourceCulture);
            }
        }
        
        internal static string GraphType_1_EN {
            get {
                return ResourceManager.GetString("GraphType_1_EN", resourceCulture);
            }
        }
        
        internal static string GraphType_1_JP {
            get {
                return ResourceManager.GetString("GraphType_1_JP", resourceCulture);
            }
        }
        
        internal static string GrpValueKey_1_EN {
            get {
                return ResourceManager.GetString("GrpValueKey_1_EN", resourceCulture);
            }
        }
        
        internal static string GrpValueKey_1_JP {
            get {
                return ResourceManager.GetString("GrpValueKey_1_JP", resourceCulture);
            }
        }
        
        internal static string GrpValueKey_2_EN {
            get {
                return ResourceManager.GetString("GrpValueKey_2_EN", resourceCulture);
            }
        }
        
        internal static string GrpValueKey_2_JP {
            get {
                return ResourceManager.GetString("GrpValueKey_2_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingGraphCtrl_1_EN {
            get {
                return ResourceManager.GetString("HighSamplingGraphCtrl_1_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingGraphCtrl_1_JP {
            get {
                return ResourceManager.GetString("HighSamplingGraphCtrl_1_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingGraphCtrl_2_EN {
            get {
                return ResourceManager.GetString("HighSamplingGraphCtrl_2_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingGraphCtrl_2_JP {
            get {
                return ResourceManager.GetString("HighSamplingGraphCtrl_2_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingGraphCtrl_3_EN {
            get {
                return ResourceManager.GetString("HighSamplingGraphCtrl_3_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingGraphCtrl_3_JP {
            get {
                return ResourceManager.GetString("HighSamplingGraphCtrl_3_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingGraphCtrl_4_EN {
            get {
                return ResourceManager.GetString("HighSamplingGraphCtrl_4_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingGraphCtrl_4_JP {
            get {
                return ResourceManager.GetString("HighSamplingGraphCtrl_4_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingGraphCtrl_5_EN {
            get {
                return ResourceManager.GetString("HighSamplingGraphCtrl_5_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingGraphCtrl_5_JP {
            get {
                return ResourceManager.GetString("HighSamplingGraphCtrl_5_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingGraphCtrl_6_EN {
            get {
                return ResourceManager.GetString("HighSamplingGraphCtrl_6_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingGraphCtrl_6_JP {
            get {
                return ResourceManager.GetString("HighSamplingGraphCtrl_6_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingGraphCtrl_7_EN {
            get {
                return ResourceManager.GetString("HighSamplingGraphCtrl_7_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingGraphCtrl_7_JP {
            get {
                return ResourceManager.GetString("HighSamplingGraphCtrl_7_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingGraphCtrl_8_EN {
            get {
                return ResourceManager.GetString("HighSamplingGraphCtrl_8_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingGraphCtrl_8_JP {
            get {
                return ResourceManager.GetString("HighSamplingGraphCtrl_8_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_1_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_1_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_1_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_1_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_10_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_10_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_10_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_10_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_11_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_11_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_11_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_11_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_12_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_12_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_12_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_12_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_13_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_13_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_13_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_13_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_14_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_14_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_14_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_14_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_15_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_15_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_15_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_15_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_16_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_16_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_16_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_16_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_17_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_17_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_17_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_17_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_18_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_18_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_18_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_18_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_19_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_19_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_19_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_19_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_2_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_2_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_2_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_2_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_20_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_20_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_20_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_20_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_21_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_21_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_21_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_21_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_22_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_22_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_22_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_22_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_3_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_3_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_3_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_3_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_4_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_4_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_4_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_4_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_5_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_5_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_5_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_5_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_6_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_6_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_6_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_6_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_7_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_7_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_7_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_7_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_8_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_8_EN", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_8_JP {
            get {
                return ResourceManager.GetString("HighSamplingResult_8_JP", resourceCulture);
            }
        }
        
        internal static string HighSamplingResult_9_EN {
            get {
                return ResourceManager.GetString("HighSamplingResult_9_EN", resourceCulture);
            }
        }
    }
}
