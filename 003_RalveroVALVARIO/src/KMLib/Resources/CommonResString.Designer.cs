namespace Ralvero.VALVARIO.KMLib.Resources {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを返します。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class CommonResString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CommonResString() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralvero.VALVARIO.KMLib.Resources.CommonResString", typeof(CommonResString).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource Lookup に対して
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string _Absence_EN {
            get {
                return ResourceManager.GetString("_Absence_EN", resourceCulture);
            }
        }
        
        internal static string _Absence_JP {
            get {
                return ResourceManager.GetString("_Absence_JP", resourceCulture);
            }
        }
        
        internal static string _Alarm_EN {
            get {
                return ResourceManager.GetString("_Alarm_EN", resourceCulture);
            }
        }
        
        internal static string _Alarm_JP {
            get {
                return ResourceManager.GetString("_Alarm_JP", resourceCulture);
            }
        }
        
        internal static string _AlarmContent_EN {
            get {
                return ResourceManager.GetString("_AlarmContent_EN", resourceCulture);
            }
        }
        
        internal static string _AlarmContent_JP {
            get {
                return ResourceManager.GetString("_AlarmContent_JP", resourceCulture);
            }
        }
        
        internal static string _AlarmNum_EN {
            get {
                return ResourceManager.GetString("_AlarmNum_EN", resourceCulture);
            }
        }
        
        internal static string _AlarmNum_JP {
            get {
                return ResourceManager.GetString("_AlarmNum_JP", resourceCulture);
            }
        }
        
        internal static string _All_EN {
            get {
                return ResourceManager.GetString("_All_EN", resourceCulture);
            }
        }
        
        internal static string _All_JP {
            get {
                return ResourceManager.GetString("_All_JP", resourceCulture);
            }
        }
        
        internal static string _AttentionServerConnectionIsDisabled_EN {
            get {
                return ResourceManager.GetString("_AttentionServerConnectionIsDisabled_EN", resourceCulture);
            }
        }
        
        internal static string _AttentionServerConnectionIsDisabled_JP {
            get {
                return ResourceManager.GetString("_AttentionServerConnectionIsDisabled_JP", resourceCulture);
            }
        }
        
        internal static string _Axis_EN {
            get {
                return ResourceManager.GetString("_Axis_EN", resourceCulture);
            }
        }
        
        internal static string _Axis_JP {
            get {
                return ResourceManager.GetString("_Axis_JP", resourceCulture);
            }
        }
        
        internal static string _Building_EN {
            get {
                return ResourceManager.GetString("_Building_EN", resourceCulture);
            }
        }
        
        internal static string _Building_JP {
            get {
                return ResourceManager.GetString("_Building_JP", resourceCulture);
            }
        }
        
        internal static string _Cancel_EN {
            get {
                return ResourceManager.GetString("_Cancel_EN", resourceCulture);
            }
        }
        
        internal static string _Cancel_JP {
            get {
                return ResourceManager.GetString("_Cancel_JP", resourceCulture);
            }
        }
        
        internal static string _CircleMark_EN {
            get {
                return ResourceManager.GetString("_CircleMark_EN", resourceCulture);
            }
        }
        
        internal static string _CircleMark_JP {
            get {
                return ResourceManager.GetString("_CircleMark_JP", resourceCulture);
            }
        }
        
        internal static string _Close_EN {
            get {
                return ResourceManager.GetString("_Close_EN", resourceCulture);
            }
        }
        
        internal static string _Close_JP {
            get {
                return ResourceManager.GetString("_Close_JP", resourceCulture);
            }
        }
        
        internal static string _ColonMark_EN {
            get {
                return ResourceManager.GetString("_ColonMark_EN", resourceCulture);
            }
        }
        
        internal static string _ColonMark_JP {
            get {
                return ResourceManager.GetString("_ColonMark_JP", resourceCulture);
            }
        }
        
        internal static string _Company_EN {
            get {
                return ResourceManager.GetString("_Company_EN", resourceCulture);
            }
        }
        
        internal static string _Company_JP {
            get {
                return ResourceManager.GetString("_Company_JP", resourceCulture);
            }
        }
        
        internal static string _Confirm_EN {
            get {
                return ResourceManager.GetString("_Confirm_EN", resourceCulture);
            }
        }
        
        internal static string _Confirm_JP {
            get {
                return ResourceManager.GetString("_Confirm_JP", resourceCulture);
            }
        }
        
        internal static string _Connection_EN {
            get {
                return ResourceManager.GetString("_Connection_EN", resourceCulture);
            }
        }
        
        internal static string _Connection_JP {
            get {
                return ResourceManager.GetString("_Connection_JP", resourceCulture);
            }
        }
        
        internal static string _CopyCutDistance_EN {
            get {
                return ResourceManager.GetString("_CopyCutDistance_EN", resourceCulture);
            }
        }
        
        internal static string _CopyCutDistance_JP {
            get {
                return ResourceManager.GetString("_CopyCutDistance_JP", resourceCulture);
            }
        }
        
        internal static string _Country_EN {
            get {
                return ResourceManager.GetString("_Country_EN", resourceCulture);
            }
        }
        
        internal static string _Country_JP {
            get {
                return ResourceManager.GetString("_Country_JP", resourceCulture);
            }
        }
        
        internal static string _CrossMark_EN {
            get {
                return ResourceManager.GetString("_CrossMark_EN", resourceCulture);
            }
        }
        
        internal static string _CrossMark_JP {
            get {
                return ResourceManager.GetString("_CrossMark_JP", resourceCulture);
            }
        }
        
        internal static string _CutSide_EN {
            get {
                return ResourceManager.GetString("_CutSide_EN", resourceCulture);
            }
        }
        
        internal static string _CutSide_JP {
            get {
                return ResourceManager.GetString("_CutSide_JP", resourceCulture);
            }
        }
        
        internal static string _CuttingForce_EN {
            get {
                return ResourceManager.GetString("_CuttingForce_EN", resourceCulture);
            }
        }
        
        internal static string _CuttingForce_JP {
            get {
                return ResourceManager.GetString("_CuttingForce_JP", resourceCulture);
            }
        }
        
        internal static string _CuttingTorque_EN {
            get {
                return ResourceManager.GetString("_CuttingTorque_EN", resourceCulture);
            }
        }
        
        internal static string _CuttingTorque_JP {
            get {
                return ResourceManager.GetString("_CuttingTorque_JP", resourceCulture);
            }
        }
        
        internal static string _Date_EN {
            get {
                return ResourceManager.GetString("_Date_EN", resourceCulture);
            }
        }
        
        internal static string _Date_JP {
            get {
                return ResourceManager.GetString("_Date_JP", resourceCulture);
            }
        }
        
        internal static string _Delete_EN {
            get {
                return ResourceManager.GetString("_Delete_EN", resourceCulture);
            }
        }
        
        internal static string _Delete_JP {
            get {
                return ResourceManager.GetString("_Delete_JP", resourceCulture);
            }
        }
        
        internal static string _Disable_EN {
            get {
                return ResourceManager.GetString("_Disable_EN", resourceCulture);
            }
        }
        
        internal static string _Disable_JP {
            get {
                return ResourceManager.GetString("_Disable_JP", resourceCulture);
            }
        }
        
        internal static string _Display_EN {
            get {
                return ResourceManager.GetString("_Display_EN", resourceCulture);
            }
        }
        
        internal static string _Display_JP {
            get {
                return ResourceManager.GetString("_Display_JP", resourceCulture);
            }
        }
        
        internal static string _Division_EN {
            get {
                return ResourceManager.GetString("_Division_EN", resourceCulture);
            }
        }
        
        internal static string _Division_JP {
            get {
                return ResourceManager.GetString("_Division_JP", resourceCulture);
            }
        }
        
        internal static string _Enable_EN {
            get {
                return ResourceManager.GetString("_Enable_EN", resourceCulture);
            }
        }
        
        internal static string _Enable_JP {
            get {
                return ResourceManager.GetString("_Enable_JP", resourceCulture);
            }
        }
        
        internal static string _EndDate_EN {
            get {
                return ResourceManager.GetString("_EndDate_EN", resourceCulture);
            }
        }
        
        internal static string _EndDate_JP {
            get {
                return ResourceManager.GetString("_EndDate_JP", resourceCulture);
            }
        }
        
        internal static string _Error_EN {
            get {
                return ResourceManager.GetString("_Error_EN", resourceCulture);
            }
        }
        
        internal static string _Error_JP {
            get {
                return ResourceManager.GetString("_Error_JP", resourceCulture);
            }
        }
        
        internal static string _Factory_EN {
            get {
                return ResourceManager.GetString("_Factory_EN", resourceCulture);
            }
        }
        
        internal static string _Factory_JP {
            get {
                return ResourceManager.GetString("_Factory_JP", resourceCulture);
            }
        }
        
        internal static string _FeedOverride_EN {
            get {
                return ResourceManager.GetString("_FeedOverride_EN", resourceCulture);
            }
        }
        
        internal static string _FeedOverride_JP {
            get {
                return ResourceManager.GetString("_FeedOverride_JP", resourceCulture);
            }
        }
        
        internal static string _FirstSpindle_EN {
            get {
                return ResourceManager.GetString("_FirstSpindle_EN", resourceCulture);
            }
        }
        
        internal static string _FirstSpindle_JP {
            get {
                return ResourceManager.GetString("_FirstSpindle_JP", resourceCulture);
            }
        }
        
        internal static string _Group_EN {
            get {
                return ResourceManager.GetString("_Group_EN", resourceCulture);
            }
        }
        
        internal static string _Group_JP {
            get {
                return ResourceManager.GetString("_Group_JP", resourceCulture);
            }
        }
        
        internal static string _HeatTreatmentSymbol_EN {
            get {
                return ResourceManager.GetString("_HeatTreatmentSymbol_EN", resourceCulture);
            }
        }
        
        internal static string _HeatTreatmentSymbol_JP {
            get {
                return ResourceManager.GetString("_HeatTreatmentSymbol_JP", resourceCulture);
            }
        }
        
        internal static string _In_EN {
            get {
                return ResourceManager.GetString("_In_EN", resourceCulture);
            }
        }
        
        internal static string _In_JP {
            get {
                return ResourceManager.GetString("_In_JP", resourceCulture);
            }
        }
        
        internal static string _InHouseApps_EN {
            get {
                return ResourceManager.GetString("_InHouseApps_EN", resourceCulture);
            }
        }
        
        internal static string _InHouseApps_JP {
            get {
                return ResourceManager.GetString("_InHouseApps_JP", resourceCulture);
            }
        }
        
        internal static string _InsideIxberiaNetwork_EN {
            get {
                return ResourceManager.GetString("_InsideIxberiaNetwork_EN", resourceCulture);
            }
        }
        
        internal static string _InsideIxberiaNetwork_JP {
            get {
                return ResourceManager.GetString("_InsideIxberiaNetwork_JP", resourceCulture);
            }
        }
        
        internal static string _Keep_EN {
            get {
                return ResourceManager.GetString("_Keep_EN", resourceCulture);
            }
        }
        
        internal static string _Keep_JP {
            get {
                return ResourceManager.GetString("_Keep_JP", resourceCulture);
            }
        }
        
        internal static string _LatheSpindle_EN {
            get {
                return ResourceManager.GetString("_LatheSpindle_EN", resourceCulture);
            }
        }
        
        internal static string _LatheSpindle_JP {
            get {
                return ResourceManager.GetString("_LatheSpindle_JP", resourceCulture);
            }
        }
        
        internal static string _Line_EN {
            get {
                return ResourceManager.GetString("_Line_EN", resourceCulture);
            }
        }
        
        internal static string _Line_JP {
            get {
                return ResourceManager.GetString("_Line_JP", resourceCulture);
            }
        }
        
        internal static string _LineName_EN {
            get {
                return ResourceManager.GetString("_LineName_EN", resourceCulture);
            }
        }
        
        internal static string _LineName_JP {
            get {
                return ResourceManager.GetString("_LineName_JP", resourceCulture);
            }
        }
        
        internal static string _List_EN {
            get {
                return ResourceManager.GetString("_List_EN", resourceCulture);
            }
        }
        
        internal static string _List_JP {
            get {
                return ResourceManager.GetString("_List_JP", resourceCulture);
            }
        }
        
        internal static string _Location_EN {
            get {
                return ResourceManager.GetString("_Location_EN", resourceCulture);
            }
        }
        
        internal static string _Location_JP {
            get {
                return ResourceManager.GetString("_Location_JP", resourceCulture);
            }
        }
        
        internal static string _Machine_EN {
            get {
                return ResourceManager.GetString("_Machine_EN", resourceCulture);
            }
        }
        
        internal static string _Machine_JP {
            get {
                return ResourceManager.GetString("_Machine_JP", resourceCulture);
            }
        }
        
        internal static string _MachineIdGUID_EN {
            get {
                return ResourceManager.GetString("_MachineIdGUID_EN", resourceCulture);
            }
        }
        
        internal static string _MachineIdGUID_JP {
            get {
                return ResourceManager.GetString("_MachineIdGUID_JP", resourceCulture);
            }
        }
        
        internal static string _MachineMinorType_EN {
            get {
                return ResourceManager.GetString("_MachineMinorType_EN", resourceCulture);
            }
        }
        
        internal static string _MachineMinorType_JP {
            get {
                return ResourceManager.GetString("_MachineMinorType_JP", resourceCulture);
            }
        }
        
        internal static string _MachineName_EN {
            get {
                return ResourceManager.GetString("_MachineName_EN", resourceCulture);
            }
        }
        
        internal static string _MachineName_JP {
            get {
                return ResourceManager.GetString("_MachineName_JP", resourceCulture);
            }
        }
        
        internal static string _MachineType_EN {
            get {
                return ResourceManager.GetString("_MachineType_EN", resourceCulture);
            }
        }
        
        internal static string _MachineType_JP {
            get {
                return ResourceManager.GetString("_MachineType_JP", resourceCulture);
            }
        }
        
        internal static string _MainPrgNum_EN {
            get {
                return ResourceManager.GetString("_MainPrgNum_EN", resourceCulture);
            }
        }
        
        internal static string _MainPrgNum_JP {
            get {
                return ResourceManager.GetString("_MainPrgNum_JP", resourceCulture);
            }
        }
        
        internal static string _MainProgram_EN {
            get {
                return ResourceManager.GetString("_MainProgram_EN", resourceCulture);
            }
        }
        
        internal static string _MainProgram_JP {
            get {
                return ResourceManager.GetString("_MainProgram_JP", resourceCulture);
            }
        }
        
        internal static string _Material_EN {
            get {
                return ResourceManager.GetString("_Material_EN", resourceCulture);
            }
        }
        
        internal static string _Material_JP {
            get {
                return ResourceManager.GetString("_Material_JP", resourceCulture);
            }
        }
        
        internal static string _Meiryo_EN {
            get {
                return ResourceManager.GetString("_Meiryo_EN", resourceCulture);
            }
        }
        
        internal static string _Meiryo_JP {
            get {
                return ResourceManager.GetString("_Meiryo_JP", resourceCulture);
            }
        }
        
        internal static string _Name_EN {
            get {
                return ResourceManager.GetString("_Name_EN", resourceCulture);
            }
        }
        
        internal static string _Name_JP {
            get {
                return ResourceManager.GetString("_Name_JP", resourceCulture);
            }
        }
        
        internal static string _NoseR_EN {
            get {
                return ResourceManager.GetString("_NoseR_EN", resourceCulture);
            }
        }
        
        internal static string _NoseR_JP {
            get {
                return ResourceManager.GetString("_NoseR_JP", resourceCulture);
            }
        }
        
        internal static string _NotEntered_EN {
            get {
                return ResourceManager.GetString("_NotEntered_EN", resourceCulture);
            }
        }
        
        internal static string _NotEntered_JP {
            get {
                return ResourceManager.GetString("_NotEntered_JP", resourceCulture);
            }
        }
        
        internal static string _NumberOfTeeth_EN {
            get {
                return ResourceManager.GetString("_NumberOfTeeth_EN", resourceCulture);
            }
        }
        
        internal static string _NumberOfTeeth_JP {
            get {
                return ResourceManager.GetString("_NumberOfTeeth_JP", resourceCulture);
            }
        }
        
        internal static string _Operation_EN {
            get {
                return ResourceManager.GetString("_Operation_EN", resourceCulture);
            }
        }
        
        internal static string _Operation_JP {
            get {
                return ResourceManager.GetString("_Operation_JP", resourceCulture);
            }
        }
        
        internal static string _OperationStatus_EN {
            get {
                return ResourceManager.GetString("_OperationStatus_EN", resourceCulture);
            }
        }
        
        internal static string _OperationStatus_JP {
            get {
                return ResourceManager.GetString("_OperationStatus_JP", resourceCulture);
            }
        }
        
        internal static string _Out_EN {
            get {
                return ResourceManager.GetString("_Out_EN", resourceCulture);
            }
        }
        
        internal static string _Out_JP {
            get {
                return ResourceManager.GetString("_Out_JP", resourceCulture);
            }
        }
        
        internal static string _OutputShortcutFile_EN {
            get {
                return ResourceManager.GetString("_OutputShortcutFile_EN", resourceCulture);
            }
        }
        
        internal static string _OutputShortcutFile_JP {
            get {
                return ResourceManager.GetString("_OutputShortcutFile_JP", resourceCulture);
            }
        }
        
        internal static string _ParateChart_EN {
            get {
                return ResourceManager.GetString("_ParateChart_EN", resourceCulture);
            }
        }
        
        internal static string _ParateChart_JP {
            get {
                return ResourceManager.GetString("_ParateChart_JP", resourceCulture);
            }
        }
        
        internal static string _PartsName_EN {
            get {
                return ResourceManager.GetString("_PartsName_EN", resourceCulture);
            }
        }
        
        internal static string _PartsName_JP {
            get {
                return ResourceManager.GetString("_PartsName_JP", resourceCulture);
            }
        }
        
        internal static string _PartsNum_EN {
            get {
                return ResourceManager.GetString("_PartsNum_EN", resourceCulture);
            }
        }
        
        internal static string _PartsNum_JP {
            get {
                return ResourceManager.GetString("_PartsNum_JP", resourceCulture);
            }
        }
        
        internal static string _PcName_EN {
            get {
                return ResourceManager.GetString("_PcName_EN", resourceCulture);
            }
        }
        
        internal static string _PcName_JP {
            get {
                return ResourceManager.GetString("_PcName_JP", resourceCulture);
            }
        }
        
        internal static string _Period_EN {
            get {
                return ResourceManager.GetString("_Period_EN", resourceCulture);
            }
        }
        
        internal static string _Period_JP {
            get {
                return ResourceManager.GetString("_Period_JP", resourceCulture);
            }
        }
        
        internal static string _PhiMark_EN {
            get {
                return ResourceManager.GetString("_PhiMark_EN", resourceCulture);
            }
        }
        
        internal static string _PhiMark_JP {
            get {
                return ResourceManager.GetString("_PhiMark_JP", resourceCulture);
            }
        }
        
        internal static string _Presence_EN {
            get {
                return ResourceManager.GetString("_Presence_EN", resourceCulture);
            }
        }
        
        internal static string _Presence_JP {
            get {
                return ResourceManager.GetString("_Presence_JP", resourceCulture);
            }
        }
        
        internal static string _Process_EN {
            get {
                return ResourceManager.GetString("_Process_EN", resourceCulture);
            }
        }
        
        internal static string _Process_JP {
            get {
                return ResourceManager.GetString("_Process_JP", resourceCulture);
            }
        }
        
        internal static string _ProcessName_EN {
            get {
                return ResourceManager.GetString("_ProcessName_EN", resourceCulture);
            }
        }
        
        internal static string _ProcessName_JP {
            get {
                return ResourceManager.GetString("_ProcessName_JP", resourceCulture);
            }
        }
        
        internal static string _ProxySettings_EN {
            get {
                return ResourceManager.GetString("_ProxySettings_EN", resourceCulture);
            }
        }
        
        internal static string _ProxySettings_JP {
            get {
                return ResourceManager.GetString("_ProxySettings_JP", resourceCulture);
            }
        }
        
        internal static string _Register_EN {
            get {
                return ResourceManager.GetString("_Register_EN", resourceCulture);
            }
        }
        
        internal static string _Register_JP {
            get {
                return ResourceManager.GetString("_Register_JP", resourceCulture);
            }
        }
        
        internal static string _Report_EN {
            get {
                return ResourceManager.GetString("_Report_EN", resourceCulture);
            }
        }
        
        internal static string _Report_JP {
            get {
                return ResourceManager.GetString("_Report_JP", resourceCulture);
            }
        }
        
        internal static string _Reset_EN {
            get {
                return ResourceManager.GetString("_Reset_EN", resourceCulture);
            }
        }
        
        internal static string _Reset_JP {
            get {
                return ResourceManager.GetString("_Reset_JP", resourceCulture);
            }
        }
        
        internal static string _Result_EN {
            get {
                return ResourceManager.GetString("_Result_EN", resourceCulture);
            }
        }
        
        internal static string _Result_JP {
            get {
                return ResourceManager.GetString("_Result_JP", resourceCulture);
            }
        }
        
        internal static string _Select_EN {
            get {
                return ResourceManager.GetString("_Select_EN", resourceCulture);
            }
        }
        
        internal static string _Select_JP {
            get {
                return ResourceManager.GetString("_Select_JP", resourceCulture);
            }
        }
        
        internal static string _ServoAlarm_EN {
            get {
                return ResourceManager.GetString("_ServoAlarm_EN", resourceCulture);
            }
        }
        
        internal static string _ServoAlarm_JP {
            get {
                return ResourceManager.GetString("_ServoAlarm_JP", resourceCulture);
            }
        }
        
        internal static string _SpindleAlarm_EN {
            get {
                return ResourceManager.GetString("_SpindleAlarm_EN", resourceCulture);
            }
        }
        
        internal static string _SpindleAlarm_JP {
            get {
                return ResourceManager.GetString("_SpindleAlarm_JP", resourceCulture);
            }
        }
        
        internal static string _StartDate_EN {
            get {
                return ResourceManager.GetString("_StartDate_EN", resourceCulture);
            }
        }
        
        internal static string _StartDate_JP {
            get {
                return ResourceManager.GetString("_StartDate_JP", resourceCulture);
            }
        }
        
        internal static string _Stop_EN {
            get {
                return ResourceManager.GetString("_Stop_EN", resourceCulture);
            }
        }
        
        internal static string _Stop_JP {
            get {
                return ResourceManager.GetString("_Stop_JP", resourceCulture);
            }
        }
        
        internal static string _Straight_EN {
            get {
                return ResourceManager.GetString("_Straight_EN", resourceCulture);
            }
        }
        
        internal static string _Straight_JP {
            get {
                return ResourceManager.GetString("_Straight_JP", resourceCulture);
            }
        }
        
        internal static string _Substrate_EN {
            get {
                return ResourceManager.GetString("_Substrate_EN", resourceCulture);
            }
        }
        
        internal static string _Substrate_JP {
            get {
                return ResourceManager.GetString("_Substrate_JP", resourceCulture);
            }
        }
        
        internal static string _System_EN {
            get {
                return ResourceManager.GetString("_System_EN", resourceCulture);
            }
        }
        
        internal static string _System_JP {
            get {
                return ResourceManager.GetString("_System_JP", resourceCulture);
            }
        }
        
        internal static string _SystemNo_EN {
            get {
                return ResourceManager.GetString("_SystemNo_EN", resourceCulture);
            }
        }
        
        internal static string _SystemNo_JP {
            get {
                return ResourceManager.GetString("_SystemNo_JP", resourceCulture);
            }
        }
        
        internal static string _SystemNum_EN {
            get {
                return ResourceManager.GetString("_SystemNum_EN", resourceCulture);
            }
        }
        
        internal static string _SystemNum_JP {
            get {
                return ResourceManager.GetString("_SystemNum_JP", resourceCulture);
            }
        }
        
        internal static string _TheOthersLteEtc_EN {
            get {
                return ResourceManager.GetString("_TheOthersLteEtc_EN", resourceCulture);
            }
        }
        
        internal static string _TheOthersLteEtc_JP {
            get {
                return ResourceManager.GetString("_TheOthersLteEtc_JP", resourceCulture);
            }
        }
        
        internal static string _Time_EN {
            get {
                return ResourceManager.GetString("_Time_EN", resourceCulture);
            }
        }
        
        internal static string _Time_JP {
            get {
                return ResourceManager.GetString("_Time_JP", resourceCulture);
            }
        }
        
        internal static string _Tool_EN {
            get {
                return ResourceManager.GetString("_Tool_EN", resourceCulture);
            }
        }
        
        internal static string _Tool_JP {
            get {
                return ResourceManager.GetString("_Tool_JP", resourceCulture);
            }
        }
        
        internal static string _ToolDiameter_EN {
            get {
                return ResourceManager.GetString("_ToolDiameter_EN", resourceCulture);
            }
        }
        
        internal static string _ToolDiameter_JP {
            get {
                return ResourceManager.GetString("_ToolDiameter_JP", resourceCulture);
            }
        }
        
        internal static string _ToolModelNo_EN {
            get {
                return ResourceManager.GetString("_ToolModelNo_EN", resourceCulture);
            }
        }
        
        internal static string _ToolModelNo_JP {
            get {
                return ResourceManager.GetString("_ToolModelNo_JP", resourceCulture);
            }
        }
        
        internal static string _ToolName_EN {
            get {
                return ResourceManager.GetString("_ToolName_EN", resourceCulture);
            }
        }
        
        internal static string _ToolName_JP {
            get {
                return ResourceManager.GetString("_ToolName_JP", resourceCulture);
            }
        }
        
        internal static string _ToolNo_EN {
            get {
                return ResourceManager.GetString("_ToolNo_EN", resourceCulture);
            }
        }
        
        internal static string _ToolNo_JP {
            get {
                return ResourceManager.GetString("_ToolNo_JP", resourceCulture);
            }
        }
        
        internal static string _ToolNum_EN {
            get {
                return ResourceManager.GetString("_ToolNum_EN", resourceCulture);
            }
        }
        
        internal static string _ToolNum_JP {
            get {
                return ResourceManager.GetString("_ToolNum_JP", resourceCulture);
            }
        }
        
        internal static string _ToolType_EN {
            get {
                return ResourceManager.GetString("_ToolType_EN", resourceCulture);
            }
        }
        
        internal static string _ToolType_JP {
            get {
                return ResourceManager.GetString("_ToolType_JP", resourceCulture);
            }
        }
        
        internal static string _UnknownError_EN {
            get {
                return ResourceManager.GetString("_UnknownError_EN", resourceCulture);
            }
        }
        
        internal static string _UnknownError_JP {
            get {
                return ResourceManager.GetString("_UnknownError_JP", resourceCulture);
            }
        }
        
        internal static string _Warning_EN {
            get {
                return ResourceManager.GetString("_Warning_EN", resourceCulture);
            }
        }
        
        internal static string _Warning_JP {
            get {
                return ResourceManager.GetString("_Warning_JP", resourceCulture);
            }
        }
        
        internal static string _WorkerId_EN {
            get {
                return ResourceManager.GetString("_WorkerId_EN", resourceCulture);
            }
        }
        
        internal static string _WorkerId_JP {
            get {
                return ResourceManager.GetString("_WorkerId_JP", resourceCulture);
            }
        }
        
        internal static string _WorkId_EN {
            get {
                return ResourceManager.GetString("_WorkId_EN", resourceCulture);
            }
        }
        
        internal static string _WorkId_JP {
            get {
                return ResourceManager.GetString("_WorkId_JP", resourceCulture);
            }
        }
        
        internal static string _WorkName_EN {
            get {
                return ResourceManager.GetString("_WorkName_EN", resourceCulture);
            }
        }
        
        internal static string _WorkName_JP {
            get {
                return ResourceManager.GetString("_WorkName_JP", resourceCulture);
            }
        }
        
        internal static string _WorkPartNumber_EN {
            get {
                return ResourceManager.GetString("_WorkPartNumber_EN", resourceCulture);
            }
        }
        
        internal static string _WorkPartNumber_JP {
            get {
                return ResourceManager.GetString("_WorkPartNumber_JP", resourceCulture);
            }
        }
        
        internal static string AddAxisInfo_1_EN {
            get {
                return ResourceManager.GetString("AddAxisInfo_1_EN", resourceCulture);
            }
        }
        
        internal static string AddAxisInfo_1_JP {
            get {
                return ResourceManager.GetString("AddAxisInfo_1_JP", resourceCulture);
            }
        }
        
        internal static string AdminFuncSeq_1_EN {
            get {
                return ResourceManager.GetString("AdminFuncSeq_1_EN", resourceCulture);
            }
        }
        
        internal static string AdminFuncSeq_1_JP {
            get {
                return ResourceManager.GetString("AdminFuncSeq_1_JP", resourceCulture);
            }
        }
        
        internal static string AdminFuncSeq_2_EN {
            get {
                return ResourceManager.GetString("AdminFuncSeq_2_EN", resourceCulture);
            }
        }
        
        internal static string AdminFuncSeq_2_JP {
            get {
                return ResourceManager.GetString("AdminFuncSeq_2_JP", resourceCulture);
            }
        }
        
        internal static string AdminFuncSeq_3_EN {
            get {
                return ResourceManager.GetString("AdminFuncSeq_3_EN", resourceCulture);
            }
        }
        
        internal static string AdminFuncSeq_3_JP {
            get {
                return ResourceManager.GetString("AdminFuncSeq_3_JP", resourceCulture);
            }
        }
        
        internal static string AdminFuncSeq_4_EN {
            get {
                return ResourceManager.GetString("AdminFuncSeq_4_EN", resourceCulture);
            }
        }
        
        internal static string AdminFuncSeq_4_JP {
            get {
                return ResourceManager.GetString("AdminFuncSeq_4_JP", resourceCulture);
            }
        }
        
        internal static string AdminFuncSeq_5_EN {
            get {
                return ResourceManager.GetString("AdminFuncSeq_5_EN", resourceCulture);
            }
        }
        
        internal static string AdminFuncSeq_5_JP {
            get {
                return ResourceManager.GetString("AdminFuncSeq_5_JP", resourceCulture);
            }
        }
        
        internal static string Aggregate_1_EN {
            get {
                return ResourceManager.GetString("Aggregate_1_EN", resourceCulture);
            }
        }
        
        internal static string Aggregate_1_JP {
            get {
                return ResourceManager.GetString("Aggregate_1_JP", resourceCulture);
            }
        }
        
        internal static string Aggregate_10_EN {
            get {
                return ResourceManager.GetString("Aggregate_10_EN", resourceCulture);
            }
        }
        
        internal static string Aggregate_10_JP {
            get {
                return ResourceManager.GetString("Aggregate_10_JP", resourceCulture);
            }
        }
        
        internal static string Aggregate_11_EN {
            get {
                return ResourceManager.GetString("Aggregate_11_EN", resourceCulture);
            }
        }
        
        internal static string Aggregate_11_JP {
            get {
                return ResourceManager.GetString("Aggregate_11_JP", resourceCulture);
            }
        }
        
        internal static string Aggregate_12_EN {
            get {
                return ResourceManager.GetString("Aggregate_12_EN", resourceCulture);
            }
        }
        
        internal static string Aggregate_12_JP {
            get {
                return ResourceManager.GetString("Aggregate_12_JP", resourceCulture);
            }
        }
        
        internal static string Aggregate_13_EN {
            get {
                return ResourceManager.GetString("Aggregate_13_EN", resourceCulture);
            }
        }
        
        internal static string Aggregate_13_JP {
            get {
                return ResourceManager.GetString("Aggregate_13_JP", resourceCulture);
            }
        }
        
        internal static string Aggregate_14_EN {
            get {
                return ResourceManager.GetString("Aggregate_14_EN", resourceCulture);
            }
        }
        
        internal static string Aggregate_14_JP {
            get {
                return ResourceManager.GetString("Aggregate_14_JP", resourceCulture);
            }
        }
        
        internal static string Aggregate_15_EN {
            get {
                return ResourceManager.GetString("Aggregate_15_EN", resourceCulture);
            }
        }
        
        internal static string Aggregate_15_JP {
            get {
                return ResourceManager.GetString("Aggregate_15_JP", resourceCulture);
            }
        }
        
        internal static string Aggregate_16_EN {
            get {
                return ResourceManager.GetString("Aggregate_16_EN", resourceCulture);
            }
        }
    }
}
