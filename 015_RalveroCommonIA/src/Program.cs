using System;
using System.Collections.Generic;
using System.Resources;
using System.Threading.Tasks;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// The library's string table and the parallel loop the sequences run their tasks with.
    /// </summary>
    internal static class Program
    {
        public static ResString ResStr { get; } = new ResString(new ResourceManager("Ralvero.Common.IA.Resources.IAResString", typeof(Program).Assembly));

        /// <summary>
        /// Data folder of the running program: local application data, then the exe's name.
        /// </summary>
        public static string AppDataPath => System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetEntryAssembly()?.Location ?? "Ralvero"));

        public static void ParallelForEach<T>(IEnumerable<T> source, Action<T> body)
        {
            Parallel.ForEach(source, body);
        }

        public static void ParallelForEach<T>(IEnumerable<T> source, ParallelOptions options, Action<T> body)
        {
            Parallel.ForEach(source, options, body);
        }
    }
}
