namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// 溶接ポジショナの種類. The member names are keys of stored settings and of the string table
    /// (IotPositionerTypeMixIn); the tree names none of them, so none are written here.
    /// </summary>
    public enum IotPositionerType
    {
    }
}
