/*
 * Two report states, Prepare (0) and SubmitCancel (1); GetAll returns them as a list through
 * EnumInfo.
 */
namespace GalleVio.McAccidentStatus2
{
    /// <summary>State of an accident report.</summary>
    public enum McAccident2StateType
    {
        Prepare,
        SubmitCancel,
    }

    public static class McAccident2StateTypeMixIn
    {
        public static System.Collections.Generic.List<McAccident2StateType> GetAll() => new Ralvero.Common.Data.EnumInfo<McAccident2StateType>().GetAll();
    }
}
