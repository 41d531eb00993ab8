using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class UsageInfo
    {
        public DateTime Date { get; set; }
        public string Account { get; set; }
        public string Name { get; set; }
        public string PcName { get; set; }
        public string IpAddress { get; set; }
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

        /// <summary>Takes the user's and the PC's descriptions of src (not the counts).</summary>
        public void CopyFromInfo(UsageInfo src)
        {
            Date = src.Date;
            Account = src.Account;
            Name = src.Name;
            PcName = src.PcName;
            Company = src.Company;
            Location = src.Location;
            Department = src.Department;
            Group = src.Group;
            Division = src.Division;
            Mail = src.Mail;
            IpAddress = src.IpAddress;
            Country = src.Country;
        }

        /// <summary>One row of the usage sheet, in the order of its header (the date only on the daily sheet).</summary>
        public List<string> ToExcelData(bool isDaily)
        {
            var ret = new List<string>();
            if (isDaily) ret.Add(Date.ToString("yyyy/MM/dd"));
            ret.AddRange(new[] { Account, Name, PcName, Company, Location, Department, Group, Division, Mail,
                LoginCount.ToString(), LoginTime.ToString(), DataGetCount.ToString(), IpAddress, Country });
            return ret;
        }
    }
}
