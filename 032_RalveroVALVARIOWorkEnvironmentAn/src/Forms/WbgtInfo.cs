using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Forms
{
    /// <summary>One reading of a WBGT sensor: WBGT, temperature and humidity, NaN when missing.</summary>
    class WbgtInfo
    {
        public double Wbgt { get; set; } = double.NaN;
        public double Temp { get; set; } = double.NaN;
        public double Humi { get; set; } = double.NaN;

        public WbgtLevel Level => Wbgt.ToWbgtLevel();

        public string WbgtStr => ToStr(Wbgt);
        public string TempStr => ToStr(Temp);
        public string HumiStr => ToStr(Humi);

        public string WbgtAndUnitStr => WbgtStr;
        public string TempAndUnitStr => Temp.IsValue() ? TempStr + "℃" : TempStr;
        public string HumiAndUnitStr => Humi.IsValue() ? HumiStr + "%" : HumiStr;

        static string ToStr(double value) => value.IsValue() ? value.ToString("0.0") : "-";
    }
}
