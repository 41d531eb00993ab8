namespace GalleVio
{
    public interface IMachineInfoLite
    {
    }
}
