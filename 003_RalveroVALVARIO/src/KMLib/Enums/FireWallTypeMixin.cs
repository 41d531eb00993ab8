/*
 * Extension helpers for FireWallType: value lists filtered for the logger side or the viewer side,
 * and two switch maps that turn each value into a short key and a display name. The two filtered
 * lists start from EnumMixIn.GetAll and remove the two HTTPS values of the other side, so RdpSend
 * and RdpReceive appear in both. Both maps throw ArgumentOutOfRangeException for any value they do
 * not list. A new enum member therefore has to be added to both switches, and to one removal list
 * if it is side-specific.
 */
namespace Ralvero.VALVARIO.KMLib.Enums {
    using System;
    using System.Collections.Generic;

    using Ralvero.Common.Data;

    public static class FireWallTypeMixin {
        public static List<FireWallType> GetAll() {
            return EnumMixIn.GetAll<FireWallType>();
        }

        /// <summary>
        /// Only the two viewer HTTPS values are removed, so the RDP values and both logger values
        /// stay in the result.
        /// </summary>
        public static List<FireWallType> GetAllLogger() {

            var result = EnumMixIn.GetAll<FireWallType>();
            result.Remove(FireWallType.HTTPS_TCP_Viewer);
            result.Remove(FireWallType.HTTPS_UDP_Viewer);
            return result;
        }

        /// <summary>
        /// This mirrors GetAllLogger: only the two logger HTTPS values are removed, and the RDP and
        /// viewer values stay.
        /// </summary>
        public static List<FireWallType> GetAllViewer() {
            
            var result = EnumMixIn.GetAll<FireWallType>();
            result.Remove(FireWallType.HTTPS_TCP_Logger);
            result.Remove(FireWallType.HTTPS_UDP_Logger);
            return result;
        }

        /// <summary>
        /// Each value maps to a distinct key with no spaces or commas, unlike FirewallName, whose
        /// text contains both.
        /// </summary>
        public static string FirewallKey(this FireWallType type) {
            switch (type) {
                case FireWallType.RdpSend:
                    return "RdpSend";

                case FireWallType.RdpReceive:
                    return "RdpReceive";

                case FireWallType.HTTPS_TCP_Logger:
                    return "HttpsTcpLogger";

                case FireWallType.HTTPS_UDP_Logger:
                    return "HttpsUdpLogger";

                case FireWallType.HTTPS_TCP_Viewer:
                    return "HttpsTcpViewer";

                case FireWallType.HTTPS_UDP_Viewer:
                    return "HttpsUdpViewer";

                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>
        /// The display names include commas and spaces. Each name pairs with the key that
        /// FirewallKey returns for the same value.
        /// </summary>
        public static string FirewallName(this FireWallType type) {
            switch (type) {
                case FireWallType.RdpSend:
                    return "KOM-MICS RDP,Windows Share,FTP (OUT)";

                case FireWallType.RdpReceive:
                    return "KOM-MICS RDP,Windows Share,FTP (IN)";

                case FireWallType.HTTPS_TCP_Logger:
                    return "KOM-MICS Logger HTTPS,HTTP,FTP (TCP)";

                case FireWallType.HTTPS_UDP_Logger:
                    return "KOM-MICS Logger HTTPS,HTTP,FTP (UDP)";

                case FireWallType.HTTPS_TCP_Viewer:
                    return "KOM-MICS Viewer HTTPS,HTTP,FTP (TCP)";

                case FireWallType.HTTPS_UDP_Viewer:
                    return "KOM-MICS Viewer HTTPS,HTTP,FTP (UDP)";

                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }
    }
}
