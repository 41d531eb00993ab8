using Ralvero.VALVARIO.KML;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLL
{

/// <summary>
/// コンフィグエディター内各画面とMainFormとの通信インターフェイス
/// C#にはファイル単位でスコープを決定する仕組みがないため、同じネームスペースで別ファイルのクラスはベースクラスが異なると
/// 参照できない。ここでベースクラスを定義しておく。
/// </summary>
public interface IConfigEditorInner
{
    /// <summary>
    /// コンフィグ構造体を取得または設定する
    /// </summary>
    Config Config { get; set; }

    /// <summary>
    /// Flowへ登録するJavaScriptに公開するオブジェクトを取得する
    /// </summary>
    object ScriptingObject { get; }

    /// <summary>
    /// オーナーウィンドウオブジェクトを取得または設定する
    /// </summary>
    IWin32Window Owner { get; set; }

    /// <summary>
    /// コンフィグがサーバーにアップロードされたか
    /// </summary>
    bool ConfigUploaded { get; set; }

    /// <summary>
    /// 【レガシー】新規のハードウェアキーで立ち上げたか
    /// </summary>
    bool IsNewMachine { get; set; }

    /// <summary>
    /// メニュー（ボタン一式）表示か
    /// </summary>
    bool MenuVisible { get; set; }

    /// <summary>
    /// オプション（型式）購入してないと設定できない項目があることを警告するか
    /// </summary>
    bool IsOptionPurchaseRequired { get; set; }

    /// <summary>
    /// ホーム画面表示内容を取得し、設定に問題が無いかを確認する
    /// </summary>
    /// <returns></returns>
    string ShowHomeInner();

    #region 外部イベント

    /// <summary>
    /// 変更確定時発生イベント
    /// </summary>
    Action EditComplete { get; set; }

    /// <summary>
    /// 変更取消時発生イベント
    /// </summary>
    Action EditCancel { get; set; }

    /// <summary>
    /// 次画面表示要求イベント
    /// </summary>
    Action GoToNext { get; set; }

    /// <summary>
    /// 前画面表示要求イベント
    /// </summary>
    Action GoToPrev { get; set; }

    /// <summary>
    /// 戻る要求イベント
    /// </summary>
    Action GoToBack { get; set; }

    /// <summary>
    /// ホーム画面表示要求イベント
    /// </summary>
    Action ShowHome {get;set;}

    /// <summary>
    /// 前画面に遷移できるかを取得または設定する
    /// </summary>
    Func<Task<bool>> CanGoToPrev { get; set; }

    /// <summary>
    /// 指定したスクリプトを実行する
    /// </summary>
    Func<string, Task<object>> ExecuteScript { get; set; }

    /// <summary>
    /// エラーが発生しているかを取得する
    /// </summary>
    Func<bool> HasError {get;set;}

    /// <summary>
    /// ドキュメント表示完了時発生イベント
    /// </summary>
    void OnDocumentCompleted();

    #endregion
}
}
