/*
 * Holds one settable string property, McType, which starts empty.
 */
namespace Ralvero.VALVARIO.NcLib {
  public class CheckTorqueCharaArgs {
    public string McType { get; set; } = "";
  }
}
