namespace GalleVio.SqlServerModel
{
    /// <summary>Learning state of an image AI alarm.</summary>
    public enum ImageAiAlarmLeanState
    {
        学習中,
        学習完了,
        セットアップ失敗,
    }
}
