/*
 * Asks for the tool spec list of one article number.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetToolSpecListArgs
    {
        public string ArticleNumber { get; set; }
    }
}
