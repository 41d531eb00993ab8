namespace GalleVio.Repository
{
    /// <summary>What a machine and its worker were doing together: machine running or stopped, by where the worker was.</summary>
    public enum ManMachineType
    {
        Process_InsideWork,
        Process_OutsideWork,
        Process_Other,
        Process_Unknown,
        Stop_InsideWork,
        Stop_OutsideWork,
        Stop_Other,
        Stop_MultiWork,
        Stop_Unknown,
        McOrPcOff,
    }
}
