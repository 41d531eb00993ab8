using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class GetToolSpecListArgs
    {
        public string ArticleNumber { get; set; }
    }
}
