/*
 * Fetches photo and image-judge files from Program.Service and delivers them in one of three ways:
 * saving one file, opening one file, or zipping a batch. Single-file paths wrap the service call
 * in Skin.Progress and turn a missing result into ThrowException. The batch export collects files
 * into a timestamped temp folder, zips it, and deletes the folder afterwards. Every path built
 * from a service-supplied file name is checked by EnsureInside before writing.
 */
using Newtonsoft.Json.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Ralvero.VALVARIO.KMV.HistoryDataSearches;

using CommonData = Common.Data;
using KMLib = KMLib;
using KMV = KMV;
using UI = Common.UI;
using MsgBox = Common.UI.MsgBox;

static class HistoryDataPhotoSeq {
    /// <summary>
    /// Runs once before the class is first used, clearing the Photo temp folder that ShowPhoto
    /// writes into.
    /// </summary>
    static HistoryDataPhotoSeq() => TempDir.Clear();

    public static void DownloadPhotoFile(
        bool isDriveRecorder, KMV.Columns.IPhotoColumns condition)
    {
        var resPhoto = GetPhotoFile(isDriveRecorder, condition);
        // The extension is passed to the save dialog without its dot; for example, "a.jpg" gives
        // "jpg".
        var ext = Path.GetExtension(resPhoto.FileName).Trim(['.']);
        var path = KMLib.App.DocPath + @"\" + resPhoto.FileName;
        var file = KMLib.KmSaveFileDialog
                .ShowAndOpen(Program.MainForm, new[] { ext }, path);
        if (file.IsNullOrWhiteSpace()) return;
        file.ToFile().WriteAllBytes(resPhoto.Bytes);
        UI.Toast.Show(ResStr(3));
    }
    private static GalleVio.ServiceArgses.GetPhotoFileResult GetPhotoFile(
        bool isDriveRecorder, KMV.Columns.IPhotoColumns condition)
    {
        // A null row cancels through Program.ThrowCancel before any service call is made.
        if (condition == null) Program.ThrowCancel();

        var res =
            CommonData.Skin.Progress(
                ResStr(1),
                () =>
                {
                    var arg = new GalleVio.ServiceArgses.GetPhotoFileArgs
                              {
                                  McId = condition.McId,
                                  PhotoId = condition.PhotoId,
                                  IsDriveRecorder = isDriveRecorder
                              };
                    return Program.Service.GetPhotoFile(arg);
                });
        // Unlike the batch path in GetImageFile, a missing photo here raises an error with
        // resource string 2.
        if (!res.Exist) Program.ThrowException(ResStr(2));
        return res;
    }

    public static void ExportPhotoFiles(
        IList<KMV.Columns.IPhotoColumns> conditions)
    {
        // With no rows, a message is shown instead of opening the save dialog.
        if (!conditions.Any()) {
            MsgBox.Show(ResStr(4), ResStr(5));
            return;
        }

        var tColl = DateTime.Now;
        var fileName = tColl.ToYYYYMMDD(true) + "_" + tColl.ToHHMMSS(true);
        var ext = "zip";
        var name =
            ResStr(6).FormatStr(KMLib.App.DocPath, fileName, ext);
        string filePath;
        if ((filePath =
                KMLib.KmSaveFileDialog.ShowAndOpen(Program.MainForm, new[] { ext }, name))
            .IsNullOrWhiteSpace()) return;
        // The temp folder is named after the same timestamp as the zip, under App.TempDir\Photo.
        var tempDir = Path.Combine(
            KMLib.App.TempDir,
            "Photo",
            fileName);
        try {
            var msg = ResStr(7);
            CommonData.Skin.CancelableProgress(
                msg,
                Progress);
            UI.Toast.Show(ResStr(9));

            // Runs inside CancelableProgress. The cancel flag is checked once per row, so a cancel
            // takes effect before the next row's downloads. The thrown OperationCanceledException
            // is handled by the catch below.
            void Progress(Common.SkinCancelableProgressArgs progress)
            {
                Directory.CreateDirectory(tempDir);
                var hashSet = new HashSet<string>();
                foreach (var dat in conditions.AndIndex()) {
                    var (condition, idx) = dat;

                    // For example, the third of ten rows shows msg followed by "3/10".
                    progress.Message = $"{msg}{idx + 1}/{conditions.Count}";
                    ThrowIfCancel(progress.CancellationPending);
                    // Each PhotoId is downloaded only once, with its drive-recorder image also
                    // fetched when the row has one. Judge files are still fetched for every
                    // ImageJudgeColumns row, even when the photo was already seen.
                    if (!hashSet.Contains(condition.PhotoId)) {
                        GetImageFile(condition, false, tempDir);
                        if (condition.IsDriveRecorder) {
                            GetImageFile(condition, true, tempDir);
                        }
                    }

                    if (condition is KMV.DataSources.ImageJudgeColumns
                        imageJudge) {
                        GetImageJudgeFile(imageJudge, tempDir);
                    }

                    hashSet.Add(condition.PhotoId);
                }

                progress.Message = ResStr(8);
                // Deletes any existing file at the chosen path so Save writes a fresh archive.
                if (File.Exists(filePath)) File.Delete(filePath);

                using var zip = new Ionic.Zip.ZipFile();
                // Shift-JIS is used only for entry names that need it, and entries that fail are
                // skipped rather than aborting the whole zip.
                zip.AlternateEncoding = CommonData.SJis.Encoding;
                zip.AlternateEncodingUsage =
                    Ionic.Zip.ZipOption.AsNecessary;
                zip.ZipErrorAction =
                    Ionic.Zip.ZipErrorAction.Skip;

                zip.AddDirectory(tempDir);

                zip.Save(filePath);
            }
        }
        catch (OperationCanceledException) {
            MsgBox.Show(ResStr(10));
        }
        catch (Exception ex) {
            MsgBox.Show(ResStr(11).FormatStr(ex.Message), ResStr(12));
        }
        finally {
            // Removes the temp folder and everything in it whether the export succeeded, was
            // cancelled or failed.
            Directory.Delete(tempDir, true);
        }
    }

    public static void ShowPhoto(bool isDriveRecorder,
                                 KMV.Columns.IPhotoColumns condition)
    {
        var resPhoto = GetPhotoFile(isDriveRecorder, condition);
        // ToUniqueName keeps an earlier copy of the same file name in the temp folder from being
        // overwritten.
        var path = TempDir.GetFile(resPhoto.FileName).ToUniqueName();
        EnsureInside(TempDir.FullName, path.FullName);
        path.Directory?.Create();
        path.WriteAllBytes(resPhoto.Bytes);
        Process.Start(path.FullName);
    }

    private static DirectoryInfo TempDir =>
        KMLib.App.TempDir.ToDir()
            .GetDirectory("Photo");

    private static string ResStr(int no) => Program.ResStr.Get(nameof(HistoryDataPhotoSeq),
                                                no);

    /// <summary>
    /// Adds exactly one trailing separator to the root so that a sibling such as C:\T2\x does not
    /// match root C:\T\. Paths are resolved first, so C:\T\..\x.jpg becomes C:\x.jpg and fails. The
    /// comparison ignores case.
    /// </summary>
    private static void EnsureInside(string dir, string path)
    {
        var root = Path.GetFullPath(dir)
                       .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                   + Path.DirectorySeparatorChar;
        if (!Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase))
            throw new IOException("File name is outside the target folder: " + path);
    }

    private static void GetImageFile(
        KMV.Columns.IPhotoColumns condition, bool IsDriveRecorder,
        string dir)

    {
        var arg = new GalleVio.ServiceArgses.GetPhotoFileArgs
                  {
                      McId = condition.McId,
                      PhotoId = condition.PhotoId,
                      IsDriveRecorder = IsDriveRecorder
                  };
        var resPhoto = Program.Service.GetPhotoFile(arg);
        // A photo that does not exist is skipped silently so one missing file does not stop the
        // batch. A later file with the same name overwrites an earlier one.
        if (resPhoto.Exist) {
            var path = Path.Combine(dir, resPhoto.FileName);
            EnsureInside(dir, path);
            File.WriteAllBytes(path,
                           resPhoto.Bytes);
        }
    }


    private static void ThrowIfCancel(bool cancellationPending)
    {
        if (cancellationPending) throw new OperationCanceledException();
    }


    public static void DownloadJudgeFiles(KMV.Columns.IPhotoColumns condition)
    {
        if (condition == null) Program.ThrowCancel();

        var res =
            CommonData.Skin.Progress(
                ResStr(1),
                () =>
                {
                    var arg = new GalleVio.ServiceArgses.GetImageJudgeFilesArgs
                              {
                                  McId = condition.McId,
                                  PhotoId = condition.PhotoId
                              };

                    // ImageJudgeId is set only for image-judge rows. Other rows ask the service by
                    // McId and PhotoId alone.
                    if (condition is KMV.DataSources.ImageJudgeColumns c)
                        arg.ImageJudgeId = c.Id;
                    return Program.Service.GetImageJudgeFiles(arg);
                });
        if (res.Items.IsNullOrEmpty()) Program.ThrowException(ResStr(2));
        // IfNullThenCancel turns a cancelled folder dialog into a cancel, so nothing is written.
        var dir =
            Common.FileDialogMixIn.SelectDir(
                    CommonData.StringMixIn.ToDir(Program.DocPath),
                    Program.MainForm)
                .IfNullThenCancel();
        foreach (var item in res.Items) {
            var path = dir.GetFile(item.FileName);
            EnsureInside(dir.FullName, path.FullName);
            // Creates the parent folder, which matters when an item's FileName includes a
            // subfolder.
            path.Directory?.Create();
            path.WriteAllBytes(item.Bytes);
        }

        UI.Toast.Show(ResStr(3));
    }

    private static void GetImageJudgeFile(
        KMV.DataSources.ImageJudgeColumns condition, string dir)
    {
        var arg =
            new GalleVio.ServiceArgses.GetImageJudgeFilesArgs
            {
                McId = condition.McId,
                PhotoId = condition.PhotoId,
                ImageJudgeId = condition.Id
            };
        var res = Program.Service.GetImageJudgeFiles(arg);
        foreach (var item in res.Items) {
            // Prefixes each file with the equipment name, passed through ToValidFileName, so judge
            // files for different equipment can share one folder. For example, "Line1" and
            // "result.csv" give "Line1_result.csv".
            var path = Path.Combine(
                dir,
                condition.EquipmentName.ToValidFileName()
                + "_"
                + item.FileName);
            EnsureInside(dir, path);
            File.WriteAllBytes(
                path,
                item.Bytes);
        }
    }
}
