// Replacement for OpenCvSharp 2.x OpenCvSharp.CPlusPlus (no registry serves it): Mat and VideoCapture
// as the tree calls them, handed on to OpenCvSharp4.
using System;

namespace OpenCvSharp.CPlusPlus
{
    public class Mat : IDisposable
    {
        internal readonly global::OpenCvSharp.Mat M;
        static Mat() { Native.Prepare(); }
        public Mat() { M = new global::OpenCvSharp.Mat(); }
        public bool Empty() => M.Empty();
        /// <summary>
        /// adjustAlignment is ignored here, while 2.x pads rows to four bytes when it is true.
        /// </summary>
        public IplImage ToIplImage(bool adjustAlignment = true) => new IplImage(M.Clone());
        public void Dispose() { M.Dispose(); }
    }

    public class VideoCapture : IDisposable
    {
        readonly global::OpenCvSharp.VideoCapture C;
        static VideoCapture() { Native.Prepare(); }
        public VideoCapture(string fileName) { C = new global::OpenCvSharp.VideoCapture(fileName); }
        public bool IsOpened() => C.IsOpened();
        public bool Read(Mat image) => C.Read(image.M);
        public int FrameCount => C.FrameCount;
        public double Fps => C.Fps;
        public int PosFrames { get => C.PosFrames; set => C.PosFrames = value; }
        public int PosMsec { get => C.PosMsec; set => C.PosMsec = value; }
        public void Dispose() { C.Dispose(); }
    }
}
