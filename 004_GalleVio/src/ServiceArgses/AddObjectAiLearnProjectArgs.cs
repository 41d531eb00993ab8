/*
 * Wraps the project config sent to add an object AI learn project.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class AddObjectAiLearnProjectArgs
    {
        public SqlServerModel.ObjectAiLearnProjectConfig Config { get; set; }
    }
}
