namespace GalleVio
{
    public class CutTorqueSrc
    {
    }
}
