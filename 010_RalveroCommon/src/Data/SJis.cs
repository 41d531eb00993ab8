using System.Text;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// Shift-JIS (code page 932), the default text encoding of files and CSV.
    /// </summary>
    public static class SJis
    {
        public static Encoding Encoding => Encoding.GetEncoding(932);

    }
}
