/*
 * Declares a contract with a single settable pause factor string.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.Plugin
{
    public interface IProcessPause
    {
        string PauseFactor { get; set; }
    }
}
