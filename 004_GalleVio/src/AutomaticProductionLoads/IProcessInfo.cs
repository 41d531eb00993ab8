namespace GalleVio.AutomaticProductionLoads
{
    public interface IProcessInfo
    {
    }
}
