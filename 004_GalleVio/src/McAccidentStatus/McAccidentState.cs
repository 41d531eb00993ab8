namespace GalleVio.McAccidentStatus
{
    public enum McAccidentState
    {
        Start,
        Complete,
        Temporaly,
        None,
        Started,
        不具合解析依頼中,
        承認済み,
        NoNeed,
    }
}
