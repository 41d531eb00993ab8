namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// 停止要因
    /// </summary>
    public enum PauseReasons
    {
        Else,
        TurretChange,
        ToolChange,
        ToolCheck,
        ToolSheet,
        ToolCard,
        Chuck,
        WorkChange,
        WorkCheck,
        PalletClampUnclampChange,
        JigFixture,
        WorkInterruption,
        ProgramCheck,
        DryRun,
        Replacement,
        Cutting,
        Test,
        PowerOff,
        PowerOn,
        Read,
        SmallCategory,
        UnPublished,
        Unknown,
        AUTORUNCHANGED,
        OTHER,
        NotCount,
        All,
    }
}
