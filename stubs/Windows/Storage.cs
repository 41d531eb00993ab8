// Stand-in for the Windows 10 WinRT API (Windows.winmd, not available here): the in-memory
// stream and writer the OCR task hands the image bytes over with.
using System;
using System.IO;
using Windows.Foundation;

namespace Windows.Storage.Streams
{
    public interface IOutputStream : IDisposable
    {
        IAsyncOperation<bool> FlushAsync();
    }

    public interface IRandomAccessStream : IDisposable
    {
        IOutputStream GetOutputStreamAt(ulong position);
    }

    public class InMemoryRandomAccessStream : IRandomAccessStream
    {
        internal MemoryStream Stream { get; } = new MemoryStream();

        public IOutputStream GetOutputStreamAt(ulong position)
        {
            Stream.Position = (long)position;
            return new OutputStream(Stream);
        }

        public void Dispose() { Stream.Dispose(); }

        private class OutputStream : IOutputStream
        {
            internal MemoryStream Stream { get; }
            public OutputStream(MemoryStream stream) { Stream = stream; }
            public IAsyncOperation<bool> FlushAsync() => new TaskOperation<bool>(() => { Stream.Flush(); return true; });
            public void Dispose() { }
        }

        internal static MemoryStream Of(IOutputStream output) => ((OutputStream)output).Stream;
    }

    public class DataWriter : IDisposable
    {
        private IOutputStream output;
        private readonly MemoryStream buffer = new MemoryStream();

        public DataWriter(IOutputStream outputStream) { output = outputStream; }

        public void WriteBytes(byte[] value) { buffer.Write(value, 0, value.Length); }

        /// <summary>
        /// Writes the buffered bytes to the stream; gives their count.
        /// </summary>
        public IAsyncOperation<uint> StoreAsync()
        {
            var bytes = buffer.ToArray();
            buffer.SetLength(0);
            var target = output;
            return new TaskOperation<uint>(() =>
            {
                // Only an output stream taken from an InMemoryRandomAccessStream works here,
                // unlike Windows, where a DataWriter stores to any IOutputStream.
                InMemoryRandomAccessStream.Of(target).Write(bytes, 0, bytes.Length);
                return (uint)bytes.Length;
            });
        }

        public IOutputStream DetachStream()
        {
            var ret = output;
            output = null;
            return ret;
        }

        public void Dispose()
        {
            output?.Dispose();
            buffer.Dispose();
        }
    }
}
