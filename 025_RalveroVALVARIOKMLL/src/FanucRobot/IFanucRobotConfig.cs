using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLL.FanucRobot
{

/// <summary>
/// Read-only robot connection settings. When ProcessEndType is Register, the end handshake reads
/// its register numbers from the numeric or string list, depending on the register type used.
/// </summary>
public interface IFanucRobotConfig
{
    /// <summary>
    /// デバッグか
    /// </summary>
    bool IsDebug { get; }

    /// <summary>
    /// ファナック製ロボットのIPアドレス
    /// </summary>
    string IpAddress { get; }

    /// <summary>
    /// ファナック製ロボットのPort
    /// </summary>
    int Port { get; }

    /// <summary>
    /// ロボットのバージョン
    /// </summary>
    RobotVersionType RobotVersion { get; }

    /// <summary>
    /// FTPデバッグ状態ならtrue
    /// </summary>
    bool FtpDebug { get; }

    /// <summary>
    /// ロボットと通信する為のパーツ群を取得する
    /// </summary>
    RobotPartsNoConfig RobotPartsNoConfig { get; }

    /// <summary>
    /// 現在実行中のプログラム名を格納するパス
    /// </summary>
    string FtpTempDir { get; }

    /// <summary>
    /// 当アプリのプログラムの終了方法種別
    /// </summary>
    FanucRobotProcessEndType ProcessEndType { get; }

    /// <summary>
    /// PRG終了ハンドシェイクが「数値」型を使用する際に使用するレジスタ番号を取得する.
    /// </summary>
    /// <returns></returns>
    List<int> GetRegisterEndNumRegNos();

    /// <summary>
    /// PRG終了ハンドシェイクが「文字列」型を使用する際に使用するレジスタ番号を取得する.
    /// </summary>
    /// <returns></returns>
    List<int> GetRegisterEndStrRegNos();
}
}
