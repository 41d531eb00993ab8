namespace GalleVio
{
    public class Aggregate
    {
    }
}
