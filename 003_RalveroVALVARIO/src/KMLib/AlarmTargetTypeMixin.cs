/*
 * Gives every AlarmTargetType member as a list, through the shared EnumMixIn helper.
 */
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib {
  public static class AlarmTargetTypeMixin {
    public static List<AlarmTargetType> GetAll() => EnumMixIn.GetAll<AlarmTargetType>();
  }
}
