// Stand-in for the Windows 10 WinRT API (Windows.winmd, not available here): bitmap decoding and
// the OCR engine. No recognizer language is installed here, so no engine can be created.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Windows.Foundation;
using Windows.Globalization;
using Windows.Storage.Streams;

namespace Windows.Graphics.Imaging
{
    public enum BitmapPixelFormat { Unknown = 0, Rgba8 = 30, Bgra8 = 87, Gray8 = 62 }

    public enum BitmapAlphaMode { Premultiplied = 0, Straight = 1, Ignore = 2 }

    public class SoftwareBitmap : IDisposable
    {
        internal SoftwareBitmap(Bitmap bitmap, BitmapPixelFormat format, BitmapAlphaMode alphaMode)
        {
            Bitmap = bitmap;
            BitmapPixelFormat = format;
            BitmapAlphaMode = alphaMode;
        }

        internal Bitmap Bitmap { get; }
        public BitmapPixelFormat BitmapPixelFormat { get; }
        public BitmapAlphaMode BitmapAlphaMode { get; }
        public int PixelWidth => Bitmap.Width;
        public int PixelHeight => Bitmap.Height;
        public void Dispose() { Bitmap.Dispose(); }
    }

    public class BitmapDecoder
    {
        private byte[] Bytes { get; set; }

        public static IAsyncOperation<BitmapDecoder> CreateAsync(IRandomAccessStream stream)
        {
            // Only an InMemoryRandomAccessStream is accepted here, unlike Windows, which decodes
            // from any IRandomAccessStream.
            var bytes = ((InMemoryRandomAccessStream)stream).Stream.ToArray();
            return new TaskOperation<BitmapDecoder>(() => new BitmapDecoder { Bytes = bytes });
        }

        public IAsyncOperation<SoftwareBitmap> GetSoftwareBitmapAsync(BitmapPixelFormat pixelFormat, BitmapAlphaMode alphaMode)
        {
            return new TaskOperation<SoftwareBitmap>(() =>
            {
                using var ms = new MemoryStream(Bytes);
                using var src = new Bitmap(ms);
                // The pixels are not converted here: the requested format and alpha mode are only
                // recorded on the result, unlike Windows, which converts the bitmap to them.
                return new SoftwareBitmap(new Bitmap(src), pixelFormat, alphaMode);
            });
        }
    }
}

namespace Windows.Media.Ocr
{
    using Windows.Graphics.Imaging;

    public class OcrEngine
    {
        private OcrEngine() { }

        /// <summary>
        /// The recognizer languages installed: none here.
        /// </summary>
        public static IReadOnlyList<Language> AvailableRecognizerLanguages { get; } = new List<Language>();

        public static bool IsLanguageSupported(Language language)
        {
            foreach (var i in AvailableRecognizerLanguages)
                if (i.LanguageTag == language.LanguageTag) return true;
            return false;
        }

        /// <summary>
        /// Null when the language is not installed.
        /// </summary>
        public static OcrEngine TryCreateFromLanguage(Language language) => IsLanguageSupported(language) ? new OcrEngine() : null;

        /// <summary>
        /// Always throws in this stub, unlike Windows, which recognizes the text in the bitmap.
        /// </summary>
        public IAsyncOperation<OcrResult> RecognizeAsync(SoftwareBitmap bitmap) => throw new NotSupportedException("no OCR recognizer here");
    }

    public class OcrResult
    {
        public string Text { get; internal set; } = "";
        public IReadOnlyList<OcrLine> Lines { get; internal set; } = new List<OcrLine>();
    }

    public class OcrLine
    {
        public string Text { get; internal set; } = "";
        public IReadOnlyList<OcrWord> Words { get; internal set; } = new List<OcrWord>();
    }

    public class OcrWord
    {
        public string Text { get; internal set; } = "";
        public Rect BoundingRect { get; internal set; }
    }
}
