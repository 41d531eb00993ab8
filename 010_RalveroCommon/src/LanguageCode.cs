namespace Ralvero.Common
{
    /// <summary> Values of ResString.Language. </summary>
    public static class LanguageCode
    {
        public const string JP = "JP";
    }
}
