/*
 * Factory methods that build, but do not throw, the library's standard exceptions, each typed as
 * plain Exception so callers write throw Exceptions.X(...).
 */
using System;
using System.IO;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// The exceptions the library throws, made in one place.
    /// </summary>
    public static class Exceptions
    {
        public static Exception Timeout() => new TimeoutException();

        /// <summary>
        /// The path appears in the message and also as FileName; FileRead puts it only in the
        /// message.
        /// </summary>
        public static Exception FileNotFound(string path) => new FileNotFoundException("File not found [" + path + "]", path);

        public static Exception FileRead(string path) => new IOException("File read error [" + path + "]");

        public static Exception ArgumentNull() => new ArgumentNullException();

        public static Exception ArgumentInvalid() => new ArgumentException();

        public static Exception ArgumentInvalid(string msg) => new ArgumentException(msg);

        public static Exception Calc(string msg) => new ArithmeticException(msg);

        public static Exception Application(string msg) => new ApplicationException(msg);
    }
}
