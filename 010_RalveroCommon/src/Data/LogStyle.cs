namespace Ralvero.Common.Data
{
    public enum LogStyle
    {
        Text,
        Csv,
    }

    /// <summary>
    /// Shows each line as the log writes it.
    /// </summary>
    public interface ILogMonitor
    {
        void ShowLog(string msg);
    }

    /// <summary>
    /// Things that can list themselves as name/value pairs, for dumps and logs.
    /// </summary>
    public interface INameAndValuesGetMethod
    {
        KeyValueList<string, string> GetNameAndValues();
    }
}
