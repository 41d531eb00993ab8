/*
 * Implements IFanucRobotConfig with fixed empty defaults: debug off, empty address, port 0,
 * Earlier7DA4, the Comment end type and empty register lists. The part-number config and the lists
 * are built anew on each call. Because FtpTempDir is "", FtpSeq skips creating a save directory.
 */
using System.Collections.Generic;

using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLL.FanucRobot
{
  public class FanucRobotConfigNull : IFanucRobotConfig
  {
    /// <summary>
    /// 動作確認用の出力か。
    /// </summary>
    public bool IsDebug => false;

    #region 通信

    /// <summary>
    /// Socket通信の制御
    /// </summary>
    public string IpAddress => "";
    public int Port => 0;
    public RobotVersionType RobotVersion => RobotVersionType.Earlier7DA4;
    #endregion


    #region FTP通信

    /// <summary>
    /// Ftp通信の機能動作確認時にtrue。
    /// </summary>
    public bool FtpDebug => false;

    /// <summary>
    /// FTPで取得したプログラム文言の格納先。
    /// </summary>
    public string FtpTempDir => "";
    #endregion



    public FanucRobotProcessEndType ProcessEndType => FanucRobotProcessEndType.Comment;


    /// <summary>
    /// 品番のレジスタ設定。
    /// </summary>
    public RobotPartsNoConfig RobotPartsNoConfig => new RobotPartsNoConfig();


    /// <summary>
    /// A new empty list is returned each time, so callers that modify it do not affect later calls.
    /// </summary>
    public List<int> GetRegisterEndNumRegNos() =>
      new List<int>();

    /// <summary>
    /// 処理終了の文字列レジスタ番号一覧を取得する。
    /// </summary>
    /// <returns></returns>
    public List<int> GetRegisterEndStrRegNos() =>
      new List<int>();
  }
}
