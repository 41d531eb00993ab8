/*
 * One macro variable's name, value and number at process end. The parameterless constructor leaves
 * the name empty and the numbers zero, so they can be set one by one.
 */
namespace GalleVio.AzureDb
{
    /// <summary>
    /// 工程完了時のマクロ変数値
    /// </summary>
    public class ProcessEndMacroInfo
    {
        public ProcessEndMacroInfo() { }

        public ProcessEndMacroInfo(string macroName, double value, int macroNum)
        {
            MacroName = macroName;
            Value = value;
            MacroNum = macroNum;
        }

        public string MacroName { get; set; } = "";
        public double Value { get; set; }
        public int MacroNum { get; set; }
    }
}
