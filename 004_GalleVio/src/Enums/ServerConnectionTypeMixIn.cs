namespace GalleVio.Enums
{
    public static class ServerConnectionTypeMixIn
    {
        public static string Name(this ServerConnectionType type) => type.ToString();
    }
}
