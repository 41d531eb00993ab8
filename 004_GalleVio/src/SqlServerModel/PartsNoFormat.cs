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
        [Column] public bool IsAdminFormat { get; set; }
        /// <summary>The data attribute the format belongs to.</summary>
        [Column] public int DataAttributeNo { get; set; }

        /// <summary>The format belongs to one of attNos (every format when none are given).</summary>
        public bool MatchDataAttribute(List<int> attNos) => attNos == null || attNos.Contains(DataAttributeNo);

        /// <summary>The whole text is of this format.</summary>
        public bool IsMatch(string input) => Regex.IsMatch(input ?? "", "^(?:" + NoFormat + ")$");

        /// <summary>NoFormat as a regular expression searched in the text: whether it occurs, and the part found.</summary>
        public (bool isMatch, string str) IsMatchForCandidate(string input)
        {
            var m = Regex.Match(input ?? "", NoFormat);
            return (m.Success && m.Length > 0, m.Value);
        }
    }
}
