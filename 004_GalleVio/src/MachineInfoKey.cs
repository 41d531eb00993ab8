namespace GalleVio
{
    public class MachineInfoKey
    {
    }
}
