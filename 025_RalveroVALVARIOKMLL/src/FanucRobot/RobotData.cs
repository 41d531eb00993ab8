namespace Ralvero.VALVARIO.KMLL.FanucRobot
{
    /// <summary>
    /// ロボットから一度に読み込んだ値 (current alarm, positions in world and user frame, task 1)
    /// </summary>
    public record RobotData(AlarmValue.Result Alarm, CurPosValue.Result CurPosW1, CurPosValue.Result CurPosU1, TaskValue.Result Task1);
}
