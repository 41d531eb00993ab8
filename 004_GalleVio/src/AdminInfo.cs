/*
 * Holds an operation user, an IP address check switch, and lists of IP and mail addresses.
 */
using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class AdminInfo
    {
        public string OperationUser { get; set; }
        public bool IpAddressCheckEnabled { get; set; }
        /// <summary>
        /// Both lists start empty, not null.
        /// </summary>
        public List<string> IpAddresses { get; set; } = new List<string>();
        public List<string> MailAddresses { get; set; } = new List<string>();
    }
}
