/*
 * Holds one image judgement: its ids, machine, equipment, camera and config names, judge type,
 * result and a drive recorder flag.
 */
namespace GalleVio.AzureDb
{
    /// <summary>One image judgement of a camera photo.</summary>
    public class ImageJudge
    {
        /// <summary>
        /// String members start as empty strings, not null.
        /// </summary>
        public string Id { get; set; } = "";
        public string McId { get; set; } = "";
        public string PhotoId { get; set; } = "";
        public string EquipmentName { get; set; } = "";
        public string CameraName { get; set; } = "";
        public string ConfigName { get; set; } = "";
        public Ralvero.VALVARIO.KMLL.Configs.ImageJudgeType JudgeType { get; set; }
        public bool JudgeResult { get; set; }
        public bool IsDriveRecorder { get; set; }
    }
}
