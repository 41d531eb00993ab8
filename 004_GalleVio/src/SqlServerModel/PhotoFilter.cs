/*
 * Checks a photo against three optional criteria, all of which must hold.
 */
using GalleVio.AzureDb;

namespace GalleVio.SqlServerModel
{
    /// <summary>画像判定設定を当てる写真の条件。空の項目はどの写真にも合う。</summary>
    public class PhotoFilter
    {
        public string WorkPartsNo { get; set; } = "";
        public string ProcessName { get; set; } = "";
        public string MainPrgNo { get; set; } = "";

        public bool IsMatch(Photo photo) => Match(WorkPartsNo, photo.WorkPartsNo) && Match(ProcessName, photo.ProcessName) && Match(MainPrgNo, photo.MainPrgNo);

        /// <summary>
        /// The comparison is exact and case-sensitive: a filter of "A1" matches only "A1", not
        /// "a1".
        /// </summary>
        static bool Match(string filter, string value) => string.IsNullOrEmpty(filter) || filter == value;
    }
}
