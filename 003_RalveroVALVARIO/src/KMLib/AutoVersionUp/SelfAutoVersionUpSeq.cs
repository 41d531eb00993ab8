using System;

namespace Ralvero.VALVARIO.KMLib.AutoVersionUp
{
    /// <summary>
    /// The program's own version-up through the updater (024, which copies an update folder over the program). The
    /// service names only the versions (ReadUpdateInfo) and has no call that gives the update files, so fetching them,
    /// and showing the version-up that needs them, stop with a message.
    /// </summary>
    public class SelfAutoVersionUpSeq
    {
        public void Show() => GetUpdateFiles(false);

        public void GetUpdateFiles(bool force) => throw new NotSupportedException("The service has no call that gives the update files.");
    }
}
