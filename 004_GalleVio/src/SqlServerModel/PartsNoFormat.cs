using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Text.RegularExpressions;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class PartsNoFormat
    {
        [Column] public string NoFormat { get; set; }
        [Column] public bool IsAllData { get; set; }

        /// <summary>NoFormat as a regular expression searched in the text: whether it occurs, and the part found.</summary>
        public (bool isMatch, string str) IsMatchForCandidate(string input)
        {
            var m = Regex.Match(input ?? "", NoFormat);
            return (m.Success && m.Length > 0, m.Value);
        }
    }
}
