using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class OperationTrendIndexes
    {

    }
}
