namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {

        internal static string DataShareRequestForm_6_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_6_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_7_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_7_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_7_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_7_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_8_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_8_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_8_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_8_JP", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_9_EN {
            get {
                return ResourceManager.GetString("DataShareRequestForm_9_EN", resourceCulture);
            }
        }
        
        internal static string DataShareRequestForm_9_JP {
            get {
                return ResourceManager.GetString("DataShareRequestForm_9_JP", resourceCulture);
            }
        }
        
        internal static string DateSelectForm_1_EN {
            get {
                return ResourceManager.GetString("DateSelectForm_1_EN", resourceCulture);
            }
        }
        
        internal static string DateSelectForm_1_JP {
            get {
                return ResourceManager.GetString("DateSelectForm_1_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_1_EN {
            get {
                return ResourceManager.GetString("DbManager_1_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_1_JP {
            get {
                return ResourceManager.GetString("DbManager_1_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_10_EN {
            get {
                return ResourceManager.GetString("DbManager_10_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_10_JP {
            get {
                return ResourceManager.GetString("DbManager_10_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_11_EN {
            get {
                return ResourceManager.GetString("DbManager_11_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_11_JP {
            get {
                return ResourceManager.GetString("DbManager_11_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_12_EN {
            get {
                return ResourceManager.GetString("DbManager_12_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_12_JP {
            get {
                return ResourceManager.GetString("DbManager_12_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_13_EN {
            get {
                return ResourceManager.GetString("DbManager_13_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_13_JP {
            get {
                return ResourceManager.GetString("DbManager_13_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_14_EN {
            get {
                return ResourceManager.GetString("DbManager_14_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_14_JP {
            get {
                return ResourceManager.GetString("DbManager_14_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_15_EN {
            get {
                return ResourceManager.GetString("DbManager_15_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_15_JP {
            get {
                return ResourceManager.GetString("DbManager_15_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_16_EN {
            get {
                return ResourceManager.GetString("DbManager_16_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_16_JP {
            get {
                return ResourceManager.GetString("DbManager_16_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_17_EN {
            get {
                return ResourceManager.GetString("DbManager_17_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_17_JP {
            get {
                return ResourceManager.GetString("DbManager_17_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_18_EN {
            get {
                return ResourceManager.GetString("DbManager_18_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_18_JP {
            get {
                return ResourceManager.GetString("DbManager_18_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_19_EN {
            get {
                return ResourceManager.GetString("DbManager_19_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_19_JP {
            get {
                return ResourceManager.GetString("DbManager_19_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_2_EN {
            get {
                return ResourceManager.GetString("DbManager_2_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_2_JP {
            get {
                return ResourceManager.GetString("DbManager_2_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_20_EN {
            get {
                return ResourceManager.GetString("DbManager_20_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_20_JP {
            get {
                return ResourceManager.GetString("DbManager_20_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_21_EN {
            get {
                return ResourceManager.GetString("DbManager_21_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_21_JP {
            get {
                return ResourceManager.GetString("DbManager_21_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_22_EN {
            get {
                return ResourceManager.GetString("DbManager_22_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_22_JP {
            get {
                return ResourceManager.GetString("DbManager_22_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_3_EN {
            get {
                return ResourceManager.GetString("DbManager_3_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_3_JP {
            get {
                return ResourceManager.GetString("DbManager_3_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_4_EN {
            get {
                return ResourceManager.GetString("DbManager_4_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_4_JP {
            get {
                return ResourceManager.GetString("DbManager_4_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_5_EN {
            get {
                return ResourceManager.GetString("DbManager_5_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_5_JP {
            get {
                return ResourceManager.GetString("DbManager_5_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_6_EN {
            get {
                return ResourceManager.GetString("DbManager_6_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_6_JP {
            get {
                return ResourceManager.GetString("DbManager_6_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_7_EN {
            get {
                return ResourceManager.GetString("DbManager_7_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_7_JP {
            get {
                return ResourceManager.GetString("DbManager_7_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_8_EN {
            get {
                return ResourceManager.GetString("DbManager_8_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_8_JP {
            get {
                return ResourceManager.GetString("DbManager_8_JP", resourceCulture);
            }
        }
        
        internal static string DbManager_9_EN {
            get {
                return ResourceManager.GetString("DbManager_9_EN", resourceCulture);
            }
        }
        
        internal static string DbManager_9_JP {
            get {
                return ResourceManager.GetString("DbManager_9_JP", resourceCulture);
            }
        }
        
        internal static string DesktopMenuPanel_1_EN {
            get {
                return ResourceManager.GetString("DesktopMenuPanel_1_EN", resourceCulture);
            }
        }
        
        internal static string DesktopMenuPanel_1_JP {
            get {
                return ResourceManager.GetString("DesktopMenuPanel_1_JP", resourceCulture);
            }
        }
        
        internal static string DesktopMenuPanel_2_EN {
            get {
                return ResourceManager.GetString("DesktopMenuPanel_2_EN", resourceCulture);
            }
        }
        
        internal static string DesktopMenuPanel_2_JP {
            get {
                return ResourceManager.GetString("DesktopMenuPanel_2_JP", resourceCulture);
            }
        }
        
        internal static string DetectionConfig_1_EN {
            get {
                return ResourceManager.GetString("DetectionConfig_1_EN", resourceCulture);
            }
        }
        
        internal static string DetectionConfig_1_JP {
            get {
                return ResourceManager.GetString("DetectionConfig_1_JP", resourceCulture);
            }
        }
        
        internal static string DetectionConfig_2_EN {
            get {
                return ResourceManager.GetString("DetectionConfig_2_EN", resourceCulture);
            }
        }
        
        internal static string DetectionConfig_2_JP {
            get {
                return ResourceManager.GetString("DetectionConfig_2_JP", resourceCulture);
            }
        }
        
        internal static string DetectionConfig_3_EN {
            get {
                return ResourceManager.GetString("DetectionConfig_3_EN", resourceCulture);
            }
        }
        
        internal static string DetectionConfig_3_JP {
            get {
                return ResourceManager.GetString("DetectionConfig_3_JP", resourceCulture);
            }
        }
        
        internal static string DetectionConfig_4_EN {
            get {
                return ResourceManager.GetString("DetectionConfig_4_EN", resourceCulture);
            }
        }
        
        internal static string DetectionConfig_4_JP {
            get {
                return ResourceManager.GetString("DetectionConfig_4_JP", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListForm_1_EN {
            get {
                return ResourceManager.GetString("DeviceInstallAppListForm_1_EN", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListForm_1_JP {
            get {
                return ResourceManager.GetString("DeviceInstallAppListForm_1_JP", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListForm_2_EN {
            get {
                return ResourceManager.GetString("DeviceInstallAppListForm_2_EN", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListForm_2_JP {
            get {
                return ResourceManager.GetString("DeviceInstallAppListForm_2_JP", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListForm_3_EN {
            get {
                return ResourceManager.GetString("DeviceInstallAppListForm_3_EN", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListForm_3_JP {
            get {
                return ResourceManager.GetString("DeviceInstallAppListForm_3_JP", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListForm_4_EN {
            get {
                return ResourceManager.GetString("DeviceInstallAppListForm_4_EN", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListForm_4_JP {
            get {
                return ResourceManager.GetString("DeviceInstallAppListForm_4_JP", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListForm_5_EN {
            get {
                return ResourceManager.GetString("DeviceInstallAppListForm_5_EN", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListForm_5_JP {
            get {
                return ResourceManager.GetString("DeviceInstallAppListForm_5_JP", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListForm_6_EN {
            get {
                return ResourceManager.GetString("DeviceInstallAppListForm_6_EN", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListForm_6_JP {
            get {
                return ResourceManager.GetString("DeviceInstallAppListForm_6_JP", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListForm_7_EN {
            get {
                return ResourceManager.GetString("DeviceInstallAppListForm_7_EN", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListForm_7_JP {
            get {
                return ResourceManager.GetString("DeviceInstallAppListForm_7_JP", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListForm_8_EN {
            get {
                return ResourceManager.GetString("DeviceInstallAppListForm_8_EN", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListForm_8_JP {
            get {
                return ResourceManager.GetString("DeviceInstallAppListForm_8_JP", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListSeq_1_EN {
            get {
                return ResourceManager.GetString("DeviceInstallAppListSeq_1_EN", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListSeq_1_JP {
            get {
                return ResourceManager.GetString("DeviceInstallAppListSeq_1_JP", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListSeq_2_EN {
            get {
                return ResourceManager.GetString("DeviceInstallAppListSeq_2_EN", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListSeq_2_JP {
            get {
                return ResourceManager.GetString("DeviceInstallAppListSeq_2_JP", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListSeq_3_EN {
            get {
                return ResourceManager.GetString("DeviceInstallAppListSeq_3_EN", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListSeq_3_JP {
            get {
                return ResourceManager.GetString("DeviceInstallAppListSeq_3_JP", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListSeq_4_EN {
            get {
                return ResourceManager.GetString("DeviceInstallAppListSeq_4_EN", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListSeq_4_JP {
            get {
                return ResourceManager.GetString("DeviceInstallAppListSeq_4_JP", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListSeq_5_EN {
            get {
                return ResourceManager.GetString("DeviceInstallAppListSeq_5_EN", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListSeq_5_JP {
            get {
                return ResourceManager.GetString("DeviceInstallAppListSeq_5_JP", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListSeq_6_EN {
            get {
                return ResourceManager.GetString("DeviceInstallAppListSeq_6_EN", resourceCulture);
            }
        }
        
        internal static string DeviceInstallAppListSeq_6_JP {
            get {
                return ResourceManager.GetString("DeviceInstallAppListSeq_6_JP", resourceCulture);
            }
        }
        
        internal static string DotNetInstaller_1_EN {
            get {
                return ResourceManager.GetString("DotNetInstaller_1_EN", resourceCulture);
            }
        }
        
        internal static string DotNetInstaller_1_JP {
            get {
                return ResourceManager.GetString("DotNetInstaller_1_JP", resourceCulture);
            }
        }
        
        internal static string DotNetInstaller_2_EN {
            get {
                return ResourceManager.GetString("DotNetInstaller_2_EN", resourceCulture);
            }
        }
        
        internal static string DotNetInstaller_2_JP {
            get {
                return ResourceManager.GetString("DotNetInstaller_2_JP", resourceCulture);
            }
        }
        
        internal static string DriverMng_1_EN {
            get {
                return ResourceManager.GetString("DriverMng_1_EN", resourceCulture);
            }
        }
        
        internal static string DriverMng_1_JP {
            get {
                return ResourceManager.GetString("DriverMng_1_JP", resourceCulture);
            }
        }
        
        internal static string DriverMng_2_EN {
            get {
                return ResourceManager.GetString("DriverMng_2_EN", resourceCulture);
            }
        }
        
        internal static string DriverMng_2_JP {
            get {
                return ResourceManager.GetString("DriverMng_2_JP", resourceCulture);
            }
        }
        
        internal static string DriverMng_3_EN {
            get {
                return ResourceManager.GetString("DriverMng_3_EN", resourceCulture);
            }
        }
        
        internal static string DriverMng_3_JP {
            get {
                return ResourceManager.GetString("DriverMng_3_JP", resourceCulture);
            }
        }
        
        internal static string DriverMng_4_EN {
            get {
                return ResourceManager.GetString("DriverMng_4_EN", resourceCulture);
            }
        }
        
        internal static string DriverMng_4_JP {
            get {
                return ResourceManager.GetString("DriverMng_4_JP", resourceCulture);
            }
        }
        
        internal static string DriverMng_5_EN {
            get {
                return ResourceManager.GetString("DriverMng_5_EN", resourceCulture);
            }
        }
        
        internal static string DriverMng_5_JP {
            get {
                return ResourceManager.GetString("DriverMng_5_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceExcel_1_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceExcel_1_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceExcel_1_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceExcel_1_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceExcel_2_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceExcel_2_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceExcel_2_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceExcel_2_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceExcel_3_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceExcel_3_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceExcel_3_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceExcel_3_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceExcel_4_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceExcel_4_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceExcel_4_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceExcel_4_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceExcel_5_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceExcel_5_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceExcel_5_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceExcel_5_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceExcel_6_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceExcel_6_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceExcel_6_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceExcel_6_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceExcel_7_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceExcel_7_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceExcel_7_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceExcel_7_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_1_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_1_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_1_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_1_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_10_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_10_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_10_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_10_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_11_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_11_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_11_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_11_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_12_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_12_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_12_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_12_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_13_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_13_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_13_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_13_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_14_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_14_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_14_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_14_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_15_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_15_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_15_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_15_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_16_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_16_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_16_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_16_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_17_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_17_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_17_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_17_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_18_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_18_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_18_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_18_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_19_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_19_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_19_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_19_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_2_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_2_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_2_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_2_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_20_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_20_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_20_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_20_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_21_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_21_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_21_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_21_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_22_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_22_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_22_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_22_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_23_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_23_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_23_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_23_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_24_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_24_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_24_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_24_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_25_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_25_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_25_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_25_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_26_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_26_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_26_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_26_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_27_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_27_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_27_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_27_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_28_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_28_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_28_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_28_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_3_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_3_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_3_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_3_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_4_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_4_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_4_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_4_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_5_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_5_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_5_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_5_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_6_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_6_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_6_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_6_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_7_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_7_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_7_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_7_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_8_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_8_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_8_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_8_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_9_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_9_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceInfoEditForm_9_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceInfoEditForm_9_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceMapViewForm_1_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMapViewForm_1_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceMapViewForm_1_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMapViewForm_1_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceMapViewForm_2_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMapViewForm_2_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceMapViewForm_2_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMapViewForm_2_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceMapViewForm_3_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMapViewForm_3_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceMapViewForm_3_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMapViewForm_3_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceMapViewForm_4_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMapViewForm_4_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceMapViewForm_4_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMapViewForm_4_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceMapViewForm_5_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMapViewForm_5_EN", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceMapViewForm_5_JP {
            get {
                return ResourceManager.GetString("EdgeDeviceMapViewForm_5_JP", resourceCulture);
            }
        }
        
        internal static string EdgeDeviceMapViewForm_6_EN {
            get {
                return ResourceManager.GetString("EdgeDeviceMapViewForm_6_EN", resourceCulture);
            }
        }
    }
}
