
/*
 * Factory classes that return IMcAlarm and IMcAlarms instances, each a newly created McAlarm or
 * McAlarms.
 */
namespace Ralvero.VALVARIO.KMLib.Mc.Plugin
{
    public class IMcAlarmMixIn
    {
        /// <summary>
        /// インスタンス生成メソッド
        /// </summary>
        /// <returns></returns>
        public static IMcAlarm CreateInstance() {
            return new McAlarm();
        }
    }

    public class IMcAlarmsMixIn
    {
        /// <summary>
        /// インスタンス生成メソッド
        /// </summary>
        /// <returns></returns>
        public static IMcAlarms CreateInstance() {
            return new McAlarms();
        }
    }

}
