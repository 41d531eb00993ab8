/*
 * Judge points for an area: GravityCenter or BottomCenter, tagged Name 1 and 2.
 */
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.ObjectDetectionLib.Configs
{
    public enum AreaJudgeLocation
    {
        [KeyValue("Name", 1)]GravityCenter,
        [KeyValue("Name", 2)]BottomCenter
    }
}
