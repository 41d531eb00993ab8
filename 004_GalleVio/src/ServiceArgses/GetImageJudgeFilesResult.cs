/*
 * Holds the files of an image-judge file request in a list that starts empty.
 */
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetImageJudgeFilesResult
    {
        public List<GetImageJudgeFilesResultItem> Items { get; set; } = new List<GetImageJudgeFilesResultItem>();
    }
}
