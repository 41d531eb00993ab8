namespace GalleVio.McAccidentStatus2
{
    public class McAccident2StaffList
    {
    }
}
