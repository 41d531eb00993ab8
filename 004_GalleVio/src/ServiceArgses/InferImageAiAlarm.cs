/*
 * Plain data holder pairing raw image bytes with a string id.
 */
namespace GalleVio.ServiceArgses
{
    public class InferImageAiAlarm
    {
        /// <summary>
        /// Both properties start empty rather than null.
        /// </summary>
        public byte[] ImageBytes { get; set; } = new byte[0];
        public string ConfigId { get; set; } = "";

    }
}
