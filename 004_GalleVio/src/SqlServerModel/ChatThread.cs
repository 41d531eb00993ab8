using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    /// <summary>A chat thread; its messages carry its Id as ThreadId.</summary>
    [Table]
    public class ChatThread
    {
        [Column] public string Id { get; set; }
        [Column] public string CreaterId { get; set; }

        public bool IsCreater(string userId) => CreaterId == userId;
    }
}
