/*
 * Lists the AreaJudgeLocation values and their display names, both read from one shared EnumInfo
 * built with the DetectionConfig resource section. DetectionConfig takes its default from the
 * first entry of GetAll and checks its value against that list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Ralvero.Common.Data;
using Ralvero.Common.UI;
using static Ralvero.VALVARIO.KMLib.App;

namespace Ralvero.VALVARIO.ObjectDetectionLib.Configs
{
    /// <summary>
    /// 工具が面積外か判定に使用する箇所
    /// </summary>
    public static class AreaJudgeLocationMixIn
    {
        private static readonly EnumInfo<AreaJudgeLocation> Info = new EnumInfo<AreaJudgeLocation>(ResStr, "DetectionConfig");

        /// <summary>
        /// 工具が面積外か判定に使用する箇所を返す
        /// </summary>
        public static List<AreaJudgeLocation> GetAll()
        {
            return Info.GetAll();
        }

        /// <summary>
        /// 名称を返す
        /// </summary>
        public static string Name(this AreaJudgeLocation value)
        {
            return Info[value].GetName();
        }
    }
}
