namespace Ralvero.VALVARIO.KMLib.Resources {
    using System;
    
    
    internal partial class CommonResString {
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_20_JP {
            get {
                return ResourceManager.GetString("Tools_20_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_21_EN {
            get {
                return ResourceManager.GetString("Tools_21_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_21_JP {
            get {
                return ResourceManager.GetString("Tools_21_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_22_EN {
            get {
                return ResourceManager.GetString("Tools_22_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_22_JP {
            get {
                return ResourceManager.GetString("Tools_22_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_23_EN {
            get {
                return ResourceManager.GetString("Tools_23_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_23_JP {
            get {
                return ResourceManager.GetString("Tools_23_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_24_EN {
            get {
                return ResourceManager.GetString("Tools_24_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_24_JP {
            get {
                return ResourceManager.GetString("Tools_24_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_25_EN {
            get {
                return ResourceManager.GetString("Tools_25_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_25_JP {
            get {
                return ResourceManager.GetString("Tools_25_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_26_EN {
            get {
                return ResourceManager.GetString("Tools_26_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_26_JP {
            get {
                return ResourceManager.GetString("Tools_26_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_27_EN {
            get {
                return ResourceManager.GetString("Tools_27_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_27_JP {
            get {
                return ResourceManager.GetString("Tools_27_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_28_EN {
            get {
                return ResourceManager.GetString("Tools_28_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_28_JP {
            get {
                return ResourceManager.GetString("Tools_28_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_29_EN {
            get {
                return ResourceManager.GetString("Tools_29_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_29_JP {
            get {
                return ResourceManager.GetString("Tools_29_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_3_EN {
            get {
                return ResourceManager.GetString("Tools_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_3_JP {
            get {
                return ResourceManager.GetString("Tools_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_30_EN {
            get {
                return ResourceManager.GetString("Tools_30_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_30_JP {
            get {
                return ResourceManager.GetString("Tools_30_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_31_EN {
            get {
                return ResourceManager.GetString("Tools_31_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_31_JP {
            get {
                return ResourceManager.GetString("Tools_31_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_32_EN {
            get {
                return ResourceManager.GetString("Tools_32_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_32_JP {
            get {
                return ResourceManager.GetString("Tools_32_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_33_EN {
            get {
                return ResourceManager.GetString("Tools_33_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_33_JP {
            get {
                return ResourceManager.GetString("Tools_33_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_34_EN {
            get {
                return ResourceManager.GetString("Tools_34_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_34_JP {
            get {
                return ResourceManager.GetString("Tools_34_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_35_EN {
            get {
                return ResourceManager.GetString("Tools_35_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_35_JP {
            get {
                return ResourceManager.GetString("Tools_35_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_36_EN {
            get {
                return ResourceManager.GetString("Tools_36_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_36_JP {
            get {
                return ResourceManager.GetString("Tools_36_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_37_EN {
            get {
                return ResourceManager.GetString("Tools_37_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_37_JP {
            get {
                return ResourceManager.GetString("Tools_37_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_38_EN {
            get {
                return ResourceManager.GetString("Tools_38_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_38_JP {
            get {
                return ResourceManager.GetString("Tools_38_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_39_EN {
            get {
                return ResourceManager.GetString("Tools_39_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_39_JP {
            get {
                return ResourceManager.GetString("Tools_39_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_4_EN {
            get {
                return ResourceManager.GetString("Tools_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_4_JP {
            get {
                return ResourceManager.GetString("Tools_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_40_EN {
            get {
                return ResourceManager.GetString("Tools_40_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_40_JP {
            get {
                return ResourceManager.GetString("Tools_40_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_41_EN {
            get {
                return ResourceManager.GetString("Tools_41_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_41_JP {
            get {
                return ResourceManager.GetString("Tools_41_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_42_EN {
            get {
                return ResourceManager.GetString("Tools_42_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_42_JP {
            get {
                return ResourceManager.GetString("Tools_42_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_43_EN {
            get {
                return ResourceManager.GetString("Tools_43_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_43_JP {
            get {
                return ResourceManager.GetString("Tools_43_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_44_EN {
            get {
                return ResourceManager.GetString("Tools_44_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_44_JP {
            get {
                return ResourceManager.GetString("Tools_44_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_45_EN {
            get {
                return ResourceManager.GetString("Tools_45_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_45_JP {
            get {
                return ResourceManager.GetString("Tools_45_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_46_EN {
            get {
                return ResourceManager.GetString("Tools_46_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_46_JP {
            get {
                return ResourceManager.GetString("Tools_46_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_47_EN {
            get {
                return ResourceManager.GetString("Tools_47_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_47_JP {
            get {
                return ResourceManager.GetString("Tools_47_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_48_EN {
            get {
                return ResourceManager.GetString("Tools_48_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_48_JP {
            get {
                return ResourceManager.GetString("Tools_48_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_49_EN {
            get {
                return ResourceManager.GetString("Tools_49_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_49_JP {
            get {
                return ResourceManager.GetString("Tools_49_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_5_EN {
            get {
                return ResourceManager.GetString("Tools_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_5_JP {
            get {
                return ResourceManager.GetString("Tools_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_50_EN {
            get {
                return ResourceManager.GetString("Tools_50_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_50_JP {
            get {
                return ResourceManager.GetString("Tools_50_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_51_EN {
            get {
                return ResourceManager.GetString("Tools_51_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_51_JP {
            get {
                return ResourceManager.GetString("Tools_51_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_52_EN {
            get {
                return ResourceManager.GetString("Tools_52_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_52_JP {
            get {
                return ResourceManager.GetString("Tools_52_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_53_EN {
            get {
                return ResourceManager.GetString("Tools_53_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_53_JP {
            get {
                return ResourceManager.GetString("Tools_53_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_54_EN {
            get {
                return ResourceManager.GetString("Tools_54_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_54_JP {
            get {
                return ResourceManager.GetString("Tools_54_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_55_EN {
            get {
                return ResourceManager.GetString("Tools_55_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_55_JP {
            get {
                return ResourceManager.GetString("Tools_55_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_56_EN {
            get {
                return ResourceManager.GetString("Tools_56_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_56_JP {
            get {
                return ResourceManager.GetString("Tools_56_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_57_EN {
            get {
                return ResourceManager.GetString("Tools_57_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_57_JP {
            get {
                return ResourceManager.GetString("Tools_57_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_58_EN {
            get {
                return ResourceManager.GetString("Tools_58_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_58_JP {
            get {
                return ResourceManager.GetString("Tools_58_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_59_EN {
            get {
                return ResourceManager.GetString("Tools_59_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_59_JP {
            get {
                return ResourceManager.GetString("Tools_59_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_6_EN {
            get {
                return ResourceManager.GetString("Tools_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_6_JP {
            get {
                return ResourceManager.GetString("Tools_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_60_EN {
            get {
                return ResourceManager.GetString("Tools_60_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_60_JP {
            get {
                return ResourceManager.GetString("Tools_60_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_61_EN {
            get {
                return ResourceManager.GetString("Tools_61_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_61_JP {
            get {
                return ResourceManager.GetString("Tools_61_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_62_EN {
            get {
                return ResourceManager.GetString("Tools_62_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_62_JP {
            get {
                return ResourceManager.GetString("Tools_62_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_63_EN {
            get {
                return ResourceManager.GetString("Tools_63_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_63_JP {
            get {
                return ResourceManager.GetString("Tools_63_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_64_EN {
            get {
                return ResourceManager.GetString("Tools_64_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_64_JP {
            get {
                return ResourceManager.GetString("Tools_64_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_7_EN {
            get {
                return ResourceManager.GetString("Tools_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_7_JP {
            get {
                return ResourceManager.GetString("Tools_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_8_EN {
            get {
                return ResourceManager.GetString("Tools_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_8_JP {
            get {
                return ResourceManager.GetString("Tools_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_9_EN {
            get {
                return ResourceManager.GetString("Tools_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string Tools_9_JP {
            get {
                return ResourceManager.GetString("Tools_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolSearchData_1_EN {
            get {
                return ResourceManager.GetString("ToolSearchData_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolSearchData_1_JP {
            get {
                return ResourceManager.GetString("ToolSearchData_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolSearchData_2_EN {
            get {
                return ResourceManager.GetString("ToolSearchData_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolSearchData_2_JP {
            get {
                return ResourceManager.GetString("ToolSearchData_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolSearchData_3_EN {
            get {
                return ResourceManager.GetString("ToolSearchData_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolSearchData_3_JP {
            get {
                return ResourceManager.GetString("ToolSearchData_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolSearchData_4_EN {
            get {
                return ResourceManager.GetString("ToolSearchData_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolSearchData_4_JP {
            get {
                return ResourceManager.GetString("ToolSearchData_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_1_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_1_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_10_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_10_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_11_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_11_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_11_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_11_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_12_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_12_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_12_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_12_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_13_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_13_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_13_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_13_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_14_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_14_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_14_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_14_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_15_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_15_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_15_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_15_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_16_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_16_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_16_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_16_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_17_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_17_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_17_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_17_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_18_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_18_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_18_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_18_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_19_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_19_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_19_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_19_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_2_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_2_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_20_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_20_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_20_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_20_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_21_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_21_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_21_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_21_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_22_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_22_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_22_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_22_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_23_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_23_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_23_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_23_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_24_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_24_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_24_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_24_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_25_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_25_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_25_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_25_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_26_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_26_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_26_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_26_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_27_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_27_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_27_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_27_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_28_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_28_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_28_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_28_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_29_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_29_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_29_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_29_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_3_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_3_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_30_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_30_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_30_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_30_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_31_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_31_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_31_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_31_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_32_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_32_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_32_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_32_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_33_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_33_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_33_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_33_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_34_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_34_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_34_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_34_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_35_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_35_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_35_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_35_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_36_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_36_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_36_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_36_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_37_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_37_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_37_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_37_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_38_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_38_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_38_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_38_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_39_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_39_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_39_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_39_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_4_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_4_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_40_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_40_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_40_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_40_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_41_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_41_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_41_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_41_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_42_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_42_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_42_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_42_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_43_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_43_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_43_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_43_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_44_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_44_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_44_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_44_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_45_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_45_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_45_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_45_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_46_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_46_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_46_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_46_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_47_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_47_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_47_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_47_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_48_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_48_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_48_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_48_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_5_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_5_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_6_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_6_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_7_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_7_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_8_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_8_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_9_EN {
            get {
                return ResourceManager.GetString("ToolsEditForm_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsEditForm_9_JP {
            get {
                return ResourceManager.GetString("ToolsEditForm_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsSortConditionForm_1_EN {
            get {
                return ResourceManager.GetString("ToolsSortConditionForm_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsSortConditionForm_1_JP {
            get {
                return ResourceManager.GetString("ToolsSortConditionForm_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsSortConditionForm_2_EN {
            get {
                return ResourceManager.GetString("ToolsSortConditionForm_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsSortConditionForm_2_JP {
            get {
                return ResourceManager.GetString("ToolsSortConditionForm_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsSortConditionForm_3_EN {
            get {
                return ResourceManager.GetString("ToolsSortConditionForm_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsSortConditionForm_3_JP {
            get {
                return ResourceManager.GetString("ToolsSortConditionForm_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsSortConditionForm_4_EN {
            get {
                return ResourceManager.GetString("ToolsSortConditionForm_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsSortConditionForm_4_JP {
            get {
                return ResourceManager.GetString("ToolsSortConditionForm_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsSortConditionForm_5_EN {
            get {
                return ResourceManager.GetString("ToolsSortConditionForm_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.String.
        /// </summary>
        internal static string ToolsSortConditionForm_5_JP {
            get {
                return ResourceManager.GetString("ToolsSortConditionForm_5_JP", resourceCulture);
            }
        }
    }
}
