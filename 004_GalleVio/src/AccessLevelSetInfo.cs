namespace GalleVio
{
    /// <summary> The access level a session asks the server for (2: that of an authenticated PC). </summary>
    public class AccessLevelSetInfo
    {
        public int Level { get; set; }
    }
}
