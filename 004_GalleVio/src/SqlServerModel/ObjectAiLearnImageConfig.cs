namespace GalleVio.SqlServerModel
{
    public class ObjectAiLearnImageConfig
    {
    }
}
