namespace GalleVio
{
    public class WeldingCoefficient
    {
    }
}
