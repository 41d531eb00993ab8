/*
 * Drives the edit session for one image AI alarm config. It creates the config, saves it through
 * the viewer service, lists the five editor pages, and caches the images those pages show.
 * FirstImage holds the first photo of Config.PhotoIds and is tagged with FirstImageKey.
 * SmallImages holds cropped and shrunk thumbnails by photo id, and they are valid only for the
 * area key in SmallImagesKey. Save stores the config before it asks the service to start learning
 * on it.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using System;
using System.Collections.Generic;
using System.Linq;
using OpenCvSharp;
using System.Windows.Forms;
using System.Drawing;
using Ralvero.Common.IA;
using Size = System.Drawing.Size;

namespace Ralvero.VALVARIO.RemoteCameraPlugin.AiAlarms
{
    internal class AiAlarmEditSeq : ConfigEditSeqBase
    {
        public Bitmap FirstImage { get; private set; }

        public ImageAiAlarmConfig Config
        {
            get
            {
                return base.Config as ImageAiAlarmConfig;
            }
            set
            {
                base.Config = value;
            }
        }

        protected override GalleVio.SqlServerModel.IImageJudgeConfig CreateConfig()
        {
            return new ImageAiAlarmConfig();
        }

        public override Tool Tool
        {
            get
            {
                return null;
            }
        }

        protected override void UpdateConfigs(GalleVio.SqlServerModel.IImageJudgeConfig config)
        {
            Program.Viewer.Service.UpdateImageAiAlarmConfigs(new UpdateImageAiAlarmConfigArgs()
            {
                Configs = new List<ImageAiAlarmConfig>()
                {
                    config as ImageAiAlarmConfig,
                },
            });
        }

        /// <summary>
        /// Disposes the first image and every thumbnail and blanks both keys, so the next refresh
        /// reloads images instead of matching old keys.
        /// </summary>
        protected override void Clear()
        {
            base.Clear();
            FirstImage.DisposeAfter(() => FirstImage = null);
            FirstImageKey = "";
            SmallImages.Values.ToList().ClearAndDispose();
            SmallImagesKey = "";
        }

        public override void SelectTool(IWin32Window owner)
        {
        }

        public Bitmap RefreshImage()
        {
            // The base RefreshImage compares the photo with FirstImageKey. Only when it reports
            // changed is the old bitmap passed to DisposeAfter and replaced with the new image and
            // key. If PhotoIds is empty, null is passed as the id.
            var ret = RefreshImage(Config.PhotoIds.FirstOrDefault(), FirstImage, FirstImageKey);
            if (ret.changed)
            {
                FirstImage.DisposeAfter(() => FirstImage = ret.image);
                FirstImageKey = ret.imageKey;
            }
            return ret.image;
        }

        private string FirstImageKey { get; set; } = "";

        public Bitmap GetImage(string photoId)
        {
            return RefreshImage(photoId, null).image;
        }

        public override List<(Type pageType, string headerText)> GetPages()
        {
            return new List<(Type pageType, string headerText)>()
            {
                (typeof(TargetPage), ResStr(1)),
                (typeof(HistoryPage), ResStr(2)),
                (typeof(AreaRectPage), ResStr(3)),
                (typeof(GroupingPage), ResStr(4)),
                (typeof(ParamPage), ResStr(5)),
            };
        }

        protected override void Save()
        {
            // The base save runs first, so learning starts on the stored config; if that save
            // throws, learning is not started.
            base.Save();
            Program.Viewer.Service.StartImageAiLearning(Config.Id);
        }

        public void RefreshSmallImages()
        {
            // A changed area key drops the whole cache, so every thumbnail is cut again for the
            // new area.
            var imgKey = Config.GetAreaKey();
            if (imgKey != SmallImagesKey)
            {
                SmallImages.Clear();
                SmallImagesKey = imgKey;
            }

            Skin.Progress(ResStr(6), () =>
            {
                // Only photos without a thumbnail are fetched, in parallel, under a progress
                // display.
                Config.PhotoIds.Where(id => !SmallImages.ContainsKey(id)).ToList().AsLimitedParallel().ForAll(id =>
                {
                    var args = new GetPhotoFileArgs()
                    {
                        McId = Config.McId,
                        PhotoId = id,
                        IsDriveRecorder = false,
                        IsPreview = false,
                    };
                    var ret = Program.Viewer.Service.GetPhotoFile(args);
                    // A missing photo becomes a 10x10 blank bitmap, so its id still gets an entry.
                    var img = ret.Exist ? ret.Bytes.ToBitmap() : new Bitmap(10, 10);
                    // Each step builds a new bitmap and passes the previous one to DisposeAfter:
                    // crop to AreaRect, apply the polygon mask if one is set, then shrink to
                    // 250x200.
                    img = img.DisposeAfter(x => x.Resize(Config.AreaRect));
                    if (Config.IsPolygon())
                    {
                        img = img.DisposeAfter(x => FillOutsidePolygon(x));
                    }
                    img = img.DisposeAfter(x => x.ToSmallSize(new Size(250, 200)));
                    // Parallel workers write the shared dictionary, so the inserts are serialized.
                    lock (SmallImages)
                    {
                        SmallImages[id] = img;
                    }
                });
            });
        }

        public Dictionary<string, Bitmap> SmallImages { get; private set; } = new Dictionary<string, Bitmap>();

        private string SmallImagesKey { get; set; } = "";

        private Bitmap FillOutsidePolygon(Bitmap img)
        {
            // Builds a one-channel black image the size of the crop and draws the cropped polygon
            // on it in white as a mask. The mask is applied with Zero as the mode for the unmasked
            // part, so pixels outside the polygon come out black.
            using (var original = img.ToIplImage())
            using (var back = IACreateTask.Action(img.Size, BitDepth.U8, 1, System.Drawing.Color.Black))
            using (var mask = IAPolyLineDrawTask.Action(back, Config.GetCroppedPolygonPts(), true, System.Drawing.Color.White, -1))
            using (var res = IAMaskTask.Action(original, mask, MaskProcessingMode.Normal, MaskProcessingMode.Zero))
            {
                return res.ToBitmap();
            }
        }

        public void ResetSizeAttenuation()
        {
            if (Config.PhotoIds.IsNullOrEmpty())
            {
                return;
            }

            using (var img = GetImage(Config.PhotoIds.First()))
            {
                if (img == null)
                {
                    return;
                }

                // The longer side picks SizeAttenuation: up to 800 gives 1, up to 1600 gives 2, up
                // to 3200 gives 4, and anything larger gives 8. For example, 1920x1080 gives 1920,
                // which lands in the third case, so 4.
                var org = (img.Width, img.Height).Max();
                Config.SizeAttenuation =
                    org.Switch().Case(x => x <= 800, 1).
                    Case(x => x <= 1600, 2).
                    Case(x => x <= 3200, 4).
                    Default(8);
                Program.AddLog(this.Method(), new { after = Config.SizeAttenuation, original = org }.GetDump(), false);
            }
        }
        public void ConfirmOkPhotoCountOver()
        {
            // Below 100 OK photos nothing is asked. Otherwise the second button is the default,
            // and No calls Program.ThrowCancel.
            if (Config.OkPhotoIds.Count < 100)
            {
                return;
            }
            if (MsgBox.Show(ResStr(7), Program.Name, MsgBoxButtons.YesNo | MsgBoxButtons.Default2, MessageBoxIcon.Exclamation) == MsgBoxButtons.No)
            {
                Program.ThrowCancel();
            }
        }

        private static string ResStr(int no)
        {
            return ViewerPlugin.ResStr.Get("AiAlarmEditSeq", no);
        }
    }
}
