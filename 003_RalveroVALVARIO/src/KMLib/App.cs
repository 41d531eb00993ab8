/*
 * Holds process-wide shared state in static properties (paths, the web service, configs, string
 * resources, filters) and wraps shared error, logging, message-box and exit routines. Initialize
 * must run first: it stores the supplied objects, creates the working folders and replaces unset
 * configs with defaults. Until then IsDesignMode is true, and paths built from ExePath or TempDir
 * have no base folder. Error helpers record messages in ErrCommon so that ShowErrMsgBox and
 * LastErrMsg can read them later. Logging calls go to Log, some of them only when DetailLog or
 * DeveloperDebug is set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;

using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.Data.Err;
using Ralvero.Common.UI;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KMLib.Configs;
using Ralvero.VALVARIO.KMLib.Resources;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.Manuals;

using GalleVio;
using GalleVio.SqlServerModel;

using ErrCommon = Ralvero.Common.Data.Err.Common;

namespace Ralvero.VALVARIO.KMLib {
  /// <summary>
  /// Every member is static, so each value is one shared instance for the process; Initialize
  /// overwrites most of them in one call.
  /// </summary>
  public static class App {
    /// <summary> ユーザの保存フォルダなど </summary>
    public static string AppDataPath { get; set; } = "";
    /// <summary> アプリケーションに指定されている名称 </summary>
    public static string Name { get; set; } = "";
    /// <summary> プログラムの一時フォルダ </summary>
    public static string TempDir { get; set; } = "";
    /// <summary> MC生データ適時ダウンロード時に使用する一時フォルダ </summary>
    public static string TempMcDataDir { get; set; } = "";
    /// <summary> Webサービスのインスタンス </summary>
    public static WebService Service { get; private set; } = null;
    /// <summary> Web APIの設定情報のオブジェクト </summary>
    internal static WebApiConfig WebApiConfig { get; set; } = null;
    /// <summary> クライアント側ファイルのキャッシュ。Initializeの時にnull以外を指定する。 </summary>
    public static IFileCache Cache { get; private set; } = null;
    /// <summary> 管理下の機械の情報 </summary>
    public static MachineInfo NcInfo { get; private set; } = new MachineInfo();
    /// <summary> 文字列 </summary>
    public static ResString ResStr { get; private set; } = new ResString(CommonResString.ResourceManager);
    /// <summary> アプリケーションの実行ファイルのパス </summary>
    public static string ExePath { get; private set; } = "";

    #region Global for FOA
    /// <summary> 廃却機械を表示するかどうか </summary>
    public static bool CanShowDisposalMachine { get; set; } = false;
    /// <summary> 処理の詳細をログに出力するか </summary>
    public static bool DetailLog { get; set; } = false;
    /// <summary> 稼働状況取得用タブレットの名称 </summary>
    public static List<string> LoggerTabletNames { get { return new List<string>() { "FZ-G1", "FZ-M1", "FZG1", "FZM1" }; } }
    /// <summary> 開発者向けのログを出力するか </summary>
    public static bool DeveloperDebug { get; set; } = false;
    /// <summary>
    /// Starts as a default instance; Initialize replaces it with the passed config, or with a new
    /// default when that argument is null.
    /// </summary>
    public static AppValuesConfig AppValues { get; private set; } = new AppValuesConfig();
    /// <summary> 稼働状況画面の機械絞り込みフィルタ </summary>
    public static CheckedTreeViewFilterConfig McSelectFilter { get; private set; } = new CheckedTreeViewFilterConfig();
    /// <summary> エッジデバイス設定画面の機械絞り込みフィルタ </summary>
    public static CheckedTreeViewFilterConfig EdgeDeviceSelectFilter { get; private set; } = new CheckedTreeViewFilterConfig();
    public static List<DataAttributeInfo> MyAttributeList { get; set; } = new List<DataAttributeInfo>();
    public static List<ShareAttributeInfo> MyShareList { get; set; } = new List<ShareAttributeInfo>();
    public static List<string> AllDataShareUsers { get; set; } = new List<string>();
    /// <summary> サーバ稼働状況確認用のURL </summary>
    public static string ServerStatusUrl { get; set; } = "";
    /// <summary> 「稼働状況」タブを開いたときの中央下段の機械絞り込みフィルタのデフォルト値の影響を無効にする </summary>
    public static bool DisableMcDefaultFilter { get; set; } = false;
    public static bool DoServer { get; set; } = false;
    /// <summary> DBアクセサ </summary>
    public static DbManager DbManager { get; private set; } = null;
    /// <summary> マニュアル機能 </summary>
    public static ManualBase Manual { get; set; } = new ManualNull();
    #endregion // Global for FOA

    /// <summary>
    /// Built by plain concatenation, so ExePath "C:\App" gives "C:\App\Data.service"; an ExePath
    /// ending in a backslash would double the separator.
    /// </summary>
    public static string CommonFileDir {
      get {
        return ExePath + @"\Data.service";
      }
    }

    public static int CoreCount { get { return Environment.ProcessorCount; } }
    public static string TeamViewerFileName {
      get {
        return "TeamViewerQS_Ja.exe";
      }
    }
    public static string TeamViewerFileNameEn {
      get {
        return "TeamViewerQS_En.exe";
      }
    }
    /// <summary>
    /// Yields ExePath\UpdateInfo\Info.txt; the En variant below differs only in the file name
    /// Info_EN.txt.
    /// </summary>
    public static string UpdateInfoFilePath {
      get {
        return "{0}\\{1}\\{2}".FormatStr(ExePath, "UpdateInfo", "Info.txt");
      }
    }
    public static string UpdateInfoFilePathEn {
      get {
        return "{0}\\{1}\\{2}".FormatStr(ExePath, "UpdateInfo", "Info_EN.txt");
      }
    }

    /// <summary>
    /// Writes into the WebApiConfig object given to Initialize, so Initialize must run first;
    /// before that the config is null and the assignment throws NullReferenceException.
    /// </summary>
    public static void SetLoginId(string loginId) {
      WebApiConfig.LoginId = loginId;
    }

    /// <summary> エラーメッセージ。 </summary>
    public static string LastErrMsg {
      // Reads the same ErrCommon.FullMsg that the parameterless ShowErrMsgBox displays.
      get {
        return ErrCommon.FullMsg;
      }
    }

    /// <summary>
    /// This path and the two below hang off TempDir; if TempDir is empty they start with a
    /// backslash and so resolve from the root of the current drive.
    /// </summary>
    public static string TempDataDir {
      get {
        return TempDir + @"\TempData";
      }
    }
    public static string TempCuttingDataDir {
      get {
        return TempDir + @"\CuttingData";
      }
    }
    public static string TempDirectory {
      get { return "{0}\\{1}".FormatStr(TempDir, "FoaTemp"); }
    }
    public static string ExeResourcesPath {
      get { return "{0}\\{1}".FormatStr(ExePath, @"Resources"); }
    }
    /// <summary> ユーザのドキュメント配下にあるユーザの保管フォルダ。 </summary>
    public static string DocPath {
      // The Documents folder plus Name, so Name must be set first; with an empty Name the result
      // ends in a bare backslash.
      get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + Name; }
    }

    public static void SetName(string softName) {
      Name = softName;
    }

    /// <summary> 初期化を行います。他のクラスを使う前に、初期化が必要です。 </summary>
    /// <param name="cache"> ローカル保存ファイルのキャッシュかnull </param>
    /// <param name="ncInfo">ユーザがこのソフトで管理下におく機械の集合かnull。</param>
    /// <param name="tempMcData">MC生データ適時ダウンロード時に使用する一時フォルダかnull。</param>
    /// <param name="exePath"></param>
    public static void Initialize(string appDataPath, string softName, string tempDir, WebService service, WebApiConfig config, string exePath, string tempMcData, IFileCache cache, MachineInfo ncInfo, 
        AppValuesConfig appValues = null, CheckedTreeViewFilterConfig mcSelectFilter = null, CheckedTreeViewFilterConfig edgeDeviceSelectFilter = null, DbManager dbm = null) {
      // Name is assigned before the DocPath folder is created and TempDir before the temp
      // subfolders, because those paths are recomputed from these fields on every read.
      AppDataPath = appDataPath; Name = softName; TempDir = tempDir; Service = service;
      WebApiConfig = config; ExePath = exePath; TempMcDataDir = tempMcData; Cache = cache;
      // Replaced with a fresh ResString over the same resource manager as the field default.
      ResStr = new ResString(CommonResString.ResourceManager);
      // A null ncInfo keeps the current machine set rather than clearing it.
      if (ncInfo != null) { NcInfo = ncInfo; }
      // Created without a guard, so appDataPath must be a non-empty valid path; CreateDirectory
      // does nothing for a folder that already exists.
      Directory.CreateDirectory(AppDataPath);
      Directory.CreateDirectory(DocPath);
      // The two optional folders are skipped when empty, but TempDirectory, TempCuttingDataDir and
      // TempDataDir are created even when TempDir is empty.
      if (StringMixIn.IsNullOrEmpty(TempDir).Not()) { Directory.CreateDirectory(TempDir); }
      Directory.CreateDirectory(TempDirectory);
      Directory.CreateDirectory(TempCuttingDataDir);
      Directory.CreateDirectory(TempDataDir);
      if (StringMixIn.IsNullOrEmpty(TempMcDataDir).Not()) { Directory.CreateDirectory(TempMcDataDir); }
      // Runs only after the temp folders above exist.
      FloorPlanInfoMixIn.ClearTempFiles();
      AppValues = appValues ?? new AppValuesConfig();
      // The fallback filters get Use = true, unlike the property defaults, which leave Use at its
      // default value.
      McSelectFilter = mcSelectFilter ?? new CheckedTreeViewFilterConfig() { Use = true };
      EdgeDeviceSelectFilter = edgeDeviceSelectFilter ?? new CheckedTreeViewFilterConfig() { Use = true };
      // Stored as given, so DbManager stays null when no dbm is passed.
      DbManager = dbm;
    }

    #region エラーメッセージ
    /// <summary> 汎用的なエラーメッセージを設定します。 エラーメッセージを表示する際は設定したメッセージを表示することができます。 </summary>
    public static void SetErr(string msg) {
      ErrCommon.SetErr(msg);
    }
    /// <summary> 例外からエラーメッセージを設定します。 エラーメッセージを表示する際は設定したメッセージを表示することができます。 </summary>
    public static void SetErr(Exception ex) {
      ErrCommon.SetErr(ex);
    }

    public static void SetErr( string category, string msg ) {
      ErrCommon.SetErr( category, msg );
    }
    #endregion // エラーメッセージ

    #region Logger簡略化
    /// <summary> アプリケーションログ(Log.txt)にメッセージを追加する  </summary>
    /// <param name="msg">ログメッセージ</param>
    /// <param name="err">エラーログかどうか</param>
    public static void AddLog( string msg, bool err = false ) {
      Log.Add( msg, err );
    }

    /// <summary> アプリケーションログ(Log.txt)にメッセージを追加する  </summary>
    /// <param name="category">カテゴリー。ログの出力元や用途で区分する</param>
    /// <param name="msg">ログメッセージ</param>
    /// <param name="err">エラーログかどうか</param>
    public static void AddLog( string category, string msg, bool err = false ) {
      Log.Add( category, msg, err );
    }
    /// <summary> アプリケーションログ(Log.txt)にメッセージを追加する  </summary>
    /// <param name="method">MethodBase.GetCurrentMethod()</param>
    /// <param name="msg">ログメッセージ</param>
    /// <param name="err">エラーログかどうか</param>
    public static void AddLog( MethodBase method, string msg, bool err = false ) {
      Log.Add( method, msg, err );
    }
    /// <summary> アプリケーションログ(Log.txt)にメッセージを追加する  </summary>
    /// <param name="method">MethodBase.GetCurrentMethod()のリテラルによるキャッシュ</param>
    /// <param name="msg">ログメッセージ</param>
    /// <param name="err">エラーログかどうか</param>
    public static void AddLog( MethodInfoLite method, string msg, bool err = false ) {
      Log.Add( method, msg, err );
    }
    public static void AddLog( MethodInfoLite method ) {
      Log.Add( method, "" );
    }
    /// <summary> values (an anonymous object) is logged as its dump "name=value ..." </summary>
    public static void AddLog( MethodInfoLite method, object values ) {
      Log.Add( method, values.GetDump() );
    }

    /// <summary> DetailLogがtrueの時アプリケーションログ(Log.txt)にメッセージを追加する </summary>
    public static void AddDetailLog(string msg) {
      // Detail entries are passed without an error flag, whatever the caller's situation.
      if (DetailLog.Not()) { return; }
      Log.Add(msg);
    }
    /// <summary> DetailLogがtrueの時アプリケーションログ(Log.txt)にメッセージを追加する </summary>
    public static void AddDetailLog(string category, string msg) {
      if (DetailLog.Not()) { return; }
      Log.Add(category, msg);
    }
    /// <summary> DetailLogがtrueの時アプリケーションログ(Log.txt)にメッセージを追加する </summary>
    public static void AddDetailLog(MethodBase method, string msg) {
      if (DetailLog.Not()) { return; }
      Log.Add(method, msg);
    }
    /// <summary> DetailLogがtrueの時アプリケーションログ(Log.txt)にメッセージを追加する </summary>
    public static void AddDetailLog(MethodInfoLite method, string msg) {
      if (DetailLog.Not()) { return; }
      Log.Add(method, msg);
    }

    /// <summary>
    /// Goes through AddLog, so developer entries keep the err flag; only DeveloperDebug gates them,
    /// and DetailLog has no effect here.
    /// </summary>
    public static void AddDeveloperLog(string msg, bool err = false) {
      if (DeveloperDebug.Not()) { return; }
      AddLog(msg, err);
    }
    public static void AddDeveloperLog(string category, string msg, bool err = false) {
      if (DeveloperDebug.Not()) { return; }
      AddLog(category, msg, err);
    }
    public static void AddDeveloperLog(MethodBase method, string msg, bool err = false) {
      if (DeveloperDebug.Not()) { return; }
      AddLog(method, msg, err);
    }
    public static void AddDeveloperLog(MethodInfoLite method, string msg, bool err = false) {
      if (DeveloperDebug.Not()) { return; }
      AddLog(method, msg, err);
    }
    #endregion // Logger簡略化

    /// <summary> エラーメッセージを表示します。 </summary>
    public static MsgBoxButtons ShowErrMsgBox(string msg, MsgBoxButtons buttons = MsgBoxButtons.OK) {
      // The server error dialog replaces the plain box only for a lone OK button and when CanShow
      // accepts Service and ServerStatusUrl. The message is first stored with SetErr so that
      // LastErrMsg still reports it, and OK is returned without asking the user.
      if (buttons == MsgBoxButtons.OK && ServerInitErrorForm.CanShow(Service, ServerStatusUrl)) {
        App.SetErr(msg);
        ServerInitErrorForm.ShowDialog(msg, ServerStatusUrl);
        return MsgBoxButtons.OK;
      } else {
        return ErrCommon.ShowErrMsgBox(msg, buttons);
      }
    }
    /// <summary> App.SetErr()で指定されたエラーメッセージを表示します。 </summary>
    public static MsgBoxButtons ShowErrMsgBox(MsgBoxButtons buttons = MsgBoxButtons.OK) {
      // Shows whatever the last SetErr call stored.
      return ShowErrMsgBox(ErrCommon.FullMsg, buttons);
    }

    /// <summary> 例外のエラーメッセージを表示します。 </summary>
    public static MsgBoxButtons ShowErrMsgBox(Exception ex, MsgBoxButtons buttons = MsgBoxButtons.OK) {
      if (buttons == MsgBoxButtons.OK && ServerInitErrorForm.CanShow(Service, ServerStatusUrl)) {
        App.SetErr(ex);
        // The dialog shows the FormattedMessage text, while SetErr records the exception object
        // itself.
        ServerInitErrorForm.ShowDialog(ex.FormattedMessage(), ServerStatusUrl);
        return MsgBoxButtons.OK;
      } else {
        // A Win32Exception, whether direct or as the immediate InnerException, is shown as the
        // outer message text with string 4 of section App appended, instead of passing the
        // exception on.
        if (ex is System.ComponentModel.Win32Exception || ex.InnerException is System.ComponentModel.Win32Exception) {
          string msg = ex.Message + GetResStr(4);
          return ErrCommon.ShowErrMsgBox(msg, buttons);
        } else {
          return ErrCommon.ShowErrMsgBox(ex, buttons);
        }
      }
    }

    /// <summary> キャンセルされたという情報をセットします。 </summary>
    public static void SetCancel() {
      ErrCommon.SetCancel();
    }

    /// <summary> キャンセルの例外を起こす。 </summary>
    [DoesNotReturn]
    public static void ThrowCancel() {
      ErrCommon.ThrowCancel();
    }
    /// <summary> 例外を起こす。 </summary>
    [DoesNotReturn]
    public static void ThrowException() {
      ErrCommon.ThrowException();
    }
    /// <summary> SetErr( msg ); で例外を起こす。 </summary>
    [DoesNotReturn]
    public static void ThrowException(string msg) {
      ErrCommon.ThrowException(msg);
    }
    /// <summary> SetErr( ex, msg ); で例外を起こす。 </summary>
    [DoesNotReturn]
    public static void ThrowException(Exception ex, string msg = "") {
      ErrCommon.ThrowException(ex, msg);
    }
    /// <summary> SetErr( category, msg ); で例外を起こす。 </summary>
    [DoesNotReturn]
    public static void ThrowException( string category, string msg ) {
      ErrCommon.ThrowException( category, msg );
    }

    /// <summary> Initializeが呼ばれるまでtrue。Initializeに入る前は AppDataPathを使えない。 </summary>
    public static bool IsDesignMode {
      // Tied to AppDataPath because Initialize assigns it first and then creates it; until then it
      // holds the empty default.
      get { return StringMixIn.IsNullOrEmpty( AppDataPath ); }
    }

    public static int MaxPath { get { return 2; } }

    /// <summary> 呼び出し元のファイル名、メンバ名、行番号をアプリケーションログ(Log.txt)に追加する </summary>
    public static void AddTraceLog([System.Runtime.CompilerServices.CallerLineNumber] int line = 0,
        [System.Runtime.CompilerServices.CallerFilePath] string file = "",
        [System.Runtime.CompilerServices.CallerMemberName] string member = "") {
      AddLog(Path.GetFileName(file), string.Format("{0} {1}", member, line));
    }

    /// <summary> アプリケーションを終了する。 </summary>
    public static void Exit() {
      // Each attempt sleeps 0.1 s before calling Application.Exit, and the attempt is handed to
      // Skin.Retry with the count 10.
      Skin.Retry(10, () => {
        0.1.Sec().Sleep();
        System.Windows.Forms.Application.Exit();
      } );
    }

    /// <summary> アプリケーションを再起動する。 </summary>
    public static void Restart() {
      // Same pattern as Exit, but calling Application.Restart.
      Skin.Retry(10, () => {
        0.1.Sec().Sleep();
        System.Windows.Forms.Application.Restart();
      } );
    }

    private static string GetResStr( int no ) {
      // Looks up numbered strings in section App; ShowErrMsgBox uses it for the suffix added to
      // Win32 errors.
      return ResStr.Get( "App", no );
    }
  }

  /// <summary>
  /// Helpers that work with App's service, error state and resources, plus date and list utilities.
  /// </summary>
  public static class AnyMixIn {
    /// <summary> 分以下を切り捨てます。 </summary>
    public static DateTime CutMinute( this DateTime date ) {
      // Keeps the date and the hour and drops the rest; for example, 10:47:33.5 becomes 10:00:00
      // of the same day.
      return date.Date.AddHours( date.Hour );
    }

    /// <summary> 秒以下を切り捨てます。 </summary>
    public static DateTime CutSecond( this DateTime date ) {
      // For example, 10:47:33.5 becomes 10:47:00 of the same day.
      return date.Date.AddHours( date.Hour ).AddMinutes( date.Minute );
    }

    /// <summary> アイテムの差異を比較します。 差異が見つかったときFalseを返します。 </summary>
    public static bool EqualsAllItem( this List<string> items, List<string> items2 ) {
      // The copies are sorted so the caller's lists keep their own order. The result ignores order
      // but counts duplicates, so [a, a] and [a] differ.
      var copy1 = new List<string>( items );
      var copy2 = new List<string>( items2 );
      copy1.Sort();
      copy2.Sort();
      return copy1.JoinStr(",").Equals(copy2.JoinStr(","));
    }

    /// <summary> ディレクトリとその配下のファイルの読み取り専用属性を解除します。 </summary>
    public static void RemoveReadonlyAttribute(DirectoryInfo dirInfo) {
      //ディレクトリに Readonly 属性が付けられている場合は解除
      if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) {
        // Assigning Normal removes every other attribute as well, not only ReadOnly.
        dirInfo.Attributes = FileAttributes.Normal;
      }
      foreach (FileInfo fileInfo in dirInfo.GetFiles()) {
        //ファイルに Readonly 属性が付けられている場合は解除
        if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) {
          fileInfo.Attributes = FileAttributes.Normal;
        }
      }
      // Recursion covers the whole tree, handling the files of each folder before its subfolders.
      foreach (DirectoryInfo subdirInfo in dirInfo.GetDirectories()) {
        RemoveReadonlyAttribute(subdirInfo);
      }
    }

    /// <summary> WebApiとの通信テストを行います。失敗時に例外を投げません。 </summary>
    public static bool WebApiTest( string loginId, string passwd, string url ) {
      try {
        // Any exception that comes out of Skin.Progress is caught below, stored under category
        // AppConfig and turned into a false result.
        Skin.Progress( ResStr( 1 ), () => {
          if( App.Service == null ) { App.ThrowException( ResStr( 2 ) ); }
          // The current connection is disposed, and the same Service object is reinitialised with
          // the given credentials and URL, so a test replaces the live session.
          App.Service.Dispose();
          App.Service.InitIgnoreException( loginId, passwd, url, "", false );
          // Success is judged only by IsConnected after the init call.
          if( App.Service.IsConnected.Not() ) { App.ThrowException(); }
        } );
        return true;
      } catch( Exception ex ) {
        App.SetErr( "AppConfig", ex.Message );
        return false;
      }
    }

    /// <summary> CryptoString.Decrypto で復号できる文字列かどうか </summary>
    public static bool StrCanCrypto( string str ) {
      // The decrypted value is discarded; the result depends only on whether Decrypto throws.
      try { CryptoString.Decrypto( str ); return true; } catch( Exception ) { return false; }
    }

    private static string ResStr( int no ) {
      // Reads section App, as App.GetResStr does, so numbers 1 and 2 here share that section's
      // numbering.
      return App.ResStr.Get( "App", no );
    }
  }
}
