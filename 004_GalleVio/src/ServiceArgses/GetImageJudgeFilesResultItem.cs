/*
 * One file by name and bytes; both default to empty, not null.
 */
namespace GalleVio.ServiceArgses
{
    public class GetImageJudgeFilesResultItem
    {
        public string FileName { get; set; } = "";
        public byte[] Bytes { get; set; } = new byte[0];
    }
}
