/*
 * A grid row of the image judgement history that holds the bitmaps it shows and disposes them.
 * Each of the two shown images is paired with an IsDefault flag. Any assignment clears that flag,
 * even an assignment of null, so the flag tells a row whose image was never set from one that was.
 * Dispose releases the capture image, the judgement image and every bitmap in JudgeImages. The
 * text and value columns after the images are copied from an ImageJudge by
 * CommonColumns.ToColumns.
 */
using System.Collections.Generic;
using System.Drawing;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMLL.Configs;
using Ralvero.VALVARIO.KMV.Columns;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    /// <summary>
    /// A grid row of the image judgement history; the capture image and the judgement images are
    /// filled in by the refresh work.
    /// </summary>
    public class ImageJudgeColumns : ColumnsBase, IPhotoColumns
    {
        /// <summary>
        /// Static, so one tool list is shared by every image judgement row. ToColumns does not set
        /// it.
        /// </summary>
        public static ToolInfos ToolInfos { get; set; }

        /// <summary>
        /// Backing fields, so each setter can also clear its IsDefault flag. Dispose releases them
        /// directly.
        /// </summary>
        private Bitmap captireImage;
        private Bitmap judgeImage;

        public string Id { get; set; } = "";

        public string McId { get; set; } = "";

        public string PhotoId { get; set; } = "";

        public bool IsDriveRecorder { get; set; }

        /// <summary>
        /// Shown in an image column. Unlike the text columns after it, it sets no IsSortEnable.
        /// </summary>
        [GridDisplay(IsDisplay = true, ColumnOrder = 1, Resource = nameof(CaptireImage), ColType = typeof(System.Windows.Forms.DataGridViewImageColumn))]
        public Bitmap CaptireImage
        {
            get => captireImage;
            set
            {
                captireImage = value;
                CaptireImageIsDefault = false;
            }
        }

        /// <summary>
        /// True until the CaptireImage setter first runs; nothing sets it back to true.
        /// </summary>
        public bool CaptireImageIsDefault { get; private set; } = true;

        [GridDisplay(IsDisplay = true, ColumnOrder = 2, Resource = nameof(JudgeImage), ColType = typeof(System.Windows.Forms.DataGridViewImageColumn))]
        public Bitmap JudgeImage
        {
            get => judgeImage;
            set
            {
                judgeImage = value;
                JudgeImageIsDefault = false;
            }
        }

        /// <summary>
        /// Same rule as CaptireImageIsDefault, but for the JudgeImage setter.
        /// </summary>
        public bool JudgeImageIsDefault { get; private set; } = true;

        /// <summary>The small images of every judgement file, by file type.</summary>
        public Dictionary<ImageJudgeFileType, Bitmap> JudgeImages { get; set; } = new Dictionary<ImageJudgeFileType, Bitmap>();

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 3, Resource = nameof(EquipmentName))]
        public string EquipmentName { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 4, Resource = nameof(CameraName))]
        public string CameraName { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 5, Resource = nameof(ConfigName))]
        public string ConfigName { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 6, Resource = nameof(JudgeType))]
        public ImageJudgeType JudgeType { get; set; }

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 7, Resource = nameof(JudgeResult))]
        public bool JudgeResult { get; set; }

        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;

        /// <summary>
        /// Releases the two shown bitmaps and then every bitmap in JudgeImages; a null one is
        /// skipped.
        /// </summary>
        public override void Dispose()
        {
            captireImage?.Dispose();
            judgeImage?.Dispose();
            // Disposes the dictionary's bitmaps but leaves its entries in place.
            foreach (var image in JudgeImages.Values)
                image?.Dispose();
        }
    }
}
