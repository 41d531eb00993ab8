using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.KMV
{
    public static partial class Program
    {
        public static void AddLog(MethodInfoLite method, string msg, bool err = false) => App.AddLog(method, msg, err);
    }
}
