/*
 * Static helpers shared across the library: a ResString over this assembly's PipeAppResStr
 * resources, a fixed database default time, and ThrowException, which always throws a plain
 * Exception carrying the message.
 */
using System;
using System.Resources;
using Ralvero.Common;

namespace GalleVio
{
    public static class PipeApp
    {
        public static ResString ResStr { get; } = new ResString(new ResourceManager("GalleVio.Resources.PipeAppResStr", typeof(PipeApp).Assembly));

        /// <summary>DB に日時が無いときの値。</summary>
        public static DateTimeOffset DbDefaultDateTimeOffset { get; } = new DateTimeOffset(1900, 1, 1, 0, 0, 0, TimeSpan.Zero);

        public static void ThrowException(string message) => throw new Exception(message);
    }
}
