/*
 * Debug button handlers that exercise the service end to end with generated data. Two handlers
 * fill an object-detection learning project with random JPEG test images. They upload each image,
 * fetch the image configs back and, pairing them by position, attach a label box or a no-object
 * flag before saving. One of them also starts training, polls its progress once a second and logs
 * the PTH and ONNX model files. A third decrypts a string with a key taken from two text boxes,
 * and the last runs a scripted add, fetch, update, conflict, overwrite, attachment and search
 * sequence on machine accident records, checking each expectation.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KMLib.Plugin;
using GalleVio;
using GalleVio.McAccidentStatus2;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Forms
{
    internal partial class DebugForm : DebugFormBase
    {
        /// <summary>
        /// Creates a project, sets two tags and the training conditions, then uploads and annotates
        /// generated images in one progress dialog. A second dialog runs training, and both model
        /// files are read at the end. Every later service call names the project through
        /// project.ProjectId.
        /// </summary>
        private void button96_Click(object sender, EventArgs e)
        {
            // Ten 1920x1080 images; the size also bounds the random box positions below.
            int testImageCount = 10;
            var testImageSize = new Size(1920, 1080);

            string projName = "TestProj_LearnSeq";
            var project = new ObjectAiLearnProjectConfig();
            project.ProjectName = projName;
            Program.Service.AddObjectAiLearnProject(new AddObjectAiLearnProjectArgs
            {
                Config = project
            });

            // Tags are added to the local config and reach the service only through the
            // UpdateObjectAiLearnProject call that follows. The returned tag objects are reused
            // when labelling images.
            var tagAtMark = project.LearnCond.AddTag("AtMark");
            var tagSharp = project.LearnCond.AddTag("Sharp");
            project.LearnCond.EpochNum = 50;
            project.LearnCond.BatchSize = 8;
            project.LearnCond.TrainDataRatio = 0.8;
            project.LearnCond.UseShuffle = false;
            project.LearnCond.Model = ObjectAiLearnModelType.YOLOv5n;
            project.LearnCond.IsLearnStarted = true;
            Program.Service.UpdateObjectAiLearnProject(new UpdateObjectAiLearnProjectArgs
            {
                Config = project,
            });

            // Holds the label and box of each generated image in upload order, so they can be
            // matched to the service configs after the loop.
            var imgInfos = new List<(string, Rectangle)>();
            "||画像追加||".RemoveWPipe().CancelableProgress(args =>
            {
                args.BarStyle = ProgressFormBarStyle.Continuous;
                foreach (var imgNo in testImageCount.Times())
                {
                    // Picks one of three labels at random. "_" stands for an image without an
                    // object, while "@" and "#" map to the AtMark and Sharp tags in the switch
                    // below.
                    string label = new[] { "_", "@", "#", }.Shuffle().First();

                    // The origin is capped at size minus 100 so the fixed 100x100 box fits. For
                    // 1920x1080 the X origin is drawn from 0 to 1820 and Y from 0 to 980.
                    Rectangle annotRect = new Rectangle(
                        Utils.GetRandom(0, testImageSize.Width - 100),
                        Utils.GetRandom(0, testImageSize.Height - 100),
                        100, 100);

                    // Text handed to GetDebugJpg with the box and label: number and size first,
                    // then either the box coordinates or NoObject for the "_" label.
                    string imgStr = $"No.{imgNo:0000} Size:{testImageSize.Width}x{testImageSize.Height}\n";
                    imgStr += label != "_"
                        ? $"Annotation X:{annotRect.X} Y:{annotRect.Y} W:{annotRect.Width} H:{annotRect.Height}"
                        : "NoObject";
                    // The same JPEG bytes feed the stored file, its measured size and its
                    // thumbnail, so the three agree.
                    var bytes= GetDebugJpg(testImageSize, annotRect, label, imgStr);
                    Program.Service.AddObjectAiLearnImages(new AddObjectAiLearnImagesArgs
                    {
                        ProjectId = project.ProjectId,
                        Images = new() {
                            new AddObjectAiLearnImagesArgsItem
                            {
                                LocalFilePath = $"C:\\TestLearnImage-{imgNo:0000}-{label}.jpg",
                                ImageSize = GetJpgSize(bytes),
                                FileBytes = bytes,
                                ThumbBytes = GetThumb(bytes),
                            } },
                    });
                    imgInfos.Add((label, annotRect));

                    args.Message = $"||画像追加: {imgNo} / {testImageCount}||".RemoveWPipe();
                    // Integer percentage from the loop index; image 5 of 10 gives 50.
                    args.Value = imgNo * 100 / testImageCount;
                }
                // Fetched only after all uploads, so every new image already has a config to
                // annotate.
                var imgConfs = Program.Service.GetObjectAiLearnImageConfigs(new GetObjectAiLearnImageConfigsArgs
                {
                    ProjectId = project.ProjectId,
                });

                // Pairs each recorded label and box with a config by position. The annotation
                // therefore lands on the right image only if the service lists configs in upload
                // order.
                foreach (var ((label, annotRect), conf) in (imgInfos, imgConfs).Zip())
                {
                    // "_" marks the image as having no object, and the other two add one labelled
                    // box using the tag created above. Any other label would leave the config
                    // unchanged.
                    switch (label)
                    {
                        case "_":
                            conf.AnnotInfo.IsNoObject = true;
                            break;
                        case "@":
                            conf.AnnotInfo.AddLabel(tagAtMark).Rect = annotRect;
                            break;
                        case "#":
                            conf.AnnotInfo.AddLabel(tagSharp).Rect = annotRect;
                            break;
                    }
                }
                // All annotations are saved in one call after the loop; until then the edits exist
                // only in the local config objects.
                Program.Service.UpdateObjectAiLearnImageConfigs(new UpdateObjectAiLearnImageConfigsArgs
                {
                    Configs = imgConfs,
                });
            });

            "||学習||".RemoveWPipe().CancelableProgress(args =>
            {
                args.BarStyle = ProgressFormBarStyle.Continuous;

                Program.Service.StartObjectAiLearning(project.ProjectId);
                // Polls the first result for this project until cancel is requested or the state
                // leaves Running. Cancelling only ends the polling; no stop call is made here.
                while (args.CancellationPending.Not())
                {
                    var result = Program.Service.GetObjectAiLearnResults(new GetObjectAiLearnResultsArgs
                    {
                        ProjectIds = new() { project.ProjectId },
                    }).First();
                    Program.AddLog("GetObjectAiLearnResults : " + new { result.ProjectId, result.LearnId, result.State, result.EpochProgress, result.CompleteDate }.GetDump(), false);

                    args.Message = $"||学習：Epoch {result.EpochProgress} / {result.LearnCond.EpochNum} : {result.State}||".RemoveWPipe();
                    // For epoch 12 of 50 this gives 24 percent. The denominator comes from the
                    // result's own learning conditions.
                    args.Value = result.EpochProgress * 100 / result.LearnCond.EpochNum;
                    // Checked after the progress update, so the last epoch count is shown before
                    // any non-Running state ends the loop.
                    if (result.State != ObjectAiLearnState.Running)
                        break;
                    1.Sec().Sleep();
                }
                // When the loop was left by cancel, the dialog shows a waiting message instead of
                // the last epoch text.
                if (args.CancellationPending)
                    args.Message = "||学習キャンセル待ち||".RemoveWPipe();
            });

            // Runs after the training dialog closes, whether training finished or was cancelled.
            // It logs whether the PTH file exists, its name and its bytes as hex.
            var result1 = Program.Service.ReadObjectAiLearnModelFile(new ReadObjectAiLearnModelFileArgs
            {
                FileType = ObjectAiLearnModelFileType.Pth,
                ProjectId = project.ProjectId,
            });
            Program.AddLog("ReadObjectAiLearnModelFile [PTH] : " + new { result1.Exist, result1.FileName, Bytes = result1.Bytes.ToHexStr() }.GetDump(), false);

            // Same read for the ONNX file.
            var result2 = Program.Service.ReadObjectAiLearnModelFile(new ReadObjectAiLearnModelFileArgs
            {
                FileType = ObjectAiLearnModelFileType.Onnx,
                ProjectId = project.ProjectId,
            });
            Program.AddLog("ReadObjectAiLearnModelFile [ONNX] : " + new { result2.Exist, result2.FileName, Bytes = result2.Bytes.ToHexStr() }.GetDump(), false);
        }

        /// <summary>
        /// Adds a chosen number of 640x480 test images to an existing project found by name. It
        /// reuses or creates the two tags and annotates only the images of this batch.
        /// </summary>
        private void button98_Click(object sender, EventArgs e)
        {
            string name = "";
            // Cancelling the input dialog ends the handler before any service call.
            if (InputBox.Show("Project name", ref name).IsNotOk())
                return;
            var projs = Program.Service
                .GetObjectAiLearnProjcets(new GetObjectAiLearnProjectsArgs())
                .Where(x => x.ProjectName == name)
                .ToList();
            // If several projects share the name, the first is used. If none matches,
            // IfNullThenException is called before anything is uploaded.
            var proj = projs.FirstOrDefault();
            proj.IfNullThenException("Project not found.");

            string n = "";
            if (InputBox.Show("add count", ref n).IsNotOk())
                return;
            int imageCount = n.ToInt();
            // Non-positive counts end the handler after the lookup and before the tags change.
            if (imageCount <= 0)
                return;
            var testImageSize = new Size(640, 480);

            // Tags are looked up by name first, so repeated runs add no duplicates. The update
            // saves any new tag before images are labelled with it.
            var tagAtMark = proj.LearnCond.Tags.Find(x => x.Name == "AtMark") ?? proj.LearnCond.AddTag("AtMark");
            var tagSharp = proj.LearnCond.Tags.Find(x => x.Name == "Sharp") ?? proj.LearnCond.AddTag("Sharp");
            Program.Service.UpdateObjectAiLearnProject(new UpdateObjectAiLearnProjectArgs
            {
                Config = proj,
            });

            // One timestamp is shared as UploadDate by every image of this batch. It later
            // separates them from images the project already held.
            var date = DateTimeOffset.Now;
            var imgInfos = new List<(string, Rectangle)>();
            "".CancelableProgress(args =>
            {
                args.BarStyle = ProgressFormBarStyle.Continuous;
                // The selector adds one to each index that Times supplies. With a zero-based
                // index, the last of 3 images then reports 3 / 3 and 100 percent.
                foreach (var imgNo in imageCount.Times(x => x + 1))
                {
                    string label = new[] { "_", "@", "#", }.Shuffle().First();

                    Rectangle annotRect = new Rectangle(
                        Utils.GetRandom(0, testImageSize.Width - 100),
                        Utils.GetRandom(0, testImageSize.Height - 100),
                        100, 100);

                    string imgStr = $"No.{imgNo:0000} Size:{testImageSize.Width}x{testImageSize.Height}\n";
                    imgStr += label != "_"
                        ? $"Annotation X:{annotRect.X} Y:{annotRect.Y} W:{annotRect.Width} H:{annotRect.Height}"
                        : "NoObject";
                    var bytes = GetDebugJpg(testImageSize, annotRect, label, imgStr);
                    Program.Service.AddObjectAiLearnImages(new AddObjectAiLearnImagesArgs
                    {
                        UploadDate = date,
                        ProjectId = proj.ProjectId,
                        Images = new() {
                            new AddObjectAiLearnImagesArgsItem
                            {
                                LocalFilePath = $"C:\\TestLearnImage-{imgNo:0000}-{label}.jpg",
                                ImageSize = GetJpgSize(bytes),
                                FileBytes = bytes,
                                ThumbBytes = GetThumb(bytes),
                            } },
                    });
                    imgInfos.Add((label, annotRect));

                    args.Message = $"{imgNo} / {imageCount}";
                    args.Value = imgNo * 100 / imageCount;
                }
                // Only configs whose UploadDate equals the shared timestamp are kept, so the
                // positional Zip below pairs this batch and not older images.
                var imgConfs = Program.Service.GetObjectAiLearnImageConfigs(new GetObjectAiLearnImageConfigsArgs
                {
                    ProjectId = proj.ProjectId,
                }).Where(x => x.UploadDate == date).ToList();

                foreach (var ((label, annotRect), conf) in (imgInfos, imgConfs).Zip())
                {
                    switch (label)
                    {
                        case "_":
                            conf.AnnotInfo.IsNoObject = true;
                            break;
                        case "@":
                            conf.AnnotInfo.AddLabel(tagAtMark).Rect = annotRect;
                            break;
                        case "#":
                            conf.AnnotInfo.AddLabel(tagSharp).Rect = annotRect;
                            break;
                    }
                }
                Program.Service.UpdateObjectAiLearnImageConfigs(new UpdateObjectAiLearnImageConfigsArgs
                {
                    Configs = imgConfs,
                });
            });
        }

        /// <summary>
        /// Decrypts txtDecStr with CryptoString.Decrypto, using the machine id followed by the id
        /// as the key, and logs the result.
        /// </summary>
        private void btnOpeInfoDec_Click(object sender, EventArgs e)
        {
            try
            {
                string mcId = this.txtDecMcId.Text;
                string id = this.txtDecId.Text;
                string decStr = this.txtDecStr.Text;
                // If any of the three fields is empty, the handler ends silently.
                if (mcId.IsNullOrEmpty() || id.IsNullOrEmpty() || decStr.IsNullOrEmpty())
                    return;

                string ret = CryptoString.Decrypto(decStr, mcId + id);
                Program.AddLog("OpeInfoDec", ret, false);
            }
            catch (Exception ex)
            {
                // Any exception from reading the fields, decrypting or logging goes to
                // Program.SetErr instead of leaving the click handler.
                Program.SetErr(ex);
            }
        }

        /// <summary>
        /// Scripted accident-record test. Each check calls IfFalseThenException on a condition, so
        /// the sequence halts at the first expectation that does not hold.
        /// </summary>
        private void button99_Click(object sender, EventArgs e)
        {
            var mcIds = Program.Service.GetMcList(false).Select(x => x.McId).ToList();

            Program.Service.SearchMcAccident2Infos(new SearchMcAccident2InfoArgs
            {
                McIds = mcIds, // すべてのIDで検索。サーバ負荷が高くなるので、単体デバッグ用。本番コードではこの方法をとらないこと。
            });

            // proc test
            string occurId = "826bb26e9e3f4dfe8bd8773eb0b5aea9";
            // The searches from here on cover both ids, so the counts include records of either
            // machine.
            string otherOccurId = "25622c0db5154af099bf563cd14002bd";
            // Two small attachments with different bytes; doc1's bytes are compared later with the
            // first stored file.
            var doc1 = new McAccident2FileInfo
            {
                Title = "ファイル1.bin",
                Type = McAccident2DocumentType.File,
                DataBytes = new byte[] { 0x11, 0x22, 0x33, 0x44, 0x55 },
            };
            var doc2 = new McAccident2FileInfo
            {
                Title = "ファイル2.bin",
                Type = McAccident2DocumentType.File,
                DataBytes = new byte[] { 0x22, 0x33, 0x44, 0x55, 0x66 },
            };
            // Baseline count taken before the insert; later searches expect exactly one more
            // record.
            int curAccidentCount = Program.Service
                .SearchMcAccident2Infos(new SearchMcAccident2InfoArgs
                {
                    McIds = new List<string> { occurId, otherOccurId }
                })
                .Count;

            #region 登録、取得 test
            // 添付ファイル付きで登録
            var editAccident = new McAccident2Info() { McId = occurId };
            editAccident.OccuredDate = DateTimeOffset.Now;
            editAccident.Request.Mails.AddressList.Add("tester@mail.example");
            editAccident.Request.Mails.GroupIdList.Add("e99a7b89a2a2463bb54f73a3bf9e8d1d");
            var docsEdit = new McAccident2DocsEditInfo()
            {
                AddDocs = new List<McAccident2FileInfo> { doc1, doc2 }
            };
            // Saves the new record together with both attachments passed through AddDocs.
            var result = Program.Service.UpdateMcAccident2Info(new UpdateMcAccident2InfoArgs
            {
                Accident = editAccident,
                DocsEdit = docsEdit,
            });
            result.Success.IfFalseThenException();

            // リスト取得でロードされているか
            var accompanins = Program.Service.SearchMcAccident2Infos(new SearchMcAccident2InfoArgs
            {
                McIds = new List<string> { occurId, otherOccurId }
            });
            // Sorted newest first by RequestedDate, so the first entry is taken as the record just
            // added.
            var accompanins2 = accompanins
                .OrderByDescending(x => x.RequestedDate)
                .ToList();
            (accompanins2.Count == curAccidentCount + 1).IfFalseThenException();

            // リスト先頭を取得
            editAccident = accompanins2.FirstOrDefault();

            // 添付ファイルも含めて取得されているか？
            editAccident = accompanins2.FirstOrDefault();
            // Fetched by id; the check needs a non-null result equal to the entry from the search
            // list.
            var accidentR = Program.Service.GetMcAccident2Info(editAccident.Id);
            {
                (accidentR != null && editAccident.Equals(accidentR)).IfFalseThenException();
            }
            editAccident.Equals(accidentR).IfFalseThenException();

            // 単体で更新
            result = Program.Service.UpdateMcAccident2Info(new UpdateMcAccident2InfoArgs
            {
                Accident = editAccident,
            });
            // The first update with the fetched copy must succeed. The next two calls send that
            // same copy again: the first must fail with IsAlreadyEdited, and the second must
            // succeed because ForceOverwrite is set.
            result.Success.IfFalseThenException();

            // 扱うタイミングで同時実行されひた場合の競合テスト
            result = Program.Service.UpdateMcAccident2Info(new UpdateMcAccident2InfoArgs
            {
                Accident = editAccident,
            });
            (result.Success.Not() && result.IsAlreadyEdited).IfFalseThenException();
            // 強制上書きテスト
            result = Program.Service.UpdateMcAccident2Info(new UpdateMcAccident2InfoArgs
            {
                Accident = editAccident,
                ForceOverwrite = true,
            });
            (result.Success && result.IsAlreadyEdited.Not()).IfFalseThenException();

            // Overwriting must not create a new record, so the count stays at baseline plus one.
            accompanins = Program.Service.SearchMcAccident2Infos(new SearchMcAccident2InfoArgs
            {
                McIds = new List<string> { occurId, otherOccurId }
            });
            accompanins2 = accompanins
                .OrderByDescending(x => x.RequestedDate)
                .ToList();
            (accompanins2.Count == curAccidentCount + 1).IfFalseThenException();

            // ドキュメント取得
            (Program.Service.GetMcAccident2Document(new GetMcAccident2DocumentArgs
            {
                AccidentId = editAccident.Id,
                File = editAccident.Docs.Files.FirstOrDefault()
            }).DataBytes
                .SequenceEqual(doc1.DataBytes)).IfFalseThenException();

            // 既存の一つを削除
            var firstFile = editAccident.Docs.Files.FirstOrDefault();
            // Deletes the first attachment of the fetched copy through DelDocs. The document check
            // above expects this first file to hold doc1's bytes.
            docsEdit = new McAccident2DocsEditInfo()
            {
                DelDocs = new List<McAccident2FileInfo> { firstFile }
            };
            // Sends result.Accident from the forced overwrite, not editAccident, which the
            // conflict check showed is rejected unless overwrite is forced.
            result = Program.Service.UpdateMcAccident2Info(new UpdateMcAccident2InfoArgs
            {
                Accident = result.Accident,
                DocsEdit = docsEdit,
            });
            (result.Success).IfFalseThenException();
            (null != Skin.GetException(() => // 読み取り失敗検出
            {
                // Fetching the deleted file must throw. The check needs a non-null value from
                // Skin.GetException for this call.
                Program.Service.GetMcAccident2Document(new GetMcAccident2DocumentArgs
                {
                    AccidentId = editAccident.Id,
                    File = firstFile
                });
            })).IfFalseThenException();
            #endregion

            #region SearchMcAccident2Infos test
            // Plain search with no state or date filter, as a reference count.
            accompanins = Program.Service.SearchMcAccident2Infos(new SearchMcAccident2InfoArgs
            {
                McIds = new List<string> { occurId, otherOccurId }
            });
            var acccountDefault = accompanins.Count;

            // 状態指定テスト
            accompanins = Program.Service.SearchMcAccident2Infos(new SearchMcAccident2InfoArgs
            {
                McIds = new List<string> { occurId, otherOccurId },
                States = McAccident2StateTypeMixIn.GetAll()
            });
            // Same search with every state from McAccident2StateTypeMixIn.GetAll() passed
            // explicitly.
            var acccountAllState = accompanins.Count;

            // 状態指定テスト
            accompanins = Program.Service.SearchMcAccident2Infos(new SearchMcAccident2InfoArgs
            {
                McIds = new List<string> { occurId, otherOccurId },
                States = new List<McAccident2StateType> {
                    McAccident2StateType.Prepare,
                    McAccident2StateType.SubmitCancel,
                }
            });
            // Restricted to the Prepare and SubmitCancel states.
            var acccountAllState2 = accompanins.Count;

            accompanins = Program.Service.SearchMcAccident2Infos(new SearchMcAccident2InfoArgs
            {
                McIds = new List<string> { occurId, otherOccurId },
                States = new List<McAccident2StateType> {
                    McAccident2StateType.SubmitCancel,
                }
            });
            // Restricted to SubmitCancel only.
            var acccountSubmitCancel = accompanins.Count;

            // 期間指定テスト
            accompanins = Program.Service.SearchMcAccident2Infos(new SearchMcAccident2InfoArgs
            {
                McIds = new List<string> { occurId, otherOccurId },
                EndDate = DateTimeOffset.Now
            });
            // Limited by an EndDate of the current time.
            var acccountOverDate = accompanins.Count;
            #endregion
        }
    }
}
