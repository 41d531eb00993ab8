using System;
using System.Collections.Generic;
using OpenCvSharp;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// What one task produced: images and named objects (item key "" is the task's main one),
    /// with its comments and timing.
    /// </summary>
    public class IATaskResult : IDisposable
    {
        public Dictionary<string, IplImage> Images { get; } = new Dictionary<string, IplImage>();
        public Dictionary<string, object> Objects { get; } = new Dictionary<string, object>();
        public string Comment { get; set; } = "";
        public Dictionary<string, string> Comments { get; } = new Dictionary<string, string>();
        public bool IsPrivate { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public TimeSpan Span { get; set; }
        public DateTime DisposeDate { get; private set; }
        public bool Disposed { get; private set; }

        /// <summary>
        /// Adds the size objects of every image whose keys are not there yet.
        /// </summary>
        public void AddAllImageInfo()
        {
            foreach (var i in Images)
            {
                if (i.Value != null && Objects.ContainsKey(IATaskResultMixIn.ImageInfoKey(i.Key, "Width")) == false)
                    Objects.AddImageInfo(i.Value, i.Key);
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Frees the images; with disposing false only the state is marked.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var i in Images.Values)
                    i?.Dispose();
            }
            Disposed = true;
            DisposeDate = DateTime.Now;
        }
    }

    public static class IATaskResultMixIn
    {
        internal static string ImageInfoKey(string key, string name) => string.IsNullOrEmpty(key) ? name : key + "." + name;

        /// <summary>
        /// Publishes the image's Width and Height, under "key.Width" or, for a blank key, "Width".
        /// </summary>
        public static void AddImageInfo(this Dictionary<string, object> objects, IplImage img, string key = "")
        {
            objects[ImageInfoKey(key, "Width")] = img.Width;
            objects[ImageInfoKey(key, "Height")] = img.Height;
        }
    }
}
