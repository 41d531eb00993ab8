namespace GalleVio.SqlServerModel
{
    public class ChatMessage
    {
    }
}
