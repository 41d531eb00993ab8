namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {
        
        internal static string PcAuthenticationForm_1_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_1_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_10_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_10_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_10_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_10_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_11_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_11_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_11_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_11_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_12_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_12_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_12_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_12_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_13_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_13_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_13_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_13_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_14_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_14_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_14_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_14_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_15_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_15_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_15_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_15_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_16_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_16_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_16_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_16_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_17_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_17_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_17_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_17_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_18_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_18_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_18_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_18_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_19_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_19_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_19_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_19_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_2_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_2_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_2_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_2_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_20_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_20_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_20_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_20_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_21_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_21_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_21_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_21_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_22_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_22_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_22_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_22_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_3_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_3_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_3_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_3_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_4_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_4_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_4_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_4_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_5_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_5_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_5_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_5_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_6_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_6_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_6_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_6_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_7_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_7_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_7_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_7_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_8_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_8_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_8_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_8_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_9_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_9_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationForm_9_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationForm_9_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_1_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_1_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_1_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_1_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_2_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_2_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_2_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_2_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_3_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_3_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_3_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_3_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_4_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_4_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_4_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_4_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_5_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_5_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_5_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_5_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_6_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_6_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_6_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_6_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_7_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_7_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_7_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_7_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_8_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_8_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_8_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_8_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_9_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_9_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationSeq_9_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationSeq_9_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_1_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_1_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_1_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_1_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_10_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_10_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_10_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_10_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_11_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_11_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_11_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_11_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_12_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_12_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_12_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_12_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_13_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_13_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_13_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_13_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_14_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_14_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_14_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_14_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_15_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_15_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_15_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_15_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_16_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_16_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_16_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_16_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_17_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_17_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_17_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_17_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_18_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_18_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_18_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_18_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_19_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_19_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_19_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_19_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_2_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_2_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_2_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_2_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_20_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_20_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_20_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_20_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_21_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_21_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_21_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_21_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_22_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_22_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_22_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_22_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_23_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_23_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_23_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_23_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_3_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_3_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_3_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_3_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_4_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_4_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_4_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_4_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_5_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_5_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_5_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_5_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_6_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_6_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_6_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_6_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_7_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_7_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_7_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_7_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_8_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_8_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_8_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_8_JP", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_9_EN {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_9_EN", resourceCulture);
            }
        }
        
        internal static string PcAuthenticationsViewCtrl_9_JP {
            get {
                return ResourceManager.GetString("PcAuthenticationsViewCtrl_9_JP", resourceCulture);
            }
        }
        
        internal static string PcOsVersionNoLimit_1_EN {
            get {
                return ResourceManager.GetString("PcOsVersionNoLimit_1_EN", resourceCulture);
            }
        }
        
        internal static string PcOsVersionNoLimit_1_JP {
            get {
                return ResourceManager.GetString("PcOsVersionNoLimit_1_JP", resourceCulture);
            }
        }
        
        internal static string PcOsVersionNoLimit_2_EN {
            get {
                return ResourceManager.GetString("PcOsVersionNoLimit_2_EN", resourceCulture);
            }
        }
        
        internal static string PcOsVersionNoLimit_2_JP {
            get {
                return ResourceManager.GetString("PcOsVersionNoLimit_2_JP", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_1_EN {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_1_EN", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_1_JP {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_1_JP", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_10_EN {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_10_EN", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_10_JP {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_10_JP", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_11_EN {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_11_EN", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_11_JP {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_11_JP", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_2_EN {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_2_EN", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_2_JP {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_2_JP", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_3_EN {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_3_EN", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_3_JP {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_3_JP", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_4_EN {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_4_EN", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_4_JP {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_4_JP", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_5_EN {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_5_EN", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_5_JP {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_5_JP", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_6_EN {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_6_EN", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_6_JP {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_6_JP", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_7_EN {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_7_EN", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_7_JP {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_7_JP", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_8_EN {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_8_EN", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_8_JP {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_8_JP", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_9_EN {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_9_EN", resourceCulture);
            }
        }
        
        internal static string PgCommentInfoEditForm_9_JP {
            get {
                return ResourceManager.GetString("PgCommentInfoEditForm_9_JP", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_1_EN {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_1_EN", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_1_JP {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_1_JP", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_10_EN {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_10_EN", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_10_JP {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_10_JP", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_11_EN {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_11_EN", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_11_JP {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_11_JP", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_12_EN {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_12_EN", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_12_JP {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_12_JP", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_13_EN {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_13_EN", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_13_JP {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_13_JP", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_14_EN {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_14_EN", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_14_JP {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_14_JP", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_15_EN {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_15_EN", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_15_JP {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_15_JP", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_16_EN {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_16_EN", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_16_JP {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_16_JP", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_2_EN {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_2_EN", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_2_JP {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_2_JP", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_3_EN {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_3_EN", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_3_JP {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_3_JP", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_4_EN {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_4_EN", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_4_JP {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_4_JP", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_5_EN {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_5_EN", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_5_JP {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_5_JP", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_6_EN {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_6_EN", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_6_JP {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_6_JP", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_7_EN {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_7_EN", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_7_JP {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_7_JP", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_8_EN {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_8_EN", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_8_JP {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_8_JP", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_9_EN {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_9_EN", resourceCulture);
            }
        }
        
        internal static string PrgCodeViewCtrl_9_JP {
            get {
                return ResourceManager.GetString("PrgCodeViewCtrl_9_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_1_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_1_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_1_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_1_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_10_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_10_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_10_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_10_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_11_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_11_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_11_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_11_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_12_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_12_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_12_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_12_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_13_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_13_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_13_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_13_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_14_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_14_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_14_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_14_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_15_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_15_EN", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_15_JP {
            get {
                return ResourceManager.GetString("ProcessSheetData_15_JP", resourceCulture);
            }
        }
        
        internal static string ProcessSheetData_16_EN {
            get {
                return ResourceManager.GetString("ProcessSheetData_16_EN", resourceCulture);
            }
        }
    }
}
