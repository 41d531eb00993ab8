using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetImageJudgeFilesResult
    {
        public List<ImageJudgeFile> Items { get; set; } = new List<ImageJudgeFile>();
    }
}
