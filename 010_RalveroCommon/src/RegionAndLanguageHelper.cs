using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace Ralvero.Common
{
    /// <summary>The Windows "Region and Language" settings.</summary>
    public static class RegionAndLanguageHelper
    {
        const int GEOCLASS_NATION = 16;
        const int GEO_ISO2 = 4;

        [DllImport("kernel32.dll")]
        static extern int GetUserGeoID(int geoClass);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        static extern int GetGeoInfo(int location, int geoType, StringBuilder geoData, int cchData, int langId);

        /// <summary>
        /// The machine's location (the user's home location of Windows); where Windows gives none,
        /// the region of the current culture.
        /// </summary>
        public static RegionInfo GetMachineCurrentLocation()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                var data = new StringBuilder(8);
                if (GetGeoInfo(GetUserGeoID(GEOCLASS_NATION), GEO_ISO2, data, data.Capacity, 0) > 0)
                {
                    return new RegionInfo(data.ToString());
                }
            }
            return RegionInfo.CurrentRegion;
        }
    }
}
