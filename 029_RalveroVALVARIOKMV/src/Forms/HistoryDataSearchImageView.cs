/*
 * Shows the captured photo and the image-judge images for the grid row selected in the parent
 * HistoryDataSearchForm, fetching them from the service on a background loop. OnSelectionChanged
 * clears the viewers, records the row and starts a single AsyncWork. Its DoWork loop checks every
 * 100 ms whether the selected row differs from the last one refreshed, and if so loads the capture
 * image first and then the judge images. Decoded judge bitmaps are kept per file type, and the
 * combo box picks which one is cloned into the judge viewer. Viewer updates are marshalled to the
 * UI thread, and clicking or double-clicking a viewer saves its image as a JPEG in a temp folder
 * and opens it.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLL.Configs;
using Ralvero.VALVARIO.KMV.Columns;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio.AzureDb;
using GalleVio.ServiceArgses;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Diagnostics;

namespace Ralvero.VALVARIO.KMV.Forms
{
    public partial class HistoryDataSearchImageView : UserControl
    {
        #region
        /// <summary>
        /// Static, so every instance shares these caches, each set to MaxCount 5 and MaxTime ten
        /// minutes; their keys are assigned in the static constructor.
        /// </summary>
        private static readonly Memoizer<GetPhotoFileArgs, GetPhotoFileResult> PhotoFileMemoizer = new Memoizer<GetPhotoFileArgs, GetPhotoFileResult>(args => Program.Service.GetPhotoFile(args))
        {
            MaxCount = 5,
            MaxTime = 10.Minute(),
        };
        private static readonly Memoizer<GetImageJudgeFilesArgs, GetImageJudgeFilesResult> ImageJudgeFilesMemoizer = new Memoizer<GetImageJudgeFilesArgs, GetImageJudgeFilesResult>(args => Program.Service.GetImageJudgeFiles(args))
        {
            MaxCount = 5,
            MaxTime = 10.Minute(),
        };
        #endregion
        /// <summary>
        /// Holds the decoded judge bitmaps of the current record, keyed by file type. This control
        /// owns them and disposes them on reset or replacement, and the viewer only ever receives
        /// clones.
        /// </summary>
        private Dictionary<ImageJudgeFileType, Bitmap> JudgeImages { get; set; } = new Dictionary<ImageJudgeFileType, Bitmap>();
        /// <summary>
        /// Holds the remembered file-type choice per judge type, seeded in the constructor; the
        /// indexer throws KeyNotFoundException for any judge type not seeded there.
        /// </summary>
        private Dictionary<ImageJudgeType, ImageJudgeFileType> SelectedFileTypes { get; } = new Dictionary<ImageJudgeType, ImageJudgeFileType>();
        private DataGridViewRow SelectedRow { get; set; }
        /// <summary>
        /// Only the worker writes this and the UI thread writes SelectedRow, so when the two differ
        /// a refresh is still pending.
        /// </summary>
        private DataGridViewRow RefreshedRow { get; set; }
        private AsyncWork? Work { get; set; }
        static HistoryDataSearchImageView()
        {
            // Arguments are keyed by their DataContract serialization, so separately built args
            // with equal values hit the same cache entry.
            PhotoFileMemoizer.KeyCreater = x => x.ToStringByDataContractSerializer();
            ImageJudgeFilesMemoizer.KeyCreater = x => x.ToStringByDataContractSerializer();
            // Runs once per process, emptying ShowImage's folder before any instance writes to it.
            TempDir.Clear();
        }
        public HistoryDataSearchImageView()
        {
            InitializeComponent();

            this.label2.Text = ResStr(1);
            this.label1.Text = ResStr(2);

            // Stops the background loop when the control goes away, waiting at most three seconds
            // for it to end.
            this.Disposed += (_, _) =>
            {
                this.Work?.CancelAndWait(3.Sec());
            };

            SelectedFileTypes[ImageJudgeType.Blank] = ImageJudgeFileType.BlankResult;
            SelectedFileTypes[ImageJudgeType.ReferenceDiff] = ImageJudgeFileType.ReferenceDiff;
            SelectedFileTypes[ImageJudgeType.Blumts] = ImageJudgeFileType.BlumtsReferenceDiff;
        }
        private HistoryDataSearchForm Form => this.ParentForm as HistoryDataSearchForm;
        public void Draw()
        {
            // A null form compares unequal, so the judge panel is hidden when no
            // HistoryDataSearchForm parent exists.
            this.pnlJudgeImage.Visible = (this.Form?.LastDisplayMsgType == MessageType.StationaryPhotoRegisterPd20);
        }
        public void OnSelectionChanged(DataGridViewRow row)
        {
            // The comparison with != true treats a null form as a message type with no images, so
            // nothing is loaded.
            if (this.Form?.LastDisplayMsgType.CanImage() != true)
            {
                return;
            }
            this.ResetImage();
            this.SelectedRow = row;

            // The worker starts lazily on the first usable selection; later selections only change
            // SelectedRow, which the running loop picks up.
            if (this.Work == null)
            {
                this.Work = new AsyncWork();
                this.Work.Start(this.DoWork);
            }
        }
        private void DoWork()
        {
            this.Work.CancelableWhile(100.MSec(), () =>
            {
                Skin.ExceptionIgnore(() =>
                {
                    if (this.SelectedRow == this.RefreshedRow)
                    {
                        return;
                    }
                    // Snapshot of the row, so both refreshes in this pass work on the same row
                    // even if the UI thread changes SelectedRow meanwhile.
                    var tmpRow = this.SelectedRow;
                    this.RefreshedRow = tmpRow;

                    this.RefreshCaptureImage(tmpRow);

                    // If the user moved to another row during the capture fetch, the judge fetch
                    // is skipped and the next pass handles the new row.
                    if (tmpRow != this.SelectedRow)
                    {
                        return;
                    }
                    this.RefreshJudgeImage(tmpRow);
                });
            });
        }
        private void RefreshCaptureImage(DataGridViewRow row)
        {
            // A null row, or one whose bound item lacks IPhotoColumns, clears the capture viewer.
            var dataItem = (row?.DataBoundItem as IPhotoColumns);
            if (dataItem == null)
            {
                this.SetCaptireImage(null);
                return;
            }
            var args = new GetPhotoFileArgs()
            {
                McId = dataItem.McId,
                PhotoId = dataItem.PhotoId,
            };

            var result = PhotoFileMemoizer.Get(args);
            // The fetch may be slow, so a result for a row that is no longer selected is dropped
            // rather than shown.
            if (row != this.SelectedRow)
            {
                return;
            }
            var img = (result.Exist ? result.Bytes.ToBitmap() : null);
            this.SetCaptireImage(img);
        }
        private void RefreshJudgeImage(DataGridViewRow row)
        {
            // Only ImageJudgeColumns records have judge images; any other row blanks the judge
            // viewer.
            if (!(row?.DataBoundItem is ImageJudgeColumns dataItem))
            {
                this.SetJudgeImage((Bitmap)null);
                return;
            }

            var args = new GetImageJudgeFilesArgs()
            {
                McId = dataItem.McId,
                PhotoId = dataItem.PhotoId,
                ImageJudgeId = dataItem.Id,
            };

            var result = ImageJudgeFilesMemoizer.Get(args);

            Dictionary<ImageJudgeFileType, Bitmap> dic = new Dictionary<ImageJudgeFileType, Bitmap>();
            foreach (var item in result.Items)
            {
                // Files whose name maps to no known type are skipped, and if two files map to the
                // same type the later one wins.
                var (ok, type) = ImageJudgeFileTypeMixIn.FromFileName(item.FileName);
                if (ok)
                {
                    dic[type] = item.Bytes.ToBitmap();
                }
            }
            this.InvokeIfRequired(() =>
            {
                // Release the previous record's bitmaps before the new set replaces them, on the UI
                // thread that also reads and resets them. Every decoded bitmap lives in exactly one
                // dictionary.
                this.JudgeImages.ClearAndDispose();
                this.JudgeImages = dic;
                // The combo box offers only the file types belonging to this record's judge type,
                // then reselects the type last chosen for it.
                var types = ImageJudgeFileTypeMixIn.GetAll().Where(x => x.ImageJudgeType() == dataItem.JudgeType).ToList();
                cboJudgeType.Items.Set(types, x => x.Name());
                cboJudgeType.SelectItem(this.GetSelectedFileType(dataItem.JudgeType));
                this.SetJudgeImage();
            });
        }
        public void ResetImage()
        {
            this.SelectedRow = null;
            // Disposes the bitmaps the dictionary owns, while the viewers dispose their own clones
            // through the calls below.
            this.JudgeImages.ClearAndDispose();
            this.SetCaptireImage(null);
            this.SetJudgeImage((Bitmap)null);
        }
        private void SetCaptireImage(Bitmap? img)
        {
            this.InvokeIfRequired(() =>
            {
                // The previous image is disposed after the new one is assigned, so each bitmap
                // passed in becomes owned by the viewer.
                this.captireImageView.Image.DisposeAfter(() =>
                {
                    var tmp = this.captireImageView.Image = img;
                    return tmp;
                });
                // Zoom is fitted only when there is an image; a null image just leaves the viewer
                // blank.
                if (this.captireImageView.Image != null)
                {
                    this.captireImageView.AdjustZoom();
                }
            });
        }
        private void SetJudgeImage()
        {
            var type = this.cboJudgeType.SelectedItem<ImageJudgeFileType>();
            // The clone lets the viewer dispose its copy on the next swap without touching the
            // dictionary entry; a type with no file yields null and a blank viewer.
            var img = this.JudgeImages.ValueOrDefault(type)?.CloneAndCast<Bitmap>();
            this.SetJudgeImage(img);
        }
        private void SetJudgeImage(Bitmap? img)
        {
            this.InvokeIfRequired(() =>
            {
                this.judgeImageView.Image.DisposeAfter(() =>
                {
                    var tmp = this.judgeImageView.Image = img;
                    return tmp;
                });
                if (this.judgeImageView.Image != null)
                {
                    this.judgeImageView.AdjustZoom();
                }
            });
        }
        /// <summary>
        /// Refits both images to the new size, skipping empty viewers.
        /// </summary>
        private void HistoryDataSearchImageView_Resize(object sender, EventArgs e)
        {
            if (this.captireImageView.Image != null)
            {
                this.captireImageView.AdjustZoom();
            }
            if (this.judgeImageView.Image != null)
            {
                this.judgeImageView.AdjustZoom();
            }
        }
        public ImageJudgeFileType GetSelectedFileType(ImageJudgeType type)
        {
            return this.SelectedFileTypes[type];
        }
        private void cboJudgeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var type = this.cboJudgeType.SelectedItem<ImageJudgeFileType>();
            // Returns early when the type is unchanged, such as when the type is reselected in
            // code, so no redundant redraw or form notification happens.
            if (this.SelectedFileTypes[type.ImageJudgeType()] == type)
            {
                return;
            }
            this.SelectedFileTypes[type.ImageJudgeType()] = type;
            this.SetJudgeImage();
            // The new choice is stored before the form is notified, so GetSelectedFileType already
            // returns it when the form reads it.
            this.Form?.OnSelectedFileTypeChanged();
        }
        private static string ResStr(int no)
        {
            return Program.ResStr.Get("HistoryDataSearchImageView", no);
        }
        private void btnOutCaptireImage_Click(object? sender, EventArgs? e)
        {
            this.ShowImage(this.captireImageView.Image);
        }
        private void btnOutJudgeImage_Click(object? sender, EventArgs? e)
        {
            this.ShowImage(this.judgeImageView.Image);
        }
        private void captireImageView_ImageMouseDoubleClick(object? sender, ImageMouseEventArgs? e)
        {
            this.ShowImage(this.captireImageView.Image);
        }
        private void judgeImageView_ImageMouseDoubleClick(object? sender, ImageMouseEventArgs? e)
        {
            this.ShowImage(this.judgeImageView.Image);
        }
        /// <summary>
        /// Empty viewers do nothing when clicked.
        /// </summary>
        private void ShowImage(Image? img)
        {
            if (img == null)
            {
                return;
            }
            // A fresh file name on every call means earlier exports are never overwritten.
            var file = TempDir.GetFile($"{DateGuid.NewStr()}.jpeg");
            file.CreateDirectory();

            img.Save(file.FullName, ImageFormat.Jpeg);
            Process.Start(file.FullName);
        }
        /// <summary>
        /// A subfolder named after this control, inside the program's temp directory.
        /// </summary>
        private static DirectoryInfo TempDir => Program.TempDir.ToDir().GetDirectory($"{nameof(HistoryDataSearchImageView)}");


    }
}
