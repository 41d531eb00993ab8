namespace GalleVio.SqlServerModel
{
    public class WorkMaterial
    {
    }
}
