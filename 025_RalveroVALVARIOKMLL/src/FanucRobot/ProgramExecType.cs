/*
 * Maps the controller's zero-based program state number onto three states. FromStateNum accepts
 * only 0, 1 and 2. IsPrgExec counts both Pause and Executing as running, so only ExecEnd gives
 * false.
 */
using System;

using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLL.FanucRobot
{
  /// <summary>
  /// 現在のプログラム行情報の種類値。
  /// ProgramStateNumはゼロ始まりなので、ゼロベースで宣言する。
  /// </summary>
  public enum ProgramExecType
  {
    /// <summary>
    /// プログラム実行が終了、あるいは未実行。
    /// </summary>
    ExecEnd = 0,

    /// <summary>
    /// プログラムの一時停止。
    /// </summary>
    Pause = 1,

    /// <summary>
    /// プログラム実行中。
    /// </summary>
    Executing = 2,
  }

  public static class ProgramExecTypeMixin
  {
    /// <summary>
    /// 整数型の値を変換する。
    /// </summary>
    public static ProgramExecType FromStateNum(short num)
    {
      switch (num)
      {
        case 0: return ProgramExecType.ExecEnd;
        case 1: return ProgramExecType.Pause;
        case 2: return ProgramExecType.Executing;
        default:
          // Any other number, for example 3 or -1, throws instead of mapping to a default state.
          throw new ArgumentOutOfRangeException(nameof(num), num, null);
      }
    }

    /// <summary>
    /// プログラムが実行されているとみなせる状態のときにtrueを返す。
    /// </summary>
    public static bool IsPrgExec(this ProgramExecType type)
    {
      return type.EqualsAny(ProgramExecType.Executing, ProgramExecType.Pause);
    }
  }
}
