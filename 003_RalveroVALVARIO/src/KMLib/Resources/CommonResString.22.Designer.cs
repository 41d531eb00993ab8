namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {

        internal static string UserOperationViewCtrl_1_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_1_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_1_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_1_JP", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_10_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_10_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_10_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_10_JP", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_11_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_11_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_11_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_11_JP", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_12_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_12_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_12_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_12_JP", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_13_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_13_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_13_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_13_JP", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_14_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_14_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_14_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_14_JP", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_15_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_15_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_15_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_15_JP", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_16_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_16_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_16_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_16_JP", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_17_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_17_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_17_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_17_JP", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_2_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_2_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_2_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_2_JP", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_3_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_3_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_3_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_3_JP", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_4_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_4_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_4_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_4_JP", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_5_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_5_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_5_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_5_JP", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_6_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_6_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_6_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_6_JP", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_7_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_7_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_7_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_7_JP", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_8_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_8_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_8_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_8_JP", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_9_EN {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_9_EN", resourceCulture);
            }
        }

        internal static string UserOperationViewCtrl_9_JP {
            get {
                return ResourceManager.GetString("UserOperationViewCtrl_9_JP", resourceCulture);
            }
        }

        internal static string VersionForm_1_EN {
            get {
                return ResourceManager.GetString("VersionForm_1_EN", resourceCulture);
            }
        }

        internal static string VersionForm_1_JP {
            get {
                return ResourceManager.GetString("VersionForm_1_JP", resourceCulture);
            }
        }

        internal static string WebApiConfig_1_EN {
            get {
                return ResourceManager.GetString("WebApiConfig_1_EN", resourceCulture);
            }
        }

        internal static string WebApiConfig_1_JP {
            get {
                return ResourceManager.GetString("WebApiConfig_1_JP", resourceCulture);
            }
        }

        internal static string WebApiConfig_2_EN {
            get {
                return ResourceManager.GetString("WebApiConfig_2_EN", resourceCulture);
            }
        }

        internal static string WebApiConfig_2_JP {
            get {
                return ResourceManager.GetString("WebApiConfig_2_JP", resourceCulture);
            }
        }

        internal static string WebBrowserForm_1_EN {
            get {
                return ResourceManager.GetString("WebBrowserForm_1_EN", resourceCulture);
            }
        }

        internal static string WebBrowserForm_1_JP {
            get {
                return ResourceManager.GetString("WebBrowserForm_1_JP", resourceCulture);
            }
        }

        internal static string WebBrowserForm_2_EN {
            get {
                return ResourceManager.GetString("WebBrowserForm_2_EN", resourceCulture);
            }
        }

        internal static string WebBrowserForm_2_JP {
            get {
                return ResourceManager.GetString("WebBrowserForm_2_JP", resourceCulture);
            }
        }

        internal static string WebBrowserForm_3_EN {
            get {
                return ResourceManager.GetString("WebBrowserForm_3_EN", resourceCulture);
            }
        }

        internal static string WebBrowserForm_3_JP {
            get {
                return ResourceManager.GetString("WebBrowserForm_3_JP", resourceCulture);
            }
        }

        internal static string WebBrowserForm_4_EN {
            get {
                return ResourceManager.GetString("WebBrowserForm_4_EN", resourceCulture);
            }
        }

        internal static string WebBrowserForm_4_JP {
            get {
                return ResourceManager.GetString("WebBrowserForm_4_JP", resourceCulture);
            }
        }

        internal static string WebBrowserForm_5_EN {
            get {
                return ResourceManager.GetString("WebBrowserForm_5_EN", resourceCulture);
            }
        }

        internal static string WebBrowserForm_5_JP {
            get {
                return ResourceManager.GetString("WebBrowserForm_5_JP", resourceCulture);
            }
        }

        internal static string WebBrowserForm_6_EN {
            get {
                return ResourceManager.GetString("WebBrowserForm_6_EN", resourceCulture);
            }
        }

        internal static string WebBrowserForm_6_JP {
            get {
                return ResourceManager.GetString("WebBrowserForm_6_JP", resourceCulture);
            }
        }

        internal static string WebView2Installer_1_EN {
            get {
                return ResourceManager.GetString("WebView2Installer_1_EN", resourceCulture);
            }
        }

        internal static string WebView2Installer_1_JP {
            get {
                return ResourceManager.GetString("WebView2Installer_1_JP", resourceCulture);
            }
        }

        internal static string WebView2Installer_2_EN {
            get {
                return ResourceManager.GetString("WebView2Installer_2_EN", resourceCulture);
            }
        }

        internal static string WebView2Installer_2_JP {
            get {
                return ResourceManager.GetString("WebView2Installer_2_JP", resourceCulture);
            }
        }

        internal static string WelderOperatingMode_1_EN {
            get {
                return ResourceManager.GetString("WelderOperatingMode_1_EN", resourceCulture);
            }
        }

        internal static string WelderOperatingMode_1_JP {
            get {
                return ResourceManager.GetString("WelderOperatingMode_1_JP", resourceCulture);
            }
        }

        internal static string WelderOperatingMode_2_EN {
            get {
                return ResourceManager.GetString("WelderOperatingMode_2_EN", resourceCulture);
            }
        }

        internal static string WelderOperatingMode_2_JP {
            get {
                return ResourceManager.GetString("WelderOperatingMode_2_JP", resourceCulture);
            }
        }

        internal static string WelderOperatingMode_3_EN {
            get {
                return ResourceManager.GetString("WelderOperatingMode_3_EN", resourceCulture);
            }
        }

        internal static string WelderOperatingMode_3_JP {
            get {
                return ResourceManager.GetString("WelderOperatingMode_3_JP", resourceCulture);
            }
        }

        internal static string WelderOperatingMode_4_EN {
            get {
                return ResourceManager.GetString("WelderOperatingMode_4_EN", resourceCulture);
            }
        }

        internal static string WelderOperatingMode_4_JP {
            get {
                return ResourceManager.GetString("WelderOperatingMode_4_JP", resourceCulture);
            }
        }

        internal static string WelderOperatingMode_5_EN {
            get {
                return ResourceManager.GetString("WelderOperatingMode_5_EN", resourceCulture);
            }
        }

        internal static string WelderOperatingMode_5_JP {
            get {
                return ResourceManager.GetString("WelderOperatingMode_5_JP", resourceCulture);
            }
        }

        internal static string WelderOperatingMode_6_EN {
            get {
                return ResourceManager.GetString("WelderOperatingMode_6_EN", resourceCulture);
            }
        }

        internal static string WelderOperatingMode_6_JP {
            get {
                return ResourceManager.GetString("WelderOperatingMode_6_JP", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_1_EN {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_1_EN", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_1_JP {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_1_JP", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_10_EN {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_10_EN", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_10_JP {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_10_JP", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_2_EN {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_2_EN", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_2_JP {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_2_JP", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_3_EN {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_3_EN", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_3_JP {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_3_JP", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_4_EN {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_4_EN", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_4_JP {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_4_JP", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_5_EN {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_5_EN", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_5_JP {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_5_JP", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_6_EN {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_6_EN", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_6_JP {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_6_JP", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_7_EN {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_7_EN", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_7_JP {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_7_JP", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_8_EN {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_8_EN", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_8_JP {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_8_JP", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_9_EN {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_9_EN", resourceCulture);
            }
        }

        internal static string WelderOperatingStatus_9_JP {
            get {
                return ResourceManager.GetString("WelderOperatingStatus_9_JP", resourceCulture);
            }
        }

        internal static string WorkerLinkageSheetData_1_EN {
            get {
                return ResourceManager.GetString("WorkerLinkageSheetData_1_EN", resourceCulture);
            }
        }

        internal static string WorkerLinkageSheetData_1_JP {
            get {
                return ResourceManager.GetString("WorkerLinkageSheetData_1_JP", resourceCulture);
            }
        }

        internal static string WorkerLinkageSheetData_2_EN {
            get {
                return ResourceManager.GetString("WorkerLinkageSheetData_2_EN", resourceCulture);
            }
        }

        internal static string WorkerLinkageSheetData_2_JP {
            get {
                return ResourceManager.GetString("WorkerLinkageSheetData_2_JP", resourceCulture);
            }
        }

        internal static string WorkerLinkageSheetData_3_EN {
            get {
                return ResourceManager.GetString("WorkerLinkageSheetData_3_EN", resourceCulture);
            }
        }

        internal static string WorkerLinkageSheetData_3_JP {
            get {
                return ResourceManager.GetString("WorkerLinkageSheetData_3_JP", resourceCulture);
            }
        }

        internal static string WorkerLinkageSheetData_4_EN {
            get {
                return ResourceManager.GetString("WorkerLinkageSheetData_4_EN", resourceCulture);
            }
        }

        internal static string WorkerLinkageSheetData_4_JP {
            get {
                return ResourceManager.GetString("WorkerLinkageSheetData_4_JP", resourceCulture);
            }
        }

        internal static string WorkerLinkageSheetData_5_EN {
            get {
                return ResourceManager.GetString("WorkerLinkageSheetData_5_EN", resourceCulture);
            }
        }

        internal static string WorkerLinkageSheetData_5_JP {
            get {
                return ResourceManager.GetString("WorkerLinkageSheetData_5_JP", resourceCulture);
            }
        }

        internal static string WorkerStateType_1_EN {
            get {
                return ResourceManager.GetString("WorkerStateType_1_EN", resourceCulture);
            }
        }

        internal static string WorkerStateType_1_JP {
            get {
                return ResourceManager.GetString("WorkerStateType_1_JP", resourceCulture);
            }
        }

        internal static string WorkerStateType_2_EN {
            get {
                return ResourceManager.GetString("WorkerStateType_2_EN", resourceCulture);
            }
        }

        internal static string WorkerStateType_2_JP {
            get {
                return ResourceManager.GetString("WorkerStateType_2_JP", resourceCulture);
            }
        }

        internal static string WorkerStateType_3_EN {
            get {
                return ResourceManager.GetString("WorkerStateType_3_EN", resourceCulture);
            }
        }

        internal static string WorkerStateType_3_JP {
            get {
                return ResourceManager.GetString("WorkerStateType_3_JP", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_1_EN {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_1_EN", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_1_JP {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_1_JP", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_10_EN {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_10_EN", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_10_JP {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_10_JP", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_11_EN {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_11_EN", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_11_JP {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_11_JP", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_12_EN {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_12_EN", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_12_JP {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_12_JP", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_2_EN {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_2_EN", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_2_JP {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_2_JP", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_3_EN {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_3_EN", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_3_JP {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_3_JP", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_4_EN {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_4_EN", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_4_JP {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_4_JP", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_5_EN {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_5_EN", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_5_JP {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_5_JP", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_6_EN {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_6_EN", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_6_JP {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_6_JP", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_7_EN {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_7_EN", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_7_JP {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_7_JP", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_8_EN {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_8_EN", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_8_JP {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_8_JP", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_9_EN {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_9_EN", resourceCulture);
            }
        }

        internal static string WorkMaterialFunc_9_JP {
            get {
                return ResourceManager.GetString("WorkMaterialFunc_9_JP", resourceCulture);
            }
        }

        internal static string WorkMaterialSelectForm_1_EN {
            get {
                return ResourceManager.GetString("WorkMaterialSelectForm_1_EN", resourceCulture);
            }
        }

        internal static string WorkMaterialSelectForm_1_JP {
            get {
                return ResourceManager.GetString("WorkMaterialSelectForm_1_JP", resourceCulture);
            }
        }

        internal static string WorkMaterialSelectForm_2_EN {
            get {
                return ResourceManager.GetString("WorkMaterialSelectForm_2_EN", resourceCulture);
            }
        }

        internal static string WorkMaterialSelectForm_2_JP {
            get {
                return ResourceManager.GetString("WorkMaterialSelectForm_2_JP", resourceCulture);
            }
        }

        internal static string WorkMaterialSelectForm_3_EN {
            get {
                return ResourceManager.GetString("WorkMaterialSelectForm_3_EN", resourceCulture);
            }
        }

        internal static string WorkMaterialSelectForm_3_JP {
            get {
                return ResourceManager.GetString("WorkMaterialSelectForm_3_JP", resourceCulture);
            }
        }

        internal static string WorkMaterialSelectForm_4_EN {
            get {
                return ResourceManager.GetString("WorkMaterialSelectForm_4_EN", resourceCulture);
            }
        }

        internal static string WorkMaterialSelectForm_4_JP {
            get {
                return ResourceManager.GetString("WorkMaterialSelectForm_4_JP", resourceCulture);
            }
        }
    }
}
