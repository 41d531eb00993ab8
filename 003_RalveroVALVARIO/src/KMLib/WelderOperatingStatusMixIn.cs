/*
 * Gives WelderOperatingStatus values a localized name and an air-cut check that combines the
 * status with the speed sign.
 */
using Ralvero.Common.Data;
using GalleVio;
using Ralvero.Common;

namespace Ralvero.VALVARIO.KMLib
{

  /// <summary> 溶接機稼働状態 </summary>
  public static class WelderOperatingStatusMixIn
  {
    public static string Name(this WelderOperatingStatus status)
    {
      return Info[status].GetName();
    }
    /// <summary>
    /// エアカットファーストか判定する
    /// </summary>
    /// <param name="speed">WelderData.Speedの値</param>
    /// <param name="no">溶接機側のトーチ番号</param>
    public static bool IsAirCutF(this WelderOperatingStatus status, int speed, int no)
    {
      // エアカットは溶接機の状態と速度符号から判定する
      // 速度符号はWelderDataを参照した方が都度求めなくて良い
      // 速度符号プラスはエアカットバック、マイナスはファースト
      return status == WelderOperatingStatus.Move && speed == -no;
    }

    /// <summary>
    /// Names are looked up in App.ResStr under the enum's type name.
    /// </summary>
    private static EnumInfo<WelderOperatingStatus> Info { get; } =
      new EnumInfo<WelderOperatingStatus>(App.ResStr, nameof(WelderOperatingStatus));
  }
}
