namespace GalleVio.SqlServerModel
{
    public class ObjectAiLearnProjectConfig
    {
    }
}
