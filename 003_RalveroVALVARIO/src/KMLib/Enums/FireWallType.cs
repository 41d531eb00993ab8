/*
 * Firewall entries: Rdp send and receive, and HTTPS TCP or UDP for logger and viewer.
 */
namespace Ralvero.VALVARIO.KMLib.Enums {
  public enum FireWallType {
    RdpSend,
    RdpReceive,
    HTTPS_TCP_Logger,
    HTTPS_UDP_Logger,
    HTTPS_TCP_Viewer,
    HTTPS_UDP_Viewer,
  }
}
