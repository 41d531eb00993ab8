using System;
using System.Collections.Generic;

namespace GalleVio.Loggers
{
    public class UsingMacroInfo
    {

    }
}
