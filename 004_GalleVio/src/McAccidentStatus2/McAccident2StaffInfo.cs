namespace GalleVio.McAccidentStatus2
{
    /// <summary>A member of an accident staff list.</summary>
    public class McAccident2StaffInfo
    {
        public string Name { get; set; }
    }
}
