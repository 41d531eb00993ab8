/*
 * Runs a trained object-detection model over a project's images and stores the boxes it finds as
 * their annotations. Execute checks that inference can run, asks for a score threshold, downloads
 * the project's model file to a temp folder and then runs Detect on each full-size image inside a
 * cancelable progress dialog. Detect letterboxes the JPEG into a square model input, runs the
 * inference, decodes the grid outputs of all three strides into boxes on the original image, and
 * removes overlapping boxes. Updated configs go back to the service in one call, and only if the
 * run was not cancelled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using OpenCvSharp;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Interpolation = OpenCvSharp.Interpolation;
using GalleVio;
using GalleVio.SqlServerModel;
using GalleVio.ServiceArgses;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.ViewerPluginBase;
using Ralvero.Common.IA;
using Ralvero.Common.AiInferences;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin {
    /// <summary>
    /// 自動アノテーションシークエンス
    /// </summary>
    class AutoAnnotationSeq {
        /// <summary>
        /// グリッドセルあたりで、座標に関連するヘッダー数
        /// </summary>
        private const int ObjHeaders = 5;
        
        /// <summary>
        /// 信頼係数が保存されているオブジェクトヘッダーのインデックス
        /// </summary>
        private const int ScoreCoefIndexInObjHeader = 4;

        #region シークエンスの状態
        /// <summary>
        /// 共通シークエンス
        /// </summary>
        private CommonSeq Seq { get; }

        /// <summary>
        /// Webサービス
        /// </summary>
        private Valvario.KMC.Plugin.IWebService Service => Seq.Service;

        /// <summary>
        /// ストライド(8, 16, 32)
        /// </summary>
        private static int[] Strides { get; } = new[] { 8, 16, 32 };

        /// <summary>
        /// リサイズ情報
        /// </summary>
        private class ResizeInfo {
            /// <summary>
            /// リサイズ比率
            /// </summary>
            public double Ratio { get; set; }

            /// <summary>
            /// 元画像のサイズ
            /// </summary>
            public System.Drawing.Size OrgSize { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ResizeInfo(double ratio, System.Drawing.Size orgSize) {
                // Ratio is the scale from the original image to the model input; OrgSize is used
                // to clamp decoded boxes to the original image bounds.
                Ratio = ratio;
                OrgSize = orgSize;
            }
        }

        /// <summary>
        /// AI推論
        /// </summary>
        private static Inference Inference { get; } = new Inference();

        private DirectoryInfo TempDir => ViewerPlugin.TempFolder.ToDir();
        #endregion

        #region しきい値
        /// <summary>
        /// 信頼度のしきい値のデフォルト値
        /// </summary>
        private double ScoreThresholdDefault => 0.3;

        /// <summary>
        /// 信頼度のしきい値の値範囲
        /// </summary>
        private Range<double> ScoreThresholdRange => new Range<double>(0.1, 0.9);

        /// <summary>
        /// ボックス重複率のしきい値
        /// </summary>
        private double ObjOverlapRateThreshold => 0.3;
        #endregion


        #region シークエンス実行
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoAnnotationSeq(CommonSeq seq) {
            Seq = seq;
        }

        /// <summary>
        /// シークエンス実行
        /// </summary>
        /// <param name="images"></param>
        public void Execute(List<ObjectAiLearnImageConfig> images) {
            #region チェック
            if (OpenVino.CanEnabled.Not()) {
                Program.ThrowException(ResStr(1));
            }

            // This warning is shown only when at least one selected image already has annotations,
            // since those labels get replaced below.
            if (images.Any(x => x.AnnotInfo.IsAnnotated)) {
                MsgBox.Show(ResStr(2), Program.Name, MsgBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning).IfNotOkThenCancel();
            }

            var results = Skin.Progress(ResStr(3), () => Service.GetObjectAiLearnResults(new GetObjectAiLearnResultsArgs() {
                ProjectIds = new List<string>(1) { Seq.Project.ProjectId },
            }));

            // When the project has no learn result, an empty result stands in; its state is then
            // not Sucess and the check below fails.
            var result = results.FirstOrDefault(new ObjectAiLearnResult());
            if (result.State != ObjectAiLearnState.Sucess) {
                Program.ThrowException(ResStr(4));
            }

            var scoreThreshStr = ScoreThresholdDefault.ToString();
            InputBox.Show(ResStr(5), Program.Name, MsgBoxButtons.OKCancel, ref scoreThreshStr).IfNotOkThenCancel();
            // The user's text is converted to a number and checked against the range of 0.1 to
            // 0.9.
            var thresh = scoreThreshStr.ToDbl();
            if (ScoreThresholdRange.Contains(thresh).Not()) {
                Program.ThrowException(ResStr(6).FormatStr(ScoreThresholdRange.Min, ScoreThresholdRange.Max));
            }
            #endregion

            #region 実行
            Skin.CancelableProgress(ResStr(7), args => {
                args.BarStyle = ProgressFormBarStyle.Marquee;

                #region 推論モデルファイルの準備
                // The model file is named by project id plus the IR XML extension, and the folder
                // is created before the bytes are written.
                var modelFile = TempDir.GetFile(result.ProjectId + ObjectAiLearnModelFileType.IrXml.FileExt());
                TempDir.Create();
                modelFile.WriteAllBytes(Service.ReadObjectAiLearnModelFile(new ReadObjectAiLearnModelFileArgs() {
                    FileType = ObjectAiLearnModelFileType.IrXml,
                    ProjectId = result.ProjectId,
                }).Bytes);
                #endregion


                var resultImages = new List<ObjectAiLearnImageConfig>();
                foreach ((var img, var num) in images.AndIndex()) {
                    if (args.CancellationPending) {
                        break;
                    }
                    // Progress is set before each image is processed: index 5 of 10 images gives
                    // 50.
                    args.Value = (num * 100).ToDbl() / images.Count;

                    var imgFile = Service.ReadObjectAiLearnImageFiles(new ReadObjectAiLearnImageFilesArgs() {
                        ProjectId = img.ProjectId,
                        ImageIds = new List<string>(1) { img.ImageId },
                        IsThumb = false,
                    }).FirstOrDefault();
                    // Images for which the service returns no file are skipped and left out of the
                    // update.
                    if (imgFile is { }) {
                        var labels = Detect(imgFile.Bytes, modelFile, result.LearnCond, thresh);
                        img.AnnotInfo.IsNoObject = labels.Any().Not();
                        img.AnnotInfo.Labels = labels;
                        img.AnnotInfo.IsAutoAnnotated = true;
                        img.ValidateAll(Seq.Project.LearnCond);
                        resultImages.Add(img);
                    }
                }

                // On cancel, configs already changed in memory are not sent to the service, so
                // nothing is saved.
                if (args.CancellationPending) {
                    return;
                }

                Service.UpdateObjectAiLearnImageConfigs(new UpdateObjectAiLearnImageConfigsArgs() {
                    Configs = resultImages,
                });
                Toast.Show(ResStr(8));
            });
            #endregion
        }
        #endregion

        #region 物体検出
        /// <summary>
        /// 推論を実行し、指定されたしきい値以上のボックスを得る
        /// </summary>
        /// <param name="jpeg"></param>
        /// <param name="modelFile"></param>
        /// <param name="cond"></param>
        /// <param name="threshold"></param>
        /// <returns></returns>
        private List<ObjectAiLearnLabelInfo> Detect(byte[] jpeg, FileInfo modelFile, ObjectAiLearnCondition cond,
            double threshold) {
            #region INPUT生成
            var side = cond.Model.ImageSize();
            var tags = cond.Tags;
            // Each grid cell yields 5 header values (x, y, width, height, confidence) followed by
            // one score per tag; with 2 tags a cell uses 7 values.
            var outSize = ObjHeaders + tags.Count; // オブジェクトヘッダー + クラスのベクトル

            float[] inputs;
            int area;
            using var orgImg = IplImage.FromImageData(jpeg, LoadMode.Color);
            // The smaller ratio lets the whole image fit the square: 1280x720 into 640 gives
            // min(0.5, 0.889) = 0.5, so the image becomes 640x360 and is pasted at the top-left of
            // a gray 640x640 canvas, leaving the lower 280 rows gray.
            var ratio = Math.Min(side.ToDbl() / orgImg.Width, side.ToDbl() / orgImg.Height);
            var resizeInfo = new ResizeInfo(ratio, new Size(orgImg.Width, orgImg.Height));
            using var resizedImg = IAZoomTask.Action(orgImg, Math.Floor(orgImg.Width * ratio).ToInt(),
                Math.Floor(orgImg.Height * ratio).ToInt(), Interpolation.Linear);
            using var baseImg = IACreateTask.Action(new Size(side, side), orgImg.Depth, orgImg.ElemChannels,
                Color.FromArgb(255, 114, 114, 114));
            using var inputImg = IAPasteTask.Action(baseImg, resizedImg, Point.Empty);
            {
                area = side * side;
                inputs = new float[area * 3]; // Red, Green, Blue 3チャンネル分のバッファ
                inputImg.ParallelForEach((x, y) => {
                    var value = inputImg.Get2D(y, x);
                    for (int color = 0; color < 3; ++color) {
                        // The buffer is channel-planar: all pixels of channel 0, then channel 1,
                        // then channel 2, each stored row by row.
                        inputs[(area * color) + (y * side) + x] = value[color].ToFloat();
                    }
                });
            }
            #endregion

            #region 推論
            int num;
            {
                // ※ オブジェクトヘッダー: 座標(xcenter, ycenter, width, height), Confidence
                var outSize2 = Strides.Sum(x => side / x * (side / x)) * outSize;
                var ret = Inference.Infer(new InferArgs() {
                    IrXmlFile = modelFile,
                    Values = inputs.ToList(),
                    OutValueCount = outSize2,
                    GpuFirst = false,
                });
                // A failed inference or an output length that differs from the expected count
                // raises an error that includes the inference logs.
                if (ret.IsSuccess.Not() || ret.Values.Count != outSize2) {
                    Program.ThrowException(ResStr(9) + ret.Logs.JoinStr("\n"));
                }

                // num 番目には　xcenter, ycenter, width, height, Confidence, 各TAG候補の信頼度を含むベクトルが CELL の数だけ連続する
                num = 0;
                var output = ret.Values;
                var retObjs = new List<(double score, RectangleF rect, string tagId)>();
                // The loops must visit strides, rows and columns in the same order the model
                // writes its cells, because num only advances by outSize per cell.
                foreach (var stride in Strides) {
                    foreach (var y in ((side / stride)).Times()) {
                        foreach (var x in ((side / stride)).Times()) {
                            var currentNum = num;
                            num += outSize;

                            // スコアが最も大きいタグを取得
                            var tagIndex = GetMaxIndex(output, currentNum + ObjHeaders, tags.Count) - (currentNum + ObjHeaders);
                            // The box score is the cell's confidence times the best tag's score,
                            // e.g. 0.8 * 0.5 = 0.4, which passes a threshold of 0.3.
                            var score = output[currentNum + ScoreCoefIndexInObjHeader] * output[currentNum + ObjHeaders + tagIndex];

                            if (score < threshold) {
                                continue;
                            }

                            // 推論画像サイズのgrid(xcenter, ycenter, width, height)の座標を元画像への座標に変換
                            float gridX = output[currentNum], gridY = output[currentNum + 1], w = output[currentNum + 2], h = output[currentNum + 3];
                            DeprojectCellToImg(ref gridX, ref gridY, ref w, ref h, x, y, stride);
                            var rect = CalcRectByDeprojectImgToOrgImg(gridX, gridY, w, h, resizeInfo);
                            retObjs.Add((score, rect, tags[tagIndex].TagId));
                        }
                    }
                }

                // 重複しているほうを除いて信頼度の高い順にボックスを絞る
                var results = new List<(double score, RectangleF rect, string tagId)>();
                foreach (var obj in retObjs.OrderByDescending(x => x.score)) {
                    // Boxes are taken in falling score order, and a box is dropped when it
                    // overlaps any kept box by more than 0.3, whatever their tags.
                    if (results.Any(x => CalcOverlapRate(x.rect, obj.rect) > ObjOverlapRateThreshold).Not()) {
                        results.Add(obj);
                    }
                }

                return results.ToList(x => new ObjectAiLearnLabelInfo() {
                    TagId = x.tagId,
                    Rect = x.rect.ToRect() // 整数丸め
                });
            }
            #endregion


            // 最大値のインデックスを返す
            static int GetMaxIndex(List<float> array, int startIdx, int num) {
                // Ties keep the first index because only a strictly larger value replaces the
                // current maximum.
                var ret = startIdx;
                var maxVal = array[startIdx];
                for (int i = 1; i < num; ++i) {
                    var idx = startIdx + i;
                    var val = array[idx];
                    if (maxVal < val) {
                        (ret, maxVal) = (idx, val);
                    }
                }
                return ret;
            }

            #region grid(xcenter, ycenter, width, height)の座標を元画像への座標に変換
            // 座標をグリッドの値から元画像への値に変換
            static void DeprojectCellToImg(ref float x, ref float y, ref float w, ref float h, int gridX, int gridY, int stride) {
                // Cell offsets become input-image pixels: with stride 16, cell column 3 and offset
                // 0.5, x = (0.5 + 3) * 16 = 56.
                x = (x + gridX) * stride;
                y = (y + gridY) * stride;
                w = Math.Exp(w).ToFloat() * stride; // 学習時に w, h は、e-log スケールとして扱われるため、exp をかける
                h = Math.Exp(h).ToFloat() * stride;
            }

            static RectangleF CalcRectByDeprojectImgToOrgImg(float x, float y, float w, float h, ResizeInfo resizeInfo) {
                // 座標を補正して矩形に丸める
                var minX = x - w / 2;
                var minY = y - h / 2;
                var maxX = x + w / 2;
                var maxY = y + h / 2;
                var ratio = resizeInfo.Ratio.ToFloat();
                minX = Math.Max(0, minX / ratio);
                minY = Math.Max(0, minY / ratio);
                maxX = Math.Min(resizeInfo.OrgSize.Width, maxX / ratio);
                maxY = Math.Min(resizeInfo.OrgSize.Height, maxY / ratio);
                w = maxX - minX;
                h = maxY - minY;

                return new RectangleF(minX, minY, w, h);
            }

            #endregion

            #region ※ 重なり率算出
            // ※ rect1/rect2 : 比較したい矩形
            static double CalcOverlapRate(RectangleF rect1, RectangleF rect2) {
                // This is intersection over union; a union that is zero or not a number gives 0
                // instead of a division result.
                var intersect = RectangleF.Intersect(rect1, rect2).Area();
                var r1Area = rect1.Area();
                var r2Area = rect2.Area();
                var union = r1Area + r2Area - intersect;
                if (!(union > 0)) {
                    return 0;
                }
                return intersect / union;
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Resource strings are looked up under the AutoAnnotationSeq section by number.
        /// </summary>
        private static string ResStr(int no) => ViewerPlugin.ResStr.Get("AutoAnnotationSeq", no);
    }
}
