namespace Ralvero.VALVARIO.KML.Configs
{
    /// <summary>
    /// IPアドレス設定の妥当性
    /// </summary>
    public enum IpValidity
    {
        /// <summary>
        /// 空
        /// </summary>
        Empty,

        /// <summary>
        /// 有効
        /// </summary>
        Valid,

        /// <summary>
        /// IPアドレスの形式が不正
        /// </summary>
        InvalidIpFormat,

        /// <summary>
        /// サブネットマスクの形式が不正
        /// </summary>
        InvalidMaskFormat,

        /// <summary>
        /// IPアドレスの第1オクテットが不正
        /// </summary>
        InvalidIpFirstOctet,

        /// <summary>
        /// IPアドレスまたはサブネットマスクが不正
        /// </summary>
        InvalidIpOrSubnetMask,

        /// <summary>
        /// IPアドレスのホスト部が不正
        /// </summary>
        InvalidIpHostAddr,

        /// <summary>
        /// サブネットマスクがすべて0
        /// </summary>
        InvalidMaskAllZero,

        /// <summary>
        /// サブネットマスクが連続していない
        /// </summary>
        InvalidMaskDiscontinuity,
    }
}
