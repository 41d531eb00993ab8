/*
 * Defines "QualityData" as the data directory name constant.
 */
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib
{
    public class QualityData
    {
        public const string DataDirectory = "QualityData";
    }
}
