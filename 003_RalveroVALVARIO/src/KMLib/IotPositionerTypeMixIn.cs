/*
 * Gives display names and the full value list for IotPositionerType through one EnumInfo, built on
 * first use from App.ResStr under section "IotPositionerType".
 */
using System.Collections.Generic;

using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib {
  /// <summary>
  /// 溶接ポジショナの種類
  /// </summary>
  public static class IotPositionerTypeMixIn {
    private static EnumInfo<IotPositionerType> Info { get; } = new EnumInfo<IotPositionerType>( App.ResStr, "IotPositionerType" );

    public static string Name( this IotPositionerType type ) { return Info[type].GetName(); }

    public static List<IotPositionerType> GetAll() { return Info.GetAll(); }
  }
}
