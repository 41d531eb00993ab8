using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.McImages
{
    /// <summary>
    /// The pictures of the machines a screen shows, by machine id: the picture of the machine's
    /// major type. The owner of the set disposes it (DisposeMcImgs, or SetMcImgs with a new set).
    /// </summary>
    public class McImgSeq
    {
        /// <summary>The machines whose pictures were loaded, so ReloadMcImg can load one again.</summary>
        static Dictionary<string, MachineInfo> LoadedMcs { get; } = new Dictionary<string, MachineInfo>();

        public Dictionary<string, Bitmap> McImgs { get; private set; } = new Dictionary<string, Bitmap>();

        /// <summary>Loads the pictures of mcs into McImgs without disposing the ones there; with useCache a machine already in it is kept.</summary>
        public void GetMcImgsWithNoDisposing(IEnumerable<MachineInfo> mcs, bool useCache)
        {
            foreach (var mc in mcs.Where(x => !(useCache && McImgs.ContainsKey(x.McId))))
            {
                lock (LoadedMcs) LoadedMcs[mc.McId] = mc;
                McImgs[mc.McId] = mc.MajorType.Image();
            }
        }

        /// <summary>Takes over imgs; the set held before is disposed.</summary>
        public void SetMcImgs(Dictionary<string, Bitmap> imgs)
        {
            DisposeMcImgs();
            McImgs = imgs;
        }

        public void DisposeMcImgs()
        {
            foreach (var img in McImgs.Values) img?.Dispose();
            McImgs = new Dictionary<string, Bitmap>();
        }

        public void ReloadMcImg(string mcId)
        {
            MachineInfo mc;
            lock (LoadedMcs) mc = LoadedMcs.ValueOrDefault(mcId);
            if (mc == null) return;
            McImgs.ValueOrDefault(mcId)?.Dispose();
            McImgs[mcId] = mc.MajorType.Image();
        }

        public Bitmap GetDisplayImg(string mcId) => McImgs.ValueOrDefault(mcId);
    }
}
