/*
 * Lists the RemoteCameraTiming values and gives their names from the RemoteCameraConfig resource
 * strings, either in the current language or in a chosen one.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using System.Collections.Generic;

namespace GalleVio.Remotes
{
    public static class RemoteCameraTimingMixIn
    {
        /// <summary>
        /// A new EnumInfo is created on every access instead of being cached.
        /// </summary>
        static EnumInfo<RemoteCameraTiming> Info => new EnumInfo<RemoteCameraTiming>(PipeApp.ResStr, "RemoteCameraConfig");

        public static List<RemoteCameraTiming> GetAll()
        {
            return Info.GetAll();
        }

        public static string Name(this RemoteCameraTiming type)
        {
            return Info[type].GetName();
        }

        /// <summary>
        /// Uses the given lang instead of the current language, for example to show a name in a
        /// language other than the current one.
        /// </summary>
        public static string Name(this RemoteCameraTiming type, string lang)
        {
            return Info[type].GetName(lang);
        }
    }
}
