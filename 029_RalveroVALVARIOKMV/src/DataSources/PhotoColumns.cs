/*
 * A grid row of the photo history that holds its capture bitmap and disposes it. The capture image
 * setter clears CaptireImageIsDefault on any assignment, null included, so the flag tells whether
 * an image was ever set. The other fields are copied from a Photo by CommonColumns.ToColumns, and
 * ToolInfos is shared by all photo rows.
 */
using System.Drawing;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMV.Columns;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    /// <summary>
    /// A grid row of the photo history; the small capture image is filled in by the refresh work.
    /// </summary>
    public class PhotoColumns : ColumnsBase, IPhotoColumns
    {
        /// <summary>
        /// Static, so one tool list serves every photo row. ToColumns never sets it.
        /// </summary>
        public static ToolInfos ToolInfos { get; set; }

        /// <summary>
        /// Backing field, so the setter can also clear the default flag.
        /// </summary>
        private Bitmap captireImage;

        public string McId { get; set; } = "";

        public string PhotoId { get; set; } = "";

        public bool IsDriveRecorder { get; set; }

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
        /// Starts true. Only the CaptireImage setter changes it, to false, and nothing sets it
        /// back.
        /// </summary>
        public bool CaptireImageIsDefault { get; private set; } = true;

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 2, Resource = nameof(EquipmentName))]
        public string EquipmentName { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 3, Resource = nameof(WorkId))]
        public string WorkId { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 4, Resource = nameof(WorkPartsNo))]
        public string WorkPartsNo { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 5, Resource = nameof(WorkPartsName))]
        public string WorkPartsName { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 6, Resource = nameof(ProcessName))]
        public string ProcessName { get; set; } = "";

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 7, Resource = nameof(MainPrgNo))]
        public string MainPrgNo { get; set; } = "";

        /// <summary>
        /// The only int column of this row; the other shown columns after the image are strings.
        /// </summary>
        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 8, Resource = nameof(ToolNo))]
        public int ToolNo { get; set; }

        [GridDisplay(IsDisplay = true, IsSortEnable = true, ColumnOrder = 9, Resource = nameof(ToolName))]
        public string ToolName { get; set; } = "";

        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo) => null;

        /// <summary>
        /// Releases the capture bitmap when one was set.
        /// </summary>
        public override void Dispose() => captireImage?.Dispose();
    }
}
