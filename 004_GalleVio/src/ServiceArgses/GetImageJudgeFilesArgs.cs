using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetImageJudgeFilesArgs
    {
        public string McId { get; set; }
        public string PhotoId { get; set; }
        public string ImageJudgeId { get; set; }
    }
}
