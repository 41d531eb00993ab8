using System;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.NcLib
{
    using Common = Ralvero.Common.Data.Err.Common;

    /// <summary>
    /// NCライブラリ用プログラム
    /// </summary>
    public static class Program
    {
        public static void AddLog(string msg, bool err = false)
            => Log.Add(msg, err);

        public static void SetErr(Exception ex)
            => Common.SetErr(ex);
    }
}
