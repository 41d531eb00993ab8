using System.Net.Mail;

namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>Mail addresses as the PC authentication takes them.</summary>
    public static class MailAddressHelper
    {
        /// <summary>The part before the last '@' (the whole text when there is none).</summary>
        public static string GetLocalPart(string address)
        {
            var at = (address ?? "").LastIndexOf('@');
            return at < 0 ? address ?? "" : address.Substring(0, at);
        }

        /// <summary>The part after the last '@' ("" when there is none).</summary>
        public static string GetDomain(string address)
        {
            var at = (address ?? "").LastIndexOf('@');
            return at < 0 ? "" : address.Substring(at + 1);
        }

        /// <summary>
        /// The address trimmed and in its plain form; a malformed one throws FormatException. Only a
        /// master id may leave it empty.
        /// </summary>
        public static string Validate(string address, bool isMasterId)
        {
            address = (address ?? "").Trim();
            if (address.Length == 0 && isMasterId) return "";
            return new MailAddress(address).Address;
        }
    }
}
