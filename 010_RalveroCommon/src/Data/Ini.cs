namespace Ralvero.Common.Data
{
    /// <summary>
    /// The plain ini file: read when created, written back on Dispose when changed.
    /// </summary>
    public class Ini : IniOnMemory
    {
        public Ini(string path) : base(path)
        {
        }
    }
}
