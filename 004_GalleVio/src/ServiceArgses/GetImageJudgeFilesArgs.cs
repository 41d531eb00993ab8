namespace GalleVio.ServiceArgses
{
    public class GetImageJudgeFilesArgs
    {
        public string McId { get; set; } = "";
        public string PhotoId { get; set; } = "";
        /// <summary> The judgement whose files are asked for; empty for all of the photo's. </summary>
        public string ImageJudgeId { get; set; } = "";
    }
}
