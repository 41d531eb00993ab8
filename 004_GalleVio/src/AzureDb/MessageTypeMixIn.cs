/*
 * Gives MessageType extension methods that return a value's display name, optionally in a given
 * language, looked up through one static EnumInfo built over the app's resource strings.
 */
using Ralvero.Common.Data;

namespace GalleVio.AzureDb
{
    public static class MessageTypeMixIn
    {
        static readonly EnumInfo<MessageType> Info = new EnumInfo<MessageType>(PipeApp.ResStr, nameof(MessageType));

        public static string Name(this MessageType type) => Info[type].GetName();

        public static string Name(this MessageType type, string language) => Info[type].GetName(language);
    }
}
