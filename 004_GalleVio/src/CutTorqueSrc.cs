namespace GalleVio
{
    public enum CutTorqueSrc
    {
        Max,
        Undefined,
        AutoCut,
        None,
        Spindle,
        EstCutResistance,
        NewtonMeter,
        Percent,
        POWER,
        Both,
        Ncpath,
        Default,
        SpindleMeter,
    }
}
