namespace GalleVio.ServiceArgses
{
    public class WorkMaterialSelectArgs
    {
    }
}
