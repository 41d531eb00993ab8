/*
 * Turns off standby by starting powercfg twice with hidden windows, setting the standby timeout to
 * 0 for AC and for DC power, without waiting for either run to finish.
 */
using System.Diagnostics;

namespace Ralvero.VALVARIO.KMLib;

public static class PcAutoConfig
{
    public static void SetNonSleep()
    {
        Process.Start(CreateHiddenProcess("powercfg", "-CHANGE -standby-timeout-ac 0"));
        Process.Start(CreateHiddenProcess("powercfg", "-CHANGE -standby-timeout-dc 0"));
    }

    private static ProcessStartInfo CreateHiddenProcess(string fileName, string args) =>
        new ProcessStartInfo(fileName, args)
        {
            WindowStyle = ProcessWindowStyle.Hidden
        };
}
