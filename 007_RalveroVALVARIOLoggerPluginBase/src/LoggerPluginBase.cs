using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Logger;
using Ralvero.VALVARIO.KMLL;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.Loggers;
using GalleVio.ServiceArgses;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Forms;
using Ralvero.Common.Data;
using static Ralvero.VALVARIO.LoggerPluginBase.Program;
using Ralvero.VALVARIO.KML.BigData;
using Ralvero.VALVARIO.KMLib.Configs;

namespace Ralvero.VALVARIO.LoggerPluginBase
{
    /// <summary>
    /// Abstract base for logger plugins. Only GetMenuItems must be overridden; every other hook has
    /// a default result, so a plugin that ignores a feature still behaves predictably. Callers
    /// should treat null, false and DialogResult.Cancel as meaning the plugin does not provide that
    /// feature. The ValueTuple returns keep these defaults on .NET Framework 4.5, and the element
    /// names (ret, info, result) are what derived classes and callers rely on.
    /// </summary>
    public abstract class LoggerPluginBase : PluginBase
    {
        /// <summary>
        /// 認証キーを取得します
        /// </summary>
        public override string AuthenticationKey => @"Logger";

        /// <summary>
        /// メニュー項目を取得します
        /// </summary>
        /// <returns>メニュー項目一覧</returns>
        public abstract IList<KMLib.MenuItem> GetMenuItems();

        /// <summary>
        /// Returns null by default, so callers must allow for a plugin that has no config of its
        /// own. Overrides may return any ConfigBase-derived instance.
        /// </summary>
        public virtual ConfigBase GetConfig() => null;

        /// <summary>
        /// Does nothing by default. An override can rely on the hosting service already being
        /// initialised when this runs, so setup that needs the service belongs here and not in the
        /// constructor.
        /// </summary>
        public virtual void AfterServiceInitAction() { }

        /// <summary>
        /// 常駐画面を表示します
        /// </summary>
        public virtual void ShowResidentForm() { }

        /// <summary>
        /// 生産履歴の再読込を実施します
        /// </summary>
        public virtual void RefreshProductionHistory() { }

        /// <summary>
        /// 集計データと外乱発生フラグを追加し、設備稼働評価を実施します
        /// </summary>
        /// <param name="data">集計データ</param>
        /// <returns>処理結果、設備稼働評価値</returns>
        public virtual (bool ret, MachineEvaluationInfo info) AddAggDataAndCalcEvaluation(Aggregate data) => (false, null);

        /// <summary>
        /// 設備稼働評価を実施します
        /// </summary>
        /// <returns>処理結果、設備稼働評価値</returns>
        public virtual (bool ret, MachineEvaluationInfo info, bool isFirstDataComming) CalcEvaluation() => (false, null, false);

        /// <summary>
        /// 工程実績、XYZ情報を追加します
        /// </summary>
        /// <param name="end">工程実績</param>
        /// <param name="pathNo">工程パス番号</param>
        public virtual void AddProcessEndData(ProcessEnd end, int pathNo) { }

        /// <summary>
        /// 工程実績、XYZ情報、指標値算出元データを追加します
        /// </summary>
        /// <param name="end">工程実績</param>
        /// <param name="pathNo">工程パス番号</param>
        /// <param name="data">工具摩耗速度データ構造体</param>
        public virtual void AddProcessEndAndCalcData(ProcessEnd end, int pathNo, CycleTimeCalcData data) { }

        /// <summary>
        /// サイクルタイム指標分析データを算出します
        /// </summary>
        public virtual void CalcCycleTimeAnalysisData() { }

        /// <summary>
        /// DebugExecコマンドを実行します
        /// </summary>
        public virtual void DebugExec() { }

        /// <summary>
        /// 工程モデルを送信します
        /// </summary>
        public virtual void SendProcessModelData() { }

        /// <summary>
        /// SettingsFormが表示された際の動作を指定します
        /// </summary>
        public virtual void OnLoadMeasFormShown() { }

        /// <summary>
        /// カメラからのイメージ取得機能を持っているかを返します
        /// </summary>
        public virtual bool IsCamera => false;

        /// <summary>
        /// カメラの状態を返します
        /// </summary>
        /// <param name="isException">カメラ接続確認時に発生した例外フラグ</param>
        public virtual void GetCameraState(out bool isException) { isException = false; }

        /// <summary>
        /// 利用規約の表示処理を契機に呼びだされる処理を記述する
        /// </summary>
        /// <returns>ダイアログ処理結果</returns>
        public virtual (bool ret, DialogResult result) ShowTermsForm() => (false, DialogResult.Cancel);

        /// <summary>
        /// 利用規約を非同意の場合に呼びだされる処理を記述する
        /// </summary>
        public virtual void ShowNonAcceptTerms() { }

        /// <summary>
        /// UpdateInfoFormを表示します
        /// </summary>
        /// <param name="welderVisible">WelderPathタブの表示/非表示</param>
        public virtual void ShowUpdateInfoForm(bool welderVisible) { }

        /// <summary>
        /// IConfigEditor派生クラスのオブジェクトを生成する
        /// </summary>
        /// <param name="inner">IConfigEditorから呼ばれるメソッド</param>
        /// <returns>UserControlのインスタンス</returns>
        public virtual Control CreateConfigEditor(IConfigEditorInner inner) => null;

        /// <summary>
        /// ProcessModelSeqを取得します
        /// </summary>
        /// <returns>mcProcessModelSeqのインターフェース</returns>
        public virtual IMcProcessModelSeq GetMcProcessModelSeq() => null;

        /// <summary>
        /// 利用規約(概要版)の表示処理を契機に呼び出される処理を記述する
        /// </summary>
        /// <returns>ダイアログ結果</returns>
        public virtual (bool ret, DialogResult result) ShowHumanDetectTermsForm() => (false, DialogResult.Cancel);

        /// <summary>
        /// プロキシコンフィグをセットします
        /// </summary>
        /// <param name="proxyConfig">プロキシコンフィグ</param>
        public virtual void SetProxyConfig(ProxyConfig proxyConfig) { }

        /// <summary>
        /// 1工程分のCNCデータ取得後の処理
        /// </summary>
        /// <param name="ncPath">ロガーのパスクラス</param>
        public virtual void OnOneLoopEnd(INcPath ncPath) { }

        /// <summary>
        /// アラーム取得後の処理
        /// </summary>
        /// <param name="ncPath">ロガーのパスクラス</param>
        /// <param name="alarm">アラーム情報</param>
        public virtual void OnAlarm(INcPath ncPath, AlmData alarm) { }

        /// <summary>
        /// AIアラーム取得後の処理
        /// </summary>
        /// <param name="ncPath">ロガーのパスクラス</param>
        /// <param name="aiAlarm">AIアラーム情報</param>
        public virtual void OnAiAlarm(INcPath ncPath, AiAlarm aiAlarm) { }

        /// <summary>
        /// 加工終了直後の処理
        /// </summary>
        /// <param name="ncPath">ロガーのパスクラス</param>
        /// <param name="cutResult">CNCログ</param>
        public virtual void OnProcessEnd(INcPath ncPath, KMLib.Work.CutResult cutResult) { }

        /// <summary>
        /// 取得が必要なマクロ番号を返す
        /// </summary>
        /// <returns>取得が必要なマクロ番号のリスト</returns>
        public virtual List<int> GetRequiredMacroNos() => null;

        /// <summary>
        /// Wifi接続設定画面を表示する(◆旧メソッド)
        /// </summary>
        /// <param name="webApiConfig">Wifi接続用コンフィグ</param>
        /// <returns>処理結果(現状戻り値は未使用)</returns>
        [Obsolete]
        public virtual bool CheckAndShowWifiSetting(WebApiConfig webApiConfig) => true;

        /// <summary>
        /// Wifi接続設定画面を表示する
        /// </summary>
        /// <returns>処理結果(現状戻り値は未使用)</returns>
        public virtual bool CheckAndShowWifiSetting() => true;

        /// <summary>
        /// 利用規約のURLを返す
        /// </summary>
        /// <returns>利用規約のURL</returns>
        public virtual string GetTermsUrl() => null;

        /// <summary>
        /// プロキシサーバDLLのwifiプロファイルファイルパスを返す
        /// </summary>
        /// <returns>wifiプロファイルファイルパス</returns>
        public virtual FileInfo GetWifiProfileFile() => null;

        /// <summary>
        /// 工具摩耗速度指標追加処理
        /// </summary>
        /// <param name="toolWearData">工具摩耗速度算出用データ</param>
        public virtual void AddToolWearRate(AddToolWearRateArgs toolWearData) { }

        /// <summary>
        /// 工具摩耗速度算出とAWSへの送信
        /// </summary>
        public virtual void CalcToolWearRateAndSend() { }

        /// <summary>
        /// SensingToolNameを取得（AZUREアップロード処理抑止条件判定用）
        /// </summary>
        /// <returns>CollectListに登録されているAZUREアップロード対象の工具名</returns>
        public virtual List<string> GetSensingToolNames() => null;

        /// <summary>
        /// ソース由来のSGフィルタ処理値を算出
        /// ※ロガーでの算出が不要な場合はnull許容型でnullを返すこと
        /// </summary>
        /// <param name="values">SG法で演算を行うデータ群</param>
        /// <param name="filterLength">フィルタ長さ（該当データ内での演算対象が最大のもの）</param>
        /// <returns>SG法演算値／算出不要時はnull</returns>
        public virtual float? CalcSgFilter(List<float> values, int filterLength) => null;

        /// <summary>
        /// 連動マシン名（リモート・リアルタイムモニタリングにて表示するマシン名）を取得
        /// </summary>
        /// <returns>マシン名(他の製品での稼働情報を表示可能にしている場合のみ)</returns>
        public virtual string GetLinkedMcNameForRemote() => null;
        /// <summary>
        /// 引渡し時データ抽出アプリが読み出しを行うマクロ変数の変数番号を取得
        /// </summary>
        /// <returns>引渡し時データ抽出アプリが読み出しを行うマクロ変数の変数番号</returns>
        public virtual UsingMacroInfo GetWritingMacroNos() => new UsingMacroInfo();
        /// <summary>
        /// 引渡し時データ抽出アプリが読み出しを行うマクロ変数の変数番号を取得
        /// </summary>
        /// <returns>引渡し時データ抽出アプリが読み出しを行うマクロ変数の変数番号</returns>
        public virtual UsingMacroInfo GetReadingMacroNos() => new UsingMacroInfo();

        /// <summary>
        /// 機種別処理
        /// </summary>
        /// <param name="ip">機械のIP</param>
        /// <param name="port">機械のポート</param>
        public virtual bool? SupportDeviceConnectionTest(string ip, int port) => null;
        /// <summary>
        /// センシング工具ID一覧を返す（ロガープラグイン無しは空を返すこと）
        /// </summary>
        /// <returns>センシング工具ID一覧</returns>
        public virtual List<string> GetMeasuringSensingToolIds() => null;
    }
    /// <summary>
    /// セットアップ最適化指標用データ
    /// </summary>
    public class MachineEvaluationInfo
    {
        /// <summary>
        /// 工程能力
        /// </summary>
        public double ProcessCapacity { get; set; }
        /// <summary>
        /// 稼働能力
        /// </summary>
        public double RunningCapacity { get; set; }
        /// <summary>
        /// サイクルタイム能力
        /// </summary>
        public double CycleTimeCapacity { get; set; }
    }
}
