using System;
using Ralvero.Common.Data;

namespace GalleVio.Enums
{
    public static class ServerConnectionTypeMixIn
    {
        static readonly EnumInfo<ServerConnectionType> Info = new EnumInfo<ServerConnectionType>(PipeApp.ResStr, nameof(ServerConnectionType));

        /// <summary>The display name; "" for a value the type does not name.</summary>
        public static string Name(this ServerConnectionType type) => Enum.IsDefined(typeof(ServerConnectionType), type) ? Info[type].GetName() : "";
    }
}
