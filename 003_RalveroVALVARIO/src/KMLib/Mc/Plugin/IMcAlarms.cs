using System;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib.Mc.Plugin
{
    /// <summary> プラグインに渡すアラーム1件(McAlarm) </summary>
    public interface IMcAlarm
    {
    }

    /// <summary> プラグインに渡すアラームの集合(McAlarms) </summary>
    public interface IMcAlarms
    {
        /// <summary> 開始日時からの、指定パスのアラーム </summary>
        List<IMcAlarm> GetPart(DateTime beginDate, int pathNo);
    }
}
