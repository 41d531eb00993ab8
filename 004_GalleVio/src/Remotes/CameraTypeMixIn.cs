/*
 * Gives the localized display name of a CameraType from the RemoteCameraConfig resource strings.
 */
using Ralvero.Common.Data;
using GalleVio.Remotes;

namespace GalleVio.Remotes
{
    public static class CameraTypeMixIn
    {
        public static string Name (this CameraType type)
        {
            return Info[type].GetName();
        }

        static readonly EnumInfo<CameraType> Info = new EnumInfo<CameraType>(PipeApp.ResStr, "RemoteCameraConfig");
    }
}
