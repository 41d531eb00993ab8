/*
 * Lists the camera judgement types; GetAll returns them in value order, and ImageJudgeConfig
 * builds one item and one [ImageJudge.<type>] section per type, so a new member gets its own
 * section.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMLL.Configs
{
    /// <summary>カメラ画像の良否判定の種類。</summary>
    public enum ImageJudgeType
    {
        ToolWear,
        ChipDetection,
        AiAlarm,
        ReferenceDiff,
        Blumts,
        Blank,
    }

    public static class ImageJudgeTypeMixIn
    {
        public static List<ImageJudgeType> GetAll() => Enum.GetValues(typeof(ImageJudgeType)).Cast<ImageJudgeType>().ToList();

        /// <summary>The judgement is made per tool (tool wear).</summary>
        public static bool ToolSupport(this ImageJudgeType type) => type == ImageJudgeType.ToolWear;
    }
}
