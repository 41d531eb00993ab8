using Ralvero.Common.Data;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KML;
using Ralvero.VALVARIO.NcLib;
using GalleVio;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace Ralvero.VALVARIO.KMLL
{
/// <summary>
/// ロガーが実装

/// </summary>
/// <remarks>
/// C#にはファイル単位でスコープを決定する仕組みがないため、同じネームスペースで別ファイルのクラスはベースクラスが異なると
/// 参照できない。ここでベースクラスを定義しておく。
/// </remarks>
public interface ILogger
{
    /// <summary>
    /// WebServiceオブジェクトを取得する
    /// </summary>
    WebService Service { get; }

    /// <summary>
    /// NCライブラリの初期化済みインスタンス群を取得する
    /// </summary>
    IList<NcLibBase> NcPlugins { get; }

    /// <summary>
    /// NCライブラリエクステンションのGUIDとの紐づけで初期化済みのNCライブラリのインスタンスを取得する
    /// </summary>
    NcLibBase GetNcPlugin(string guid);

    /// <summary>
    /// すべてのNCライブラリの初期化が完了したか
    /// </summary>
    bool NcPluginInitialized {get;}

    /// <summary>
    /// 指定したIniの内容を結合する
    /// </summary>
    /// <param name="ini"></param>
    void JoinIni(IniBase ini);

    /// <summary>
    /// MainFormのConfig保存前の事前処理
    /// </summary>
    /// <param name="config"></param>
    void PreValidateLoggerConfig(Config config);

    /// <summary>
    /// 有線Nicを取得する
    /// </summary>
    /// <returns></returns>
    NetworkInterface GetWiredNic();

    /// <summary>
    /// PC内に存在するIPv4アドレス情報を取得する
    /// </summary>
    /// <returns></returns>
    List<System.Net.IPAddress> GetLocalIpv4Address();

    /// <summary>
    /// 台番号を取得する
    /// </summary>
    /// <returns></returns>
    int GetLoggerMngNo();

    /// <summary>
    /// ロガー主クラスタイプを取得する
    /// </summary>
    MachineMajorType LoggerMajorType { get; }

    /// <summary>
    /// 指定したメソッドの実行中はフォーム終了を許可しない
    /// </summary>
    /// <param name="act"></param>
    void IgnoreFormClose(Action act);
}
}
