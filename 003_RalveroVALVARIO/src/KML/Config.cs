using System;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KML
{
    /// <summary>
    /// ロガーの設定 (only the members the code reads so far)
    /// </summary>
    public class Config : ConfigBase
    {
        /// <summary>
        /// ロガーがあるフォルダ
        /// </summary>
        public string ExeDir { get; set; } = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// CNC のアドレス (FOCAS)
        /// </summary>
        public string IpAdr { get; set; } = "";

        public int Port { get; set; } = 8193;

        protected override bool ReadInner(IniBase ini) => true;

        protected override bool WriteInner(IniBase ini, bool all) => true;
    }
}
