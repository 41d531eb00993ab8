using Ralvero.Common.Data;
using System;

namespace Ralvero.VALVARIO.KMLL.TransferRobots
{
    /// <summary>
    /// データタイプ
    /// </summary>
    public enum TransferDataType
    {
        /// <summary>
        /// 不明
        /// </summary>
        Unknown,

        /// <summary>
        /// 1バイト
        /// </summary>
        Byte,

        /// <summary>
        /// 2バイト符号有
        /// </summary>
        Int16,

        /// <summary>
        /// 4バイト符号有
        /// </summary>
        Int32,

        /// <summary>
        /// 2バイト符号無
        /// </summary>
        UInt16,

        /// <summary>
        /// 4バイト符号無
        /// </summary>
        UInt32,
    }
}
