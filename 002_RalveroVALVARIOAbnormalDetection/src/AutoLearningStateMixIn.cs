/*
 * Extension methods giving an AutoLearningState its display name, its learning and completed
 * tests, and its cell colour; names come from a resource-backed enum table that all states share.
 */
using System.Drawing;
using GalleVio.Ai;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Controls;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    public static class AutoLearningStateMixIn
    {
        public static string Name(this AutoLearningState state) => Info[state].GetName();

        public static bool IsLearning(this AutoLearningState state) => state == AutoLearningState.Learning;

        public static bool IsCompleted(this AutoLearningState state) => state == AutoLearningState.Completed;

        /// <summary>The back colour of the state's cell: accent while learning, the OK colour once completed.</summary>
        public static Color Color(this AutoLearningState state) =>
            state.IsLearning() ? Gui.AccentColor : state.IsCompleted() ? Gui.GetJudgeColor(true) : Gui.VeryLightBackColor;

        /// <summary>
        /// Created once and shared by every Name call; its texts are read from the plugin's
        /// resources under the enum's type name.
        /// </summary>
        static readonly EnumInfo<AutoLearningState> Info = new EnumInfo<AutoLearningState>(ViewerPlugin.ResStr, nameof(AutoLearningState));
    }
}
