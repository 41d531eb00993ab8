namespace Ralvero.VALVARIO.KMLib.ChipDischargeExpressions
{
    /// <summary>
    /// 切屑排出式のパラメータ. The member names are the keys of stored expressions and of the string table
    /// (ChipDischargeExpressionParameterMixIn); the tree names none of them, so none are written here.
    /// </summary>
    public enum ChipDischargeExpressionParameter
    {
    }
}
