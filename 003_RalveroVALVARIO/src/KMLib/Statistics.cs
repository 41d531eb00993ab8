namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// 統計値 (running count, sum, max and average of added values)
    /// </summary>
    public class Statistics
    {
        public int Count { get; set; }
        public double Sum { get; set; }
        public double Max { get; set; }
        public double Ave => Count == 0 ? 0 : Sum / Count;

        public void Add(double value)
        {
            Max = Count == 0 ? value : System.Math.Max(Max, value);
            Sum += value;
            Count++;
        }
    }
}
