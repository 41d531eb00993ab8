namespace GalleVio.McAccidentStatus
{
    public class McAccidentState
    {
    }
}
