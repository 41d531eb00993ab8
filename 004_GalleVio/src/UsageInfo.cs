using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class UsageInfo
    {
        public DateTime Date { get; set; }
        public string Account { get; set; }
        public string Name { get; set; }
        public string Company { get; set; }
        public string Location { get; set; }
        public string Department { get; set; }
        public string Group { get; set; }
        public string Division { get; set; }
        public string Mail { get; set; }
        public string Country { get; set; }
        public int LoginCount { get; set; }
        public double LoginTime { get; set; }
        public int DataGetCount { get; set; }
        public string PcName { get; set; }
        public string IpAddress { get; set; }

        /// <summary>Copies the descriptive fields (who, where, which PC) from info; the date and counters stay.</summary>
        public void CopyFromInfo(UsageInfo info)
        {
            Account = info.Account;
            Name = info.Name;
            PcName = info.PcName;
            Company = info.Company;
            Location = info.Location;
            Department = info.Department;
            Group = info.Group;
            Division = info.Division;
            Mail = info.Mail;
            IpAddress = info.IpAddress;
            Country = info.Country;
        }

        /// <summary>One sheet row, in the column order of the usage sheets' header (the date only on the daily sheet).</summary>
        public List<object> ToExcelData(bool isDaily)
        {
            var ret = new List<object>();
            if (isDaily) { ret.Add(Date.ToString("yyyy/MM/dd")); }
            ret.AddRange(new object[] { Account, Name, PcName, Company, Location, Department, Group, Division, Mail, LoginCount, LoginTime, DataGetCount, IpAddress, Country });
            return ret;
        }
    }
}
