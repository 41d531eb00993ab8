namespace GalleVio.McAccidentStatus2
{
    /// <summary>The request sent with an accident report: to whom it is mailed.</summary>
    public class McAccident2Request
    {
        public McAccident2Mails Mails { get; set; } = new McAccident2Mails();
    }
}
