/*
 * Exposes one settable program name for a single-day process record.
 */
using Ralvero.VALVARIO.KMLib.ToolRelated;
using GalleVio;
using Newtonsoft.Json;

namespace Ralvero.VALVARIO.KMLib.Plugin
{
    public interface IOneDayProcessInfo
    {
        string PrgName { get; set; }
    }


}
