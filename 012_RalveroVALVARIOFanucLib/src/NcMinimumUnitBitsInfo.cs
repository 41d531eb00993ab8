/*
 * Holds four controller-family flags and turns them into one NcMinimumUnitType. GetMinUnitType
 * logs the flags and then tests them in a fixed order, returning the type for the first flag that
 * is true.
 */
using Ralvero.VALVARIO.NcLib;
using GalleVio.Enums;

namespace Ralvero.VALVARIO.FanucLib
{
    /// <summary>
    /// 檢查裝置判斷是哪個台係內
    /// </summary>
    internal class NcMinimumUnitBitsInfo
    {
        //Fanuc::Fanuc30i
        public bool IsA { get; set; }
        //Fanuc::Robodrill
        public bool IsC { get; set; }
        //Fanuc::加工中心
        public bool IsD { get; set; }
        //三菱
        public bool IsE { get; set; }

        public NcMinimumUnitType GetMinUnitType()
        {
            Program.AddLog($"Fanuc GetMinUnitType isA={IsA} isC={IsC} isD={IsD} isE={IsE}", false);

            // The order of checks decides overlaps: with IsC and IsE both true the result is
            // FanucRobodrill.
            if (IsA)
            {
                return NcMinimumUnitType.Fanuc30i;
            }
            else if (IsC)
            {
                return NcMinimumUnitType.FanucRobodrill;
            }
            else if (IsD)
            {
                return NcMinimumUnitType.FanucMachiningCenter;
            }
            else if (IsE)
            {
                return NcMinimumUnitType.Mitsubishi;
            }
            else//Fanuc一般, 不分類過
            {
                // Reached only when all four flags are false.
                return NcMinimumUnitType.Fanuc;
            }
        }
    }
}
