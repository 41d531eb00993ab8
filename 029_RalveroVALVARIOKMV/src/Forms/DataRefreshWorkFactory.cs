/*
 * Runs background polling loops that fill in thumbnail images for the rows a history search form
 * is showing. Create picks a loop based on the form's last displayed message type. Each pass of a
 * loop checks which image columns are visible and looks for the first displayed row that still
 * holds a default image. It fetches that row's files through a static memoizer, shrinks them,
 * stores them on the row and refreshes the grid. The two memoizers are shared by every work this
 * class creates.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using GalleVio.ServiceArgses;
using System.Drawing;
using Ralvero.VALVARIO.KMV.Columns;
using Ralvero.VALVARIO.KMV.DataSources;
using Ralvero.VALVARIO.KMLL.Configs;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>
    /// 不定期に非同期でデータ更新するワークのファクトリ
    /// </summary>
    internal static class DataRefreshWorkFactory
    {
        /// <summary>フォトファイルリストのメモ</summary>
        private static Memoizer<GetPhotoFileArgs, GetPhotoFileResult> PhotoFileMemoizer { get; }

        /// <summary>画像判定ファイルリストのメモ</summary>
        private static Memoizer<GetImageJudgeFilesArgs, GetImageJudgeFilesResult> ImageJudgeFilesMemoizer { get; }

        /// <summary>
        /// 静的ctor
        /// </summary>
        static DataRefreshWorkFactory()
        {
            // The cache key is the DataContract serialization of the args, so two separate args
            // objects with equal field values reach the same cache entry instead of being compared
            // by reference.
            PhotoFileMemoizer = new Memoizer<GetPhotoFileArgs, GetPhotoFileResult>(args => Program.Service.GetPhotoFile(args)) { MaxCount = 3, MaxTime = 10.Minute() };
            PhotoFileMemoizer.KeyCreater = x => x.ToStringByDataContractSerializer();

            ImageJudgeFilesMemoizer = new Memoizer<GetImageJudgeFilesArgs, GetImageJudgeFilesResult>(args => Program.Service.GetImageJudgeFiles(args)) { MaxCount = 3, MaxTime = 10.Minute() };
            ImageJudgeFilesMemoizer.KeyCreater = x => x.ToStringByDataContractSerializer();
        }

        /// <summary>
        /// 不定期に非同期でデータ更新するワークを生成
        /// </summary>
        /// <returns>データ更新するワーク</returns>
        public static AsyncWork Create(HistoryDataSearchForm form)
        {
            if (form.LastDisplayMsgType == GalleVio.AzureDb.MessageType.ImageJudge)
            {
                return CreateForImageJudge(form);
            }
            else if (form.LastDisplayMsgType == GalleVio.AzureDb.MessageType.Transfer_From_RPU)
            {
                return CreateForPhoto(form);
            }

            // Any other message type gets no background work, so callers must handle a null
            // return.
            return null;
        }

        private static AsyncWork CreateForImageJudge(HistoryDataSearchForm form)
        {
            AsyncWork work = new AsyncWork();
            work.Start(() =>
            {
                // Each call of this lambda is one pass, and a return inside it ends only that
                // pass, not the loop.
                work.CancelableWhile(()=>
                {
                    bool isCapture = form.IsDisplayedCol("CaptireImage");
                    bool isDefault = form.IsDisplayedCol("JudgeImage");
                    if (!isCapture && !isDefault)
                    {
                        // When neither image column is shown, the pass waits two seconds so the
                        // loop does not spin while there is nothing to load.
                        2.Sec().Sleep();
                        return;
                    }
                    foreach (ImageJudgeColumns dataItem in form.GetDisplayedData<ImageJudgeColumns>(2d))
                    {
                        // The capture image is checked before the judge image, so a row missing
                        // both gets its capture image on this pass and its judge image on a later
                        // one.
                        if (isCapture && dataItem.CaptireImageIsDefault)
                        {
                            RefreshCaptureImage(form, dataItem);
                            // At most one row is refreshed per pass. The next pass reads the
                            // displayed rows and columns again, so scrolling or column changes are
                            // picked up.
                            return;
                        }
                        if (isDefault && dataItem.JudgeImageIsDefault)
                        {
                            RefreshJudgeImage(form, dataItem);
                            return;
                        }
                    }
                    // Every displayed row already has its images, so the loop waits half a second
                    // before checking again.
                    0.5.Sec().Sleep();
                });
            });
            return work;
        }

        private static AsyncWork CreateForPhoto(HistoryDataSearchForm form)
        {
            AsyncWork work = new AsyncWork();
            work.Start(() =>
            {
                work.CancelableWhile(() =>
                {
                    bool isCapture = form.IsDisplayedCol("CaptireImage");
                    if (!isCapture)
                    {
                        2.Sec().Sleep();
                        return;
                    }
                    foreach (PhotoColumns dataItem in form.GetDisplayedData<PhotoColumns>(2d))
                    {
                        if (isCapture && dataItem.CaptireImageIsDefault)
                        {
                            RefreshCaptureImage(form, dataItem);
                            return;
                        }
                    }
                    0.5.Sec().Sleep();
                });
            });
            return work;
        }

        private static void RefreshCaptureImage(HistoryDataSearchForm form, IPhotoColumns dataItem)
        {
            GetPhotoFileArgs args = new GetPhotoFileArgs() { McId = dataItem.McId, PhotoId = dataItem.PhotoId };
            GetPhotoFileResult result = PhotoFileMemoizer.Get(args);
            // A missing file leaves the row's capture image null.
            Bitmap image = result.Exist ? GetSmallImage(result.Bytes) : null;
            dataItem.CaptireImage = image;
            form.RefreshGrid();
        }

        /// <summary>
        /// 画像判定ファイルの情報を更新する
        /// </summary>
        /// <remarks>
        /// GetImageJudgeFilesResultItemの内同じファイル名がある事は、内部処理上であり得ない。
        /// </remarks>
        private static void RefreshJudgeImage(HistoryDataSearchForm form, ImageJudgeColumns dataItem)
        {
            GetImageJudgeFilesArgs args = new GetImageJudgeFilesArgs() { McId = dataItem.McId, PhotoId = dataItem.PhotoId, ImageJudgeId = dataItem.Id };
            GetImageJudgeFilesResult result = ImageJudgeFilesMemoizer.Get(args);

            var dict = new Dictionary<ImageJudgeFileType, System.Drawing.Bitmap>();

            foreach (var item in result.Items)
            {
                // Files whose names do not map to a file type are skipped. Assigning by indexer
                // means a later file of the same type replaces an earlier one.
                var (isSuccess, type) = ImageJudgeFileTypeMixIn.FromFileName(item.FileName);
                if (isSuccess)
                {
                    dict[type] = GetSmallImage(item.Bytes);
                }
            }
            dataItem.JudgeImages = dict;

            // The shown image follows the file type the form currently selects for this row's
            // judge type, while the full set is kept in JudgeImages.
            dataItem.JudgeImage = dict.ValueOrDefault(form.GetSelectedFileType(dataItem.JudgeType));
            form.RefreshGrid();
        }

        private static Bitmap GetSmallImage(byte[] bytes)
        {
            try
            {
                // The decoded full-size bitmap is disposed once the 120×80 copy is made.
                using (var bitmap = ByteMixIn.ToBitmap(bytes))
                {
                    return bitmap.ToSmallSize(new Size(120, 80));
                }
            }
            catch
            {
                // A decode or resize failure yields a blank 10×10 bitmap instead of letting the
                // exception reach the polling loop.
                return new Bitmap(10, 10);
            }
        }
    }
}
