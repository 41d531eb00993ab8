namespace GalleVio
{
    public interface IAggregate
    {
    }
}
