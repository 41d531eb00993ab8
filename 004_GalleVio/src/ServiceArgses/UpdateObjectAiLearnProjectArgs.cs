/*
 * Carries one object AI learning project setting and the OnlyLastAnnotatedImageId flag for its
 * update.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class UpdateObjectAiLearnProjectArgs
    {
        public SqlServerModel.ObjectAiLearnProjectConfig Config { get; set; }
        public bool OnlyLastAnnotatedImageId { get; set; }
    }
}
