using System;

namespace IARunnerHost
{
    /// <summary>
    /// The second process an IARunner starts: it runs the sequences the runner hands over.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Ralvero.Common.IA.IARunnerClient.Run();
        }
    }
}
