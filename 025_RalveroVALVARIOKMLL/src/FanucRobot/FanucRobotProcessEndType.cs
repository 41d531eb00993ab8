/*
 * Defines the two ways of detecting the end of robot processing, plus helpers for them. GetAll
 * lists every value through EnumMixIn, and Name maps each value to a resource string looked up by
 * this enum's type name and an index.
 */
using System;
using System.Collections.Generic;

using Ralvero.Common;
using static Ralvero.VALVARIO.KMLL.Program;

namespace Ralvero.VALVARIO.KMLL.FanucRobot
{
  /// <summary>
  /// ロボットの処理終了の取得方法種別を表す。
  /// </summary>
  public enum FanucRobotProcessEndType
  {
    /// <summary>
    /// プログラムに値を記載し、現在のプログラム位置を取得する。
    /// </summary>
    Comment=0,

    /// <summary>
    /// レジスタの値で取得する。
    /// 最大配置箇所数定義が必要。
    /// </summary>
    Register,
  }

  public static class FanucRobotProcessEndTypeMixin
  {
    /// <summary>
    /// すべての列挙値を返す。
    /// </summary>
    public static List<FanucRobotProcessEndType> GetAll()
    {
      return Ralvero.Common.Data.EnumMixIn.GetAll<FanucRobotProcessEndType>();
    }

    /// <summary>
    /// 表示名を取得する。
    /// </summary>
    public static string Name(this FanucRobotProcessEndType type)
    {
      switch (type)
      {
        // The resource indices start at 1 (Comment→1, Register→2), not at the enum's value of 0.
        case FanucRobotProcessEndType.Comment: return ResStr(1);
        case FanucRobotProcessEndType.Register: return ResStr(2);
        default:
          // A value outside the two members, such as (FanucRobotProcessEndType)5, throws.
          throw new ArgumentOutOfRangeException(nameof(type), type, null);
      }
    }



    /// <summary>
    /// The section key is the enum's type name, so renaming the enum changes which resource entries
    /// are read.
    /// </summary>
    private static string ResStr(int no) =>
      Program.ResStr.Get(nameof(FanucRobotProcessEndType), no);
  }
}
