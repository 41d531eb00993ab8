using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace Ralvero.VALVARIO.KMLL
{

/// <summary>
/// HTML上からC#内部を操作する際に公開するオブジェクトで実装するインターフェイス
/// (WebBrowserの制約)
/// </summary>
[ComVisible(true)]
public interface IConfigEditorScriptingObject
{
    /// <summary>
    /// [C#メソッド公開]Completeイベントを発火させる
    /// </summary>
    /// <param name="args">スクリプトからの引数</param>
    void Complete(object args);

    /// <summary>
    /// [C#メソッド公開]Cancelイベントを発火させる
    /// </summary>
    /// <param name="args">スクリプトからの引数</param>
    void Cancel(object args);

    /// <summary>
    /// [C#メソッド公開]Configオブジェクトを取得する
    /// </summary>
    /// <returns></returns>
    Task<string> GetConfigStr(object args);

    /// <summary>
    /// [C#メソッド公開]WindowsUpdateを実行する
    /// </summary>
    /// <param name="args">スクリプトからの引数</param>
    void ExecWindowsUpdate(object args);

    /// <summary>
    /// [C#メソッド公開]USBドライバインストールをリクエストする
    /// </summary>
    /// <param name="args">スクリプトからの引数</param>
    void InstallAiDriver(object args);

    /// <summary>
    /// [C#メソッド公開]ドライバインストール状態を取得する
    /// </summary>
    /// <param name="args">スクリプトからの引数</param>
    /// <returns></returns>
    string GetAiDriverInstallState(object args);

    /// <summary>
    /// [C#メソッド公開]信号灯タワーMACアドレス選択画面表示要求
    /// </summary>
    /// <param name="args">スクリプトからの引数</param>
    string SelectSignalTowerMacAddress(object args);

    /// <summary>
    /// [C#メソッド公開]フォルダ選択を行う
    /// </summary>
    /// <param name="args">スクリプトからの引数</param>
    /// <returns></returns>
    string SelectFolder(object args);

    /// <summary>
    /// [C#メソッド公開]ファイル選択を行う
    /// </summary>
    /// <param name="args">スクリプトからの引数</param>
    /// <returns></returns>
    string SelectReadFile(object args);

    /// <summary>
    /// [C#メソッド公開]ファイル読み込み要求
    /// </summary>
    /// <param name="fileName">ファイル名</param>
    /// <returns></returns>
    string ReadFile(string fileName);

    /// <summary>
    /// [C#メソッド公開]ファイル書き込み要求
    /// </summary>
    /// <param name="bytesStr">書き込む内容(16進数表記のバイナリ文字列)</param>
    /// <param name="fileName">ファイル名</param>
    void WriteFile(string fileName, string bytesStr);

    /// <summary>
    /// [C#メソッド公開]任意コードを実行する
    /// </summary>
    /// <param name="json">実行したいJSの命令</param>
    void ExecuteNative(string json);

    /// <summary>
    /// [C#メソッド公開]研究用設定画面呼び出し
    /// </summary>
    /// <param name="args">スクリプトからの引数</param>
    void ShowResearchSetting(object args);

    /// <summary>
    /// [C#メソッド公開]複数IPAddr設定が存在するか
    /// </summary>
    /// <param name="args">スクリプトからの引数</param>
    /// <returns></returns>
    bool GetMultiIpAddr(object args);

    /// <summary>
    /// [C#メソッド公開]研究用設定が有効か
    /// </summary>
    /// <param name="args">スクリプトからの引数</param>
    /// <returns></returns>
    bool GetResearchSupport(object args);
}
}
