using GalleVio;
using GalleVio.AzureDb;
using System.Collections.Generic;
using Ralvero.VALVARIO.KMLL.PrgDiffFuncs;
using Ralvero.VALVARIO.KMLib.Work;

namespace Ralvero.VALVARIO.KMLL
{

/// <summary>
/// ロガー作業開始/終了時のマシン実装別処理リクエストブローカーインターフェイス
/// </summary>
/// <remarks>
/// C#にはファイル単位でスコープを決定する仕組みがないため、同じネームスペースで別ファイルのクラスはベースクラスが異なると
/// 参照できない。ここでベースクラスを定義しておく。
/// </remarks>
public interface IMcProcessModelSeq
{
    /// <summary>
    /// ロガー作業開始イベント
    /// </summary>
    /// <remarks>
    /// アプリケーションの処理負荷を考慮し、ロガー作業開始前に作用したいモデルが存在する場合はここへ記載   
    /// </remarks>
    void Start();

    /// <summary>
    /// ロガー作業終了イベント
    /// </summary>
    /// <param name="cutEndIsType">切削終了時の"分解・解析機能"モード：true→種類・機番モード/false→プログラム・工具モード</param>
    /// <param name="lastCutResult">切削終了時の切削結果データ</param>
    /// <param name="jobInfo">数値制御装置プログラム実行結果</param>
    /// <param name="processPauseData">停止データ（PLC系切削工程停止データ(テーブル停止)）</param>
    void Stop(bool cutEndIsType, ICutResult lastCutResult, DiffJobInfo jobInfo, List<ProcessPause> processPauseData);

    /// <summary>
    /// ロガー作業中に何か処理したいとき使用する
    /// </summary>
    /// <remarks>
    /// 通常発生する発電LEDの点滅処理はロガー基底側で実行済み
    /// </remarks>
    void Action();
}
}
