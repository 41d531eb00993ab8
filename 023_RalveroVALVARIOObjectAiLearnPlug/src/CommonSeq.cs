/*
 * Manages one object-AI learning project session: the project config, its image configs and a
 * thumbnail cache, shared by the LearningForm that the constructor creates with this instance.
 * Pages call in here to save the project, upload images, reload state, delete images, save
 * annotations and start learning, and each server call runs inside a Skin progress dialog.
 * UploadFiles saves and reloads an unsaved project before sending images, so the uploader gets the
 * server's copy of Project. RefreshImages fills the thumbnail cache that GetThumb reads, and
 * DeleteImages prunes that cache along with Images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.Valvario.KMC.Plugin;
using Ralvero.VALVARIO.ObjectAiLearnPlugin.Pages;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using OpenCvSharp;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin
{
    internal class CommonSeq : INameAndValuesGetMethod
    {
        #region SeqNames

        private LearningForm Form { get; }

        /// <summary>
        /// True while the project's own counters disagree, meaning at least one image is counted as
        /// not yet annotated.
        /// </summary>
        public bool UncompletedAnnotation => Project.ImageCount != Project.AnnotatedCount;

        #endregion SeqNames

        public Config Config => ViewerPlugin.Config;

        public IWebService Service => Program.Viewer.Service;

        /// <summary>
        /// The base version returns a new empty list on every access; it is virtual so a derived
        /// sequence can supply its own page types.
        /// </summary>
        public virtual List<Type> UsingPages => new List<Type>();

        public string GetPageName(Type pageType)
        {
            // Maps each known page type to resource strings 1 to 6; a type not listed here reaches
            // the Exception() end of the chain instead of yielding a name.
            return pageType.Switch()
              .Case<string>(typeof(NewProjectPage), () => ResStr(  1))
              .Case(typeof(ManageProjectPage), () => ResStr(  2))
              .Case(typeof(UploadPage), () => ResStr(  3))
              .Case(typeof(AnnotationConfigPage), () => ResStr(  4))
              .Case(typeof(AnnotationPage), () => ResStr(  5))
              .Case(typeof(LearnPage), () => ResStr(  6))
              .Exception();
        }

        /// <summary>
        /// RefreshProject replaces this whole object, so a reference held from an earlier read will
        /// not see later reloads.
        /// </summary>
        public ObjectAiLearnProjectConfig Project { get; set; } = new ObjectAiLearnProjectConfig();

        public List<ObjectAiLearnImageConfig> Images { get; private set; } = new List<ObjectAiLearnImageConfig>();

        public CommonSeq()
        {
            // The form gets this instance so its pages can call back into the shared project
            // state; one form exists per sequence.
            Form = new LearningForm(this);
        }

        public void Show()
        {
            Program.Viewer.AddChildForm(Form);
            Form.Draw();
        }

        /// <summary>
        /// An unsaved project is added and a saved one is updated; onlyLastImageId only reaches the
        /// update request, so it has no effect on a first save.
        /// </summary>
        public void SaveProject(bool onlyLastImageId = false)
        {
            Skin.Progress(ResStr(  7), () =>
            {
                if (Project.IsSaved)
                {
                    Service.UpdateObjectAiLearnProject(new UpdateObjectAiLearnProjectArgs
                    {
                        Config = Project,
                        OnlyLastAnnotatedImageId = onlyLastImageId
                    });
                }
                else
                {
                    Service.AddObjectAiLearnProject(new AddObjectAiLearnProjectArgs
                    {
                        Config = Project
                    });
                }
            });
        }
        public void UploadFiles(UploadConfig config)
        {
            Program.AddLog(this.Method(),
                new { config.FolderPath, config.IsMovie, config.PickupNum }.GetDump());

            var files = config.GetTargetFiles();
            // An empty selection stops here, before the confirmation box and before anything is
            // saved or sent.
            if (!files.Any())
            {
                Program.ThrowException(ResStr(  8));
            }

            // Movies yield PickupNum frames each, so 3 movies with PickupNum 5 give 15 images,
            // while 3 JPEG files give 3.
            var imageCount = config.IsMovie ? files.Count * config.PickupNum : files.Count;
            // Choosing Cancel ends the upload at this point, with the project still unsaved if it
            // was new.
            MsgBox.Show(ResStr(  9).FormatStr(imageCount), Program.Name, MsgBoxButtons.OKCancel, MessageBoxIcon.Question)
                .IfNotOkThenCancel();

            // Saving first makes the server create the project; RefreshProject then reloads it so
            // the uploader is built with the server's copy of Project.
            if (!Project.IsSaved)
            {
                SaveProject();
            }
            RefreshProject();

            var chunkUploder = new ChunkUploder(Project, 10);

            Skin.CancelableProgress("", args =>
            {
                args.BarStyle = ProgressFormBarStyle.Percentage;
                foreach (var (file, index) in files.AndIndex())
                {
                    args.Message = ResStr(  10).FormatStr(file.Name);

                    // An error while processing one file is rethrown under a message that names
                    // that file, which ends the whole upload.
                    Skin.ChangeException(ResStr(  11).FormatStr(file.Name), () =>
                    {
                        if (config.IsMovie)
                        {
                            // Called once per picked frame; returning false stops extracting
                            // further frames from this movie once the user cancels.
                            ImageUtils.Mp4ToJpegs(file, config.PickupNum, pick =>
                            {
                                /*
                                 * プログレスバーの表示は、
                                 * 全体で「画像ファイルの数×参照する数」の画像をアップロードする
                                 * 1枚ごとにプログレスバーを進める
                                 */
                                args.Value = (config.PickupNum * index + pick.idx).ToDbl() * 100 / imageCount;

                                var thumb = ImageUtils.GetThumbFromJpegBytesKeepAspect(pick.jpeg);
                                var uploadItem = new AddObjectAiLearnImagesArgsItem
                                {
                                    LocalFilePath = file.FullName,
                                    ImageSize = pick.size,
                                    FileBytes = pick.jpeg,
                                    ThumbBytes = thumb
                                };
                                Program.AddLog(this.Method(), "mp4 pickup => " +
                                    new
                                    {
                                        JpegLength = pick.jpeg.Length,
                                        ThumbLength = thumb.Length,
                                        pick.size,
                                        FilePath = file.FullName,
                                        pick.Item2,
                                        pick.pos
                                    }.GetDump());

                                chunkUploder.QueueOrUpload(uploadItem);

                                return !args.CancellationPending;
                            });
                        }
                        else
                        {
                            // Set before reading the file, so with 4 files the third file (index
                            // 2) shows 50 percent while it is processed.
                            args.Value = index.ToDbl() * 100 / files.Count;
                            var jpeg = file.ReadAllBytes();
                            var size = ImageUtils.GetImageSizeFromJpegBytes(jpeg);
                            var thumb = ImageUtils.GetThumbFromJpegBytesKeepAspect(jpeg);
                            var uploadItem = new AddObjectAiLearnImagesArgsItem
                            {
                                LocalFilePath = file.FullName,
                                ImageSize = size,
                                FileBytes = jpeg,
                                ThumbBytes = thumb
                            };
                            Program.AddLog(this.Method(), "jpg => " +
                                new
                                {
                                    JpegLength = jpeg.Length,
                                    ThumbLength = thumb.Length,
                                    size,
                                    FilePath = file.FullName
                                }.GetDump());

                            chunkUploder.QueueOrUpload(uploadItem);
                        }
                    });

                    // Checked after each file; throwing here leaves the loop and skips EndUpload
                    // below.
                    if (args.CancellationPending)
                    {
                        Program.ThrowException(ResStr(  12));
                    }
                }
                // Runs once, after every file has been passed to QueueOrUpload.
                chunkUploder.EndUpload();
            });

            Toast.Show(ResStr(  13));
        }

        public void RefreshProject()
        {
            var projects = Skin.Progress(ResStr(  14),
                () => Service.GetObjectAiLearnProjcets(new GetObjectAiLearnProjectsArgs
                {
                    ProjectIds = new List<string> { Project.ProjectId }
                }));
            // If the service returns no matching project, the current Project is kept as the
            // default; the ?? only covers a null result.
            Project = projects.FirstOrDefault(Project) ?? new ObjectAiLearnProjectConfig();
        }

        /// <summary>
        /// Does nothing for an unsaved project, which has no server-side images, so Images keeps
        /// its current content.
        /// </summary>
        public void RefreshImages(bool doValidateWrite = false)
        {
            if (!Project.IsSaved)
            {
                return;
            }

            var images = Skin.Progress(ResStr(  15),
                () => Service.GetObjectAiLearnImageConfigs(new GetObjectAiLearnImageConfigsArgs
                {
                    ProjectId = Project.ProjectId
                }));
            // Every image is validated against LearnCond here. Without doValidateWrite the
            // predicate returns false, so no write-backs are collected. With it, a copy taken
            // before validation is compared byte by byte with the validated config, and only
            // images that validation changed are written back. ToList forces this to run at once.
            var writes = images.Where(image =>
            {
                if (!doValidateWrite)
                {
                    image.ValidateAll(Project.LearnCond);
                    return false;
                }

                var old = new ObjectAiLearnImageConfig();
                old.CopyFrom(image);
                image.ValidateAll(Project.LearnCond);
                return !old.ToConfigBytes().SequenceEqual(image.ToConfigBytes());
            })
            .ToList();
            if (writes.Any())
            {
                Skin.Progress(ResStr(16), () => Service.UpdateObjectAiLearnImageConfigs(new UpdateObjectAiLearnImageConfigsArgs
                {
                    Configs = writes
                }));

                Program.AddLog(this.Method(), new { writes }.GetDump());
            }

            //サムネイル
            var imageIds = images.ToList(x => x.ImageId);
            // Only thumbnails not already cached are requested, so repeated refreshes fetch just
            // the new images.
            var needThumbIds = imageIds.Except(_thumbCache.Keys).ToList();
            var thumbs = Service.CancelableProgress(ResStr(17), () => Service.ReadObjectAiLearnImageFiles(new ReadObjectAiLearnImageFilesArgs
            {
                ProjectId = Project.ProjectId,
                ImageIds = needThumbIds,
                IsThumb = true
            }));
            // Zip pairs ids and results by position, so this relies on the results coming back in
            // the order of needThumbIds; if fewer results come back, the leftover ids stay
            // uncached.
            foreach (var (imageId, thumb) in needThumbIds.Zip(thumbs))
            {
                _thumbCache.Add(imageId, thumb);
            }

            // Assigned last, so an exception in the writes or thumbnail steps leaves the previous
            // Images list in place.
            Images = images;
        }
        public void RefreshAll()
        {
            RefreshProject();
            RefreshImages();
        }

        public Bitmap GetImage(ObjectAiLearnImageConfig image)
        {
            var files = Skin.Progress(ResStr(18), () => Service.ReadObjectAiLearnImageFiles(new ReadObjectAiLearnImageFilesArgs
            {
                ProjectId = Project.ProjectId,
                ImageIds = new List<string> { image.ImageId },
                IsThumb = false
            }));
            // When the service returns nothing, an empty result is used, and GetImageFromFile
            // turns it into a 1x1 placeholder.
            return GetImageFromFile(files.FirstOrDefault(new ReadObjectAiLearnImageFileResult()));
        }

        private Dictionary<string, ReadObjectAiLearnImageFileResult> _thumbCache = new Dictionary<string, ReadObjectAiLearnImageFileResult>();

        public Bitmap GetThumb(ObjectAiLearnImageConfig image)
        {
            // An image missing from the cache, for example one added since the last RefreshImages,
            // shows as a 1x1 placeholder.
            var file = _thumbCache.ValueOrDefault(image.ImageId, new ReadObjectAiLearnImageFileResult());
            return GetImageFromFile(file);
        }

        private Bitmap GetImageFromFile(ReadObjectAiLearnImageFileResult file)
        {
            if (!file.Exist)
            {
                // A blank 1x1 bitmap rather than null, so callers can draw the result without a
                // null check.
                return new Bitmap(1, 1);
            }

            return ImageUtils.BytesToBitmap(file.Bytes);
        }

        public void DeleteImages(List<string> imageIds)
        {
            Skin.Progress(ResStr(19), () => Service.DeleteObjectAiLearnImages(new DeleteObjectAiLearnImagesArgs { ImageIds = imageIds }));

            //DB上での削除は全てうまくいった場合に
            var deletes = new HashSet<string>(imageIds);
            // Local state changes only after the service call returns; if it throws, Images and
            // the cache keep the deleted entries.
            Images = Images.Where(x => !deletes.Contains(x.ImageId)).ToList();
            // The cache is rebuilt as a new dictionary without the deleted ids, rather than having
            // keys removed in place.
            _thumbCache = _thumbCache.Where(x => !deletes.Contains(x.Key)).ToDictionary(x => x.Key, x => x.Value);
            Toast.Show(ResStr(20));
        }

        public void SaveAnnotation(ObjectAiLearnImageConfig image)
        {
            Skin.Progress(ResStr(21), () => Service.UpdateObjectAiLearnImageConfigs(new UpdateObjectAiLearnImageConfigsArgs
            {
                Configs = new List<ObjectAiLearnImageConfig> { image }
            }));
        }

        public bool CheckTagUsing(ObjectAiLearnTagInfo tag)
        {
            // True if at least one loaded image uses the tag, as decided by the tag's own IsUsing
            // check.
            return Images.Any(tag.IsUsing);
        }

        public (string labelName, Color labelColor) GetLabelNameAndColor(ObjectAiLearnLabelInfo label)
        {
            // An unknown TagId gives index -1, which leads to a null tag and therefore an empty
            // name.
            var tagIndex = Project.LearnCond.Tags.FindIndex(x => x.TagId == label.TagId);
            var labelName = Project.LearnCond.Tags.ValueOrDefault(tagIndex)?.Name ?? "";

            // Without brightness the tag colors shift by one: tag 0 takes standard color 1 and an
            // unknown tag (-1) takes color 0. With brightness, tag 0 takes color 0.
            var colorIndex = tagIndex + (Project.LearnCond.UseBrightness ? 0 : 1);
            var color = GetTagColor(colorIndex);
            return (labelName, color);
        }

        private Color GetTagColor(int index)
        {
            return TChartMixIn.GetStandardColor(index);
        }

        public void StartLearning()
        {
            Program.AddLog(this.Method(), new
            {
                Project.ProjectId,
                Project.LearnCond.TrainDataRatio,
                Project.LearnCond.UseShuffle,
                Project.LearnCond.Model,
                Project.LearnCond.EpochNum,
                Project.LearnCond.BatchSize
            }.GetDump());

            // The form is closed and the result view opened only after the start request returns,
            // because an exception from the service skips those steps.
            Skin.Progress(ResStr(22), () =>
            {
                Service.StartObjectAiLearning(Project.ProjectId);
            });
            Toast.Show(ResStr(23));

            Form.Close();
            ResultForm.Show(Project.ProjectId);
        }

        public void Validate()
        {
            Project.Validate();
        }

        /// <summary>
        /// Flattens the project, then each image under the prefix Images0, Images1 and so on, and
        /// ends with the image count.
        /// </summary>
        public KeyValueList<string, string> GetNameAndValues()
        {
            var result = new KeyValueList<string, string>();
            result.AddRange(NameAndValuesGetHelper.GetNameAndValues(Project, nameof(ObjectAiLearnProjectConfig)));
            foreach (var (image, index) in Images.AndIndex())
            {
                result.AddRange(NameAndValuesGetHelper.GetNameAndValues(image, $"{nameof(Images)}{index}"));
            }
            result.Add("Images.Count", Images.Count.ToString());
            return result;
        }

        /// <summary>
        /// Resource strings are looked up by this class's name plus a number.
        /// </summary>
        private static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(CommonSeq), no);
    }
}
